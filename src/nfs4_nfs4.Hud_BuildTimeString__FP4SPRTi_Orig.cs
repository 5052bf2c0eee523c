/*
 * Takes a signed count in 64ths of a second from A1 and uses its absolute value. It splits the
 * count into whole seconds, then into minutes and seconds, and turns the leftover 64ths into
 * hundredths. Each division is done with a multiply-high by a fixed reciprocal, with shifts and a
 * sign correction. For five digits, the code looks up a word in a table indexed by the digit and
 * stores it at offset 12 of records 20 bytes apart, starting at the address in A0. Every register
 * operation is also reported to PgxpCpu when CPU tracking is on. Hud_BuildTach__Fi dispatches
 * through hook slot 1514 before falling back to its unhooked body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0, the address of the first 20-byte record, and A1, the time in 64ths of a
        /// second. Its sign is ignored. Nothing is returned in V0; the only effect is the five
        /// stores at record offset 12 and the clobbered registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildTimeString__FP4SPRTi_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint lhs, rhs, src;
            // T0 keeps the record pointer because A0 is reused below for the whole-seconds
            // quotient.
            c.T0 = c.A0;
            // Each PgxpCpu call repeats the operation just done, with register numbers, so
            // precision tracking follows the same data. The calls run only while tracking is
            // enabled.
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            if (((int)c.A1) < 0)
            {
                lhs = 0;
                rhs = c.A1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
            }
            // A1 can only still be negative here if the input was the most negative int, since
            // negating it overflows back to itself. Adding 63 then makes the arithmetic shift by 6
            // round toward zero.
            if (((int)c.A1) >= 0)
            {
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            }
            else
            {
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                src = c.A1;
                c.A1 = (uint)(((int)c.A1) + 63);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)63, c.A1, src);
            }
            c.V0 = 2290614272;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 |= 34953;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)34953, c.V0, src);
            c.A0 = (uint)(((int)c.A1) >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 6, c.A0, c.A1);
            c.LO = (uint)((int)c.A0 * (int)c.V0); c.HI = (uint)((((long)(int)c.A0 * (long)(int)c.V0)) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
            c.V1 = c.A0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 6, c.V1, c.A0);
            rhs = c.V1;
            c.V1 = (uint)(c.A2 - c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 3, c.V1, c.A2, rhs);
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
            src = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
            c.T2 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 2, 2, c.T2, c.V0);
            c.V1 = (uint)(((int)c.A1) >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 31, c.V1, c.A1);
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            c.V0 = (uint)(c.T3 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 4, c.V0, c.T3, c.A0);
            src = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, src);
            // Minutes equal (HI + q) >> 5 minus the sign word. For q = 62 this gives 1.
            c.T1 = (uint)(c.V0 - c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 2, 3, c.T1, c.V0, c.V1);
            c.A1 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, c.A1);
            // V0 = 16m − m = 15m, and the shift below makes it 60m. T1 therefore becomes q − 60m,
            // the seconds: 62 − 60 = 2.
            c.V0 = c.A1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, c.V0, c.A1);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 - c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, c.A1);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            if (((int)c.T2) >= 0)
            {
                c.T1 = (uint)(c.A0 - c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 4, 2, c.T1, c.A0, c.V0);
            }
            else
            {
                c.T1 = (uint)(c.A0 - c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 4, 2, c.T1, c.A0, c.V0);
                src = c.T2;
                c.T2 = (uint)(((int)c.T2) + 63);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)63, c.T2, src);
            }
            // A3 is the fixed reciprocal used for every division by 10 below. Each quotient is HI
            // >> 2 minus the operand's sign word.
            c.A3 = 1717960704;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            src = c.A3;
            c.A3 |= 26215;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)26215, c.A3, src);
            c.LO = (uint)((int)c.A1 * (int)c.A3); c.HI = (uint)((((long)(int)c.A1 * (long)(int)c.A3)) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 7, c.HI, c.LO, c.A1, c.A3, true);
            c.V0 = (uint)(((int)c.A1) >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, c.A1);
            // A2 is the base of a table of 32-bit words indexed by digit times 4. Every value
            // written to the records is loaded from this table.
            c.A2 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            src = c.A2;
            c.A2 = (uint)(c.A2 + 7988);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)7988, c.A2, src);
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            c.V1 = (uint)(((int)c.T3) >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 11, 2, c.V1, c.T3);
            lhs = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, c.V0);
            c.LO = (uint)((int)c.T1 * (int)c.A3); c.HI = (uint)((((long)(int)c.T1 * (long)(int)c.A3)) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 7, c.HI, c.LO, c.T1, c.A3, true);
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            rhs = c.V0;
            // The ones digit of the minutes is minutes − 10·(minutes/10). Only this digit is
            // stored, so any tens of minutes are never shown.
            c.V0 = (uint)(c.A1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, c.A2);
            c.V0 = ram.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // Hundredths equal (remainder·100) >> 6. For 3200 this gives 50.
            c.A1 = (uint)(((int)c.T2) >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 10, 6, c.A1, c.T2);
            // The minutes digit goes to record 0. Record 1, at +20, is skipped because T0 moves by
            // 40.
            ram.WriteU32(c.T0 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 12, c.V0);
            c.V0 = (uint)(((int)c.T1) >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 31, c.V0, c.T1);
            src = c.T0;
            c.T0 = (uint)(c.T0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)40, c.T0, src);
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            c.V1 = (uint)(((int)c.T3) >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 11, 2, c.V1, c.T3);
            lhs = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, c.V0);
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
            c.A0 = (uint)(c.V0 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 6, c.A0, c.V0, c.A2);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
            c.LO = (uint)((int)c.A1 * (int)c.A3); c.HI = (uint)((((long)(int)c.A1 * (long)(int)c.A3)) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 7, c.HI, c.LO, c.A1, c.A3, true);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            rhs = c.V0;
            // The ones digit of the seconds: seconds − 10·tens.
            c.V0 = (uint)(c.T1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, c.T1, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            c.A0 = ram.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, c.A2);
            // The tens-of-seconds word goes to record 2, which is base + 40.
            ram.WriteU32(c.T0 + 12, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0 + 12, c.A0);
            c.V0 = ram.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            src = c.T0;
            c.T0 = (uint)(c.T0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)20, c.T0, src);
            // After T0 moves by 20, the ones-of-seconds word goes to record 3.
            ram.WriteU32(c.T0 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 12, c.V0);
            c.V0 = (uint)(((int)c.T2) >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 31, c.V0, c.T2);
            src = c.T0;
            // Moving by 40 skips record 4, leaving T0 at record 5.
            c.T0 = (uint)(c.T0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)40, c.T0, src);
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            c.A0 = (uint)(((int)c.T3) >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, 2, c.A0, c.T3);
            lhs = c.A0;
            c.A0 = (uint)(c.A0 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, c.V0);
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            c.V1 = (uint)(c.V0 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, c.V0, c.A2);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, c.A0);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            lhs = c.A1;
            // The ones digit of the hundredths: hundredths − 10·(hundredths/10).
            c.A1 = (uint)(c.A1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, c.V0);
            src = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, src);
            c.V1 = ram.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            lhs = c.A1;
            c.A1 = (uint)(c.A1 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, lhs, c.A2);
            // The tens-of-hundredths word goes to record 5.
            ram.WriteU32(c.T0 + 12, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 12, c.V1);
            c.V0 = ram.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // Offset 32 from record 5 is offset 12 of record 6, so the ones-of-hundredths word
            // lands there. For 4000 the five digits written are 1, 0, 2, 5, 0.
            ram.WriteU32(c.T0 + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 32, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1514)]
        public static void Hud_BuildTach__Fi(CpuContext c, IMemory m)
        {
            // If a delegate is installed in slot 1514, it runs in place of Hud_BuildTach__Fi_Orig
            // with the same context and memory. The original body is then not called.
            System.Action<CpuContext, IMemory> __hook = __HookSlots[1514];
            if (__hook != null) { __hook(c, m); return; }
            Hud_BuildTach__Fi_Orig(c, m);
        }
    }
}
