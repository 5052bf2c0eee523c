/*
 * Turns the tick count in register A1 into six digit values and writes them into a run of 20-byte
 * records that starts at the address in A0. A negative count is first clamped to zero. The count
 * is split into whole units of 64 ticks and a remainder below 64. The units are divided by 60
 * twice, giving two base-60 fields; the remainder is scaled by 100/64, giving a field from 0 to
 * 98. Read these as minutes, seconds and hundredths. The tens and ones digit of each field index a
 * table of 32-bit words, and each fetched word is stored at offset 12 of its record. Divisions are
 * done with multiply-high constants, and each register step is mirrored to the Pgxp tracker while
 * CPU tracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the record base in A0 and the count in A1, and returns nothing. Worked example: a
    /// count of 5000 gives 78 whole units and a remainder of 8. That makes 1 minute, 18 seconds and
    /// 12 hundredths, so the digits 0,1 / 1,8 / 1,2 are written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildETimeString__FP4SPRTi_Orig(CpuContext c, IMemory m)
    {
        // All table reads and record writes go through the PSMemory view of the memory interface.
        var b = (PSMemory)m;
        // T0 keeps the record base on both paths. A negative A1 is replaced by 0, so every later
        // field starts from a non-negative value.
        if ((int)c.A1 >= 0)
        {
        c.T0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            // Each PgxpCpu call reports the same operation to the tracker, using MIPS register
            // numbers (8 is T0, 4 is A0, 5 is A1, and so on) and the value just computed.
            PgxpCpu.Move(8, 4, c.T0);
        }
        }
        else
        {
        c.T0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(8, 4, c.T0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        }
        // V0 takes the magnitude of A1: it is copied unchanged if non-negative, otherwise negated.
        // A2 then keeps that value for the remainder step further down.
        if ((int)c.A1 >= 0)
        {
        c.V0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 5, c.V0);
        }
        }
        else
        {
        c.V0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 5, c.V0);
        }
        {
            uint __t0 = 0u;
            uint __t1 = c.V0;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 0, 2, c.V0, __t0, __t1);
            }
        }
        }
        if ((int)c.V0 >= 0)
        {
        c.A2 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 2, c.A2);
        }
        }
        else
        {
        // For a negative V0, adding 63 before the arithmetic shift by 6 makes the division by 64
        // round toward zero instead of toward minus infinity.
        c.A2 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 2, c.A2);
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 + 63u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)63, c.V0, __t0);
            }
        }
        }
        // The upper and lower halves are combined into the multiplier that, with the add and the
        // shift by 5 below, performs a signed division by 60.
        c.V1 = 2290614272u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        {
            uint __t0 = c.V1;
            c.V1 = c.V1 | 34953u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, (ushort)34953, c.V1, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            // A1 becomes the count of whole 64-tick units (5000 >> 6 = 78).
            c.A1 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 2, 6, c.A1, __t0);
            }
        }
        {
            uint __t0 = c.A1;
            uint __t1 = c.V1;
            {
                // The full 64-bit signed product is split into LO and HI. Only HI is read back, as
                // the high word of a multiply-high division.
                long __v = (long)(int)__t0 * (long)(int)__t1;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(5, 3, c.HI, c.LO, __t0, __t1, true);
            }
        }
        {
            uint __t0 = c.V0;
            // V0 becomes the sign word of the count, -1 if negative and 0 otherwise. Subtracting
            // it after the shift makes the quotient round toward zero.
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 31, c.V0, __t0);
            }
        }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        }
        {
            uint __t0 = c.T4;
            uint __t1 = c.A1;
            // Division by 60 is the high word plus the dividend, shifted right by 5. For 78 the
            // high word is -37; adding 78 gives 41, and 41 >> 5 is 1, so A0 is the total minutes.
            c.A0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 12, 5, c.A0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 5, c.A0, __t0);
            }
        }
        {
            uint __t0 = c.A0;
            uint __t1 = c.V0;
            c.A0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 4, 2, c.A0, __t0, __t1);
            }
        }
        {
            // This multiply of the minutes by the same constant is issued early. Its HI is not
            // read until after the remainder work, and no other multiply runs in between.
            uint __t0 = c.A0;
            uint __t1 = c.V1;
            {
                long __v = (long)(int)__t0 * (long)(int)__t1;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(4, 3, c.HI, c.LO, __t0, __t1, true);
            }
        }
        {
            uint __t0 = c.A1;
            // The units are multiplied back by 64 and subtracted from the clamped count, leaving
            // the remainder 0..63 (5000 - 4992 = 8).
            c.V1 = c.A1 << 6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 5, 6, c.V1, __t0);
            }
        }
        {
            uint __t0 = c.A2;
            uint __t1 = c.V1;
            c.V1 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 6, 3, c.V1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V1;
            // The shifts and adds build 100 times the remainder: 2r + r = 3r, then 24r, then 25r,
            // then 100r. For r = 8, T3 is 800.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.T3 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(11, 2, 2, c.T3, __t0);
            }
        }
        {
            uint __t0 = c.A0;
            c.V1 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 4, 31, c.V1, __t0);
            }
        }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        }
        {
            uint __t0 = c.T4;
            uint __t1 = c.A0;
            // Same by-60 division, applied to the minutes, giving hours. It is used only to take
            // the minutes modulo 60.
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 12, 4, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 5, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.T1 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(9, 2, 3, c.T1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.T1;
            // 60 times the quotient is built as (16q - q) << 2 and subtracted, so T1 is the
            // minutes modulo 60 (1 in the example).
            c.V0 = c.T1 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 9, 4, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.T1;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 9, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.A0;
            uint __t1 = c.V0;
            c.T1 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(9, 4, 2, c.T1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.A0;
            // Likewise 60 times the total minutes is subtracted from the whole units, so T2 holds
            // the seconds modulo 60 (78 - 60 = 18).
            c.V0 = c.A0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 4, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A0;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, __t0);
            }
        }
        // T3 gets the same +63 rounding adjustment as before its own shift by 6. With a clamped
        // input it is at least zero.
        if ((int)c.T3 >= 0)
        {
        {
            uint __t0 = c.A1;
            uint __t1 = c.V0;
            c.T2 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(10, 5, 2, c.T2, __t0, __t1);
            }
        }
        }
        else
        {
        {
            uint __t0 = c.A1;
            uint __t1 = c.V0;
            c.T2 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(10, 5, 2, c.T2, __t0, __t1);
            }
        }
        {
            uint __t0 = c.T3;
            c.T3 = c.T3 + 63u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 11, (short)63, c.T3, __t0);
            }
        }
        }
        // This multiplier, with a shift of the high word by 2, performs a signed division by 10.
        // For 18 the high word is 7, and 7 >> 2 is 1.
        c.A3 = 1717960704u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(7, c.A3);
        }
        {
            uint __t0 = c.A3;
            c.A3 = c.A3 | 26215u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(7, 7, (ushort)26215, c.A3, __t0);
            }
        }
        {
            uint __t0 = c.T1;
            uint __t1 = c.A3;
            {
                long __v = (long)(int)__t0 * (long)(int)__t1;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(9, 7, c.HI, c.LO, __t0, __t1, true);
            }
        }
        {
            uint __t0 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 9, 31, c.V0, __t0);
            }
        }
        // A2 is the base of a table of 32-bit words indexed by a digit 0..9. Every digit below is
        // turned into the address table + 4 * digit.
        c.A2 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        {
            uint __t0 = c.A2;
            c.A2 = c.A2 + 7988u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, (short)7988, c.A2, __t0);
            }
        }
        {
            uint __t0 = c.T3;
            // A1 becomes the hundredths field, 0..98 (800 >> 6 = 12).
            c.A1 = (uint)((int)c.T3 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 11, 6, c.A1, __t0);
            }
        }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        }
        {
            uint __t0 = c.T4;
            // A0 is the tens digit of the minutes field: the quotient by 10, corrected by the sign
            // of T1.
            c.A0 = (uint)((int)c.T4 >> 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 12, 2, c.A0, __t0);
            }
        }
        {
            uint __t0 = c.A0;
            uint __t1 = c.V0;
            c.A0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 4, 2, c.A0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 2, c.V0, __t0);
            }
        }
        {
            // V1 is the table address for the tens digit. It is computed before A0 is reused to
            // form 10 * tens.
            uint __t0 = c.V0;
            uint __t1 = c.A2;
            c.V1 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 2, 6, c.V1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A0;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, __t0, __t1);
            }
        }
        {
            // The seconds multiply is issued here so its HI is ready after the minutes digits are
            // stored.
            uint __t0 = c.T2;
            uint __t1 = c.A3;
            {
                long __v = (long)(int)__t0 * (long)(int)__t1;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(10, 7, c.HI, c.LO, __t0, __t1, true);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.T1;
            uint __t1 = c.V0;
            // The ones digit of the minutes is the field minus 10 times its tens digit (1 - 0 =
            // 1). It is then scaled by 4 into a table offset.
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 9, 2, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, __t0);
            }
        }
        c.V1 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1, c.V1);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A2;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 6, c.V0, __t0, __t1);
            }
        }
        // The first record's word at offset 12 gets the minutes tens entry. Records are 20 bytes
        // apart.
        b.WriteU32(c.T0 + 12u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.T0 + 12u, c.V1);
        }
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        {
            uint __t0 = c.T0;
            // Moving 20 bytes reaches the next record, which gets the minutes ones entry.
            c.T0 = c.T0 + 20u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)20, c.T0, __t0);
            }
        }
        b.WriteU32(c.T0 + 12u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T0 + 12u, c.V0);
        }
        {
            uint __t0 = c.T2;
            c.V0 = (uint)((int)c.T2 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 10, 31, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.T0;
            // Adding 40 skips one record. The six digits therefore land in the records at offsets
            // 0, 20, 60, 80, 120 and 140 from the base.
            c.T0 = c.T0 + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)40, c.T0, __t0);
            }
        }
        // Tens digit of the seconds, from the multiply issued earlier: 18 gives 1.
        c.T4 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        }
        {
            uint __t0 = c.T4;
            c.V1 = (uint)((int)c.T4 >> 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 12, 2, c.V1, __t0);
            }
        }
        {
            uint __t0 = c.V1;
            uint __t1 = c.V0;
            c.V1 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 2, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A2;
            c.A0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 2, 6, c.A0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1);
            }
        }
        {
            // The hundredths multiply is issued early so its HI can be read after the seconds
            // digits are written.
            uint __t0 = c.A1;
            uint __t1 = c.A3;
            {
                long __v = (long)(int)__t0 * (long)(int)__t1;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(5, 7, c.HI, c.LO, __t0, __t1, true);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.T2;
            uint __t1 = c.V0;
            // Ones digit of the seconds: 18 - 10 = 8, scaled to a table offset.
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 10, 2, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, __t0);
            }
        }
        c.A0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0, c.A0);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A2;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 6, c.V0, __t0, __t1);
            }
        }
        b.WriteU32(c.T0 + 12u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.T0 + 12u, c.A0);
        }
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        {
            uint __t0 = c.T0;
            c.T0 = c.T0 + 20u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)20, c.T0, __t0);
            }
        }
        b.WriteU32(c.T0 + 12u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T0 + 12u, c.V0);
        }
        {
            uint __t0 = c.T3;
            // The sign of T3 is used as the rounding correction for the hundredths quotient. A1 is
            // T3 shifted right arithmetically, so both have the same sign.
            c.V0 = (uint)((int)c.T3 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 11, 31, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.T0;
            c.T0 = c.T0 + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)40, c.T0, __t0);
            }
        }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        }
        {
            uint __t0 = c.T4;
            // Tens digit of the hundredths: 12 gives 1.
            c.A0 = (uint)((int)c.T4 >> 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 12, 2, c.A0, __t0);
            }
        }
        {
            uint __t0 = c.A0;
            uint __t1 = c.V0;
            c.A0 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 4, 2, c.A0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 2, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A2;
            c.V1 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 2, 6, c.V1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A0;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, __t0, __t1);
            }
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, __t0);
            }
        }
        {
            uint __t0 = c.A1;
            uint __t1 = c.V0;
            // Ones digit of the hundredths, 12 - 10 = 2. It is scaled by 4 and then offset into
            // the table.
            c.A1 = __t0 - __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(5, 5, 2, c.A1, __t0, __t1);
            }
        }
        {
            uint __t0 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 2, c.A1, __t0);
            }
        }
        c.V1 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1, c.V1);
        }
        {
            uint __t0 = c.A1;
            uint __t1 = c.A2;
            c.A1 = __t0 + __t1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 5, 6, c.A1, __t0, __t1);
            }
        }
        b.WriteU32(c.T0 + 12u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.T0 + 12u, c.V1);
        }
        c.V0 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1, c.V0);
        }
        // Offset 32 from the current record is offset 12 of the following record, at 140 from the
        // base, which receives the last digit. T0 is not advanced for this final store.
        b.WriteU32(c.T0 + 32u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T0 + 32u, c.V0);
        }
    }
    /// <summary>
    /// Runs the delegate registered in hook slot 1512 in place of the built-in body when one is
    /// set; otherwise it falls through to Hud_BuildDistanceString__FP4SPRTi_Orig with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1512)]
    public static void Hud_BuildDistanceString__FP4SPRTi(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1512];
        if (__hook != null) { __hook(c, m); return; }
        Hud_BuildDistanceString__FP4SPRTi_Orig(c, m);
    }
}
