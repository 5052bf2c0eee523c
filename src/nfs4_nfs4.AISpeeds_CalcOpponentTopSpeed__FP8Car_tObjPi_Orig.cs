/*
 * Computes an AI opponent car's top speed on emulated MIPS CPU state: A0 holds the car object
 * address, A1 the address of a word that receives a second speed, and V0 returns the main speed.
 * The curve speed from AISpeeds_CalcOpponentCurveSpeed is scaled by a chain of 16.16 fixed-point
 * factors: glue, a car field, two globals, an optional caravan factor, damage and script. Before
 * each multiply, a factor is divided by 256 with rounding toward zero. Two multipliers are built
 * from that chain. Each may be eased toward 65536 by a car halfword, scaled by the start-speed
 * factor and clamped by AISpeeds_LimitGlueMultiplier, then applied to the curve speed. Under some
 * car and mode conditions the returned speed is replaced by zero or a fixed value that depends on
 * the spline distance and a table record, and both results are finally multiplied by the car word
 * at +1364. Every register step is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AISpeeds_CalcOpponentTopSpeed__FP8Car_tObjPi_Orig(CpuContext c, IMemory m) {
        // The memory passed in must be a PSMemory; the cast throws InvalidCastException otherwise.
        var ps = (PSMemory)m;
        // prev and operand hold the inputs of each step so the tracker gets both old and new
        // values; product is the signed 64-bit result that is split into HI and LO, as the MIPS
        // mult instruction does.
        uint prev;
        uint operand;
        long product;
        // modeMatches is the mode-1-or-5 test shared by the glue choice and the spline check;
        // checkSpline and useBtcGlue carry the outcome of nested object tests; found ends the car
        // search; rangeBoost selects the non-zero override speed.
        bool modeMatches;
        bool useBtcGlue;
        bool checkSpline;
        bool found;
        bool rangeBoost;
        // Opens a 48-byte frame; the saves below use offsets 16 through 44, and the same offsets
        // are read back at the end.
        prev = c.SP;
        c.SP = c.SP - 48;
        // Each tracker call repeats the step just done, with register numbers, only when tracking
        // is enabled; it does not change c or memory values used here.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, prev);
        ps.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 keeps the car address and S6 the output address for the whole routine, because A0 and
        // A1 are reused as arguments for every call.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        ps.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        c.S6 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        ps.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        ps.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        ps.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        ps.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is loaded with a return-point constant before every call, matching the link value the
        // callee may spill and reload.
        c.RA = 2147934568;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The curve speed returns in V0 and is copied into S4 on both branches below; it is the
        // base for both final speeds.
        AISpeeds_CalcOpponentCurveSpeed__FP8Car_tObj(c, m);
        c.V1 = ps.ReadU32(c.S3 + 1892);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1892, c.V1);
        // A nonzero word at car+1892 skips the glue lookup and uses 65536 instead. 65536 acts as
        // unity: after the divide-by-256 steps it becomes 256, and 256 × 256 = 65536 again.
        if (c.V1 == 0)
        {
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU32(c.V0 + 17572);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // modeMatches is true when the mode word at first-base+17572 is 1 or 5. V0 is set to 5
            // on both paths so the register state is the same either way.
            if (c.V1 == c.V0)
            {
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                modeMatches = true;
            }
            else
            {
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                modeMatches = c.V1 == c.V0;
            }
            useBtcGlue = false;
            if (modeMatches)
            {
                // In modes 1 and 5, the object pointed to from first-base+3340 is tested for bit
                // 512 at its +608 word. If the bit is set, the BTC glue is used. Otherwise, when
                // the second-base word at −9484 equals 2, the object pointed to from
                // first-base+3344 is tested for the same bit.
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = ps.ReadU32(c.V1 + 3340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 608);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 512;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
                if (c.V0 != 0)
                {
                    prev = c.V1;
                    c.A0 = c.V1 + 3340;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, prev);
                    useBtcGlue = true;
                }
                else
                {
                    prev = c.V1;
                    c.A0 = c.V1 + 3340;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, prev);
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 - 9484);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484, c.V1);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = ps.ReadU32(c.A0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                        c.V0 = ps.ReadU32(c.V0 + 608);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 & 512;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
                        useBtcGlue = c.V0 != 0;
                    }
                }
            }
            // Either glue routine takes the car in A0; its 16.16 result goes to S0 and later
            // becomes one factor of the multiply chain.
            if (useBtcGlue)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.RA = 2147934708;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AISpeeds_BTCGetGlueFactor__FP8Car_tObj(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.RA = 2147934724;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AISpeeds_GetGlueFactor__FP8Car_tObj(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
        }
        else
        {
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            // With car+1892 nonzero, the glue factor is 65536, so it leaves the product unchanged.
            c.S0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        }
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 2147934736;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The script factor is kept in S5, car+1856 in S1 and the damage factor in S2. S1 is
        // loaded between the two calls and does not depend on the script call.
        AISpeeds_GetScriptFactor__FP8Car_tObj(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.S1 = ps.ReadU32(c.S3 + 1856);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 1856, c.S1);
        c.S5 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
        c.RA = 2147934752;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AISpeeds_GetDamageFactor__FP8Car_tObj(c, m);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        // Caravan factor: in mode 1, or when the second-base word at −9480 is below 2 as a signed
        // value, V0 stays 65536. Otherwise GetCaravanFactor's result replaces it, although V0 is
        // set to 65536 first.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = ps.ReadU32(c.V0 + 17572);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 9480);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9480, c.V0);
            prev = c.V0;
            c.V0 = (int)c.V0 < 2 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, prev);
            if (c.V0 != 0)
            {
                c.V0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.RA = 2147934808;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AISpeeds_GetCaravanFactor__FP8Car_tObj(c, m);
            }
        }
        // Each factor x becomes x/256 rounded toward zero: negatives get +255 before the
        // arithmetic shift. Example: −1 gives (−1+255)>>8 = 0, where −1>>8 alone would give −1.
        // Each value's +255 step sits beside the shift of the value before it.
        c.V1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
        if ((int)c.V1 < 0)
        {
            prev = c.V1;
            c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, prev);
        }
        // The word at GP+104 is a global factor; its scaled copy ends in A3, and the car+1856
        // factor ends in A1.
        c.A0 = ps.ReadU32(c.GP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 104, c.A0);
        if ((int)c.A0 >= 0)
        {
            prev = c.V1;
            c.A1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, prev);
        }
        else
        {
            prev = c.V1;
            c.A1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, prev);
            prev = c.A0;
            c.A0 = c.A0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, prev);
        }
        // The caravan factor, or 65536, is scaled into A0.
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        if ((int)c.A2 >= 0)
        {
            prev = c.A0;
            c.A3 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 4, 8, c.A3, prev);
        }
        else
        {
            prev = c.A0;
            c.A3 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 4, 8, c.A3, prev);
            prev = c.A2;
            c.A2 = c.A2 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 255, c.A2, prev);
        }
        // T0 keeps the first base for the mode re-read later on; the word 16 bytes past the mode
        // word is scaled into V1.
        c.T0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.V0 = c.T0 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, 17572, c.V0, prev);
        c.V1 = ps.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
        if ((int)c.V1 >= 0)
        {
            prev = c.A2;
            c.A0 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 6, 8, c.A0, prev);
        }
        else
        {
            prev = c.A2;
            c.A0 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 6, 8, c.A0, prev);
            prev = c.V1;
            c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, prev);
        }
        // The glue factor from S0 is scaled into V0 and pairs with V1 in the first multiply.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        if ((int)c.V0 >= 0)
        {
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
        }
        else
        {
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        // Each product of two /256 values is back on the 16.16 scale and is divided by 256 again
        // before the next multiply. With every factor at 65536: 256 × 256 = 65536, /256 = 256, and
        // so on, ending at 65536. Only the low 32 bits in LO are used.
        prev = c.V1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prev, operand, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        if ((int)c.V0 < 0)
        {
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.A0;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, prev, operand, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        if ((int)c.V0 < 0)
        {
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.A3;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, prev, operand, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        if ((int)c.V0 < 0)
        {
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.A1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, prev, operand, true);
        // S1 now holds glue × global+17588 × caravan × GP+104 word × car+1856 on the 16.16 scale;
        // this is the second multiplier's base.
        c.S1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
        // The same S1 value is scaled into A1 and then multiplied by the damage and script factors
        // to form S0, the first multiplier's base.
        if ((int)c.S1 >= 0)
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        else
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            prev = c.S1;
            c.V0 = c.S1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 255, c.V0, prev);
        }
        c.V1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
        if ((int)c.V1 >= 0)
        {
            prev = c.V0;
            c.A1 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 8, c.A1, prev);
        }
        else
        {
            prev = c.V0;
            c.A1 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 8, c.A1, prev);
            prev = c.V1;
            c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, prev);
        }
        c.V0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
        if ((int)c.V0 >= 0)
        {
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
        }
        else
        {
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.V1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prev, operand, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        if ((int)c.V0 < 0)
        {
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.A1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, prev, operand, true);
        // The mode word is re-read between the multiply and reading LO; S0 receives S1 × damage ×
        // script.
        c.V1 = ps.ReadU32(c.T0 + 17572);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 17572, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
        // Outside mode 1, a car halfword at +6 below 150 eases the multipliers toward 65536: each
        // becomes 65536 − fixedmult((65536 − m) × h, 436). At 150 or above, S1 and S0 pass through
        // unchanged. If m is already 65536, the first argument is 0.
        if (c.V1 != c.V0)
        {
            c.V0 = ps.ReadU16(c.S3 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 6, c.V0);
            prev = c.V0;
            c.V0 = c.V0 < 150u ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 150, c.V0, prev);
            if (c.V0 == 0)
            {
                c.S2 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            }
            else
            {
                c.S2 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                c.V0 = ps.ReadU16(c.S3 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 6, c.V0);
                prev = c.S2;
                operand = c.S1;
                c.A0 = prev - operand;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 18, 17, c.A0, prev, operand);
                prev = c.A0;
                operand = c.V0;
                product = (long)(int)prev * (long)(int)operand;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, prev, operand, true);
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                // fixedmult takes the product in A0 and 436 in A1, and returns its result in V0,
                // which is then subtracted from S2 (65536).
                c.A1 = 436;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147935136;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // The halfword is read again after the call, and the adjustment of S0 runs only if
                // it is still below 150.
                c.V1 = ps.ReadU16(c.S3 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 6, c.V1);
                prev = c.V1;
                c.V1 = c.V1 < 150u ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 150, c.V1, prev);
                if (c.V1 == 0)
                {
                    prev = c.S2;
                    operand = c.V0;
                    c.S1 = prev - operand;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 18, 2, c.S1, prev, operand);
                }
                else
                {
                    prev = c.S2;
                    operand = c.V0;
                    c.S1 = prev - operand;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 18, 2, c.S1, prev, operand);
                    c.V0 = ps.ReadU16(c.S3 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 6, c.V0);
                    prev = c.S2;
                    operand = c.S0;
                    c.A0 = prev - operand;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 18, 16, c.A0, prev, operand);
                    prev = c.A0;
                    operand = c.V0;
                    product = (long)(int)prev * (long)(int)operand;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, prev, operand, true);
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    c.A1 = 436;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147935180;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    prev = c.S2;
                    operand = c.V0;
                    c.S0 = prev - operand;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 18, 2, c.S0, prev, operand);
                }
            }
        }
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 2147935192;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // If the start factor is exactly 65536, both multipliers are left alone. Any other value
        // scales each of them by factor/256 after dividing it by 256, which keeps the 16.16 scale.
        // Example: factor 131072 gives 512, and S1 = 65536 gives 256, so 256 × 512 = 131072.
        AISpeeds_SuperDuperSpeedUpTheCarsAtTheStartBecauseWeCannotActuallyHandleRenderingTheseCars__FP8Car_tObj(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        c.V0 = 65536;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        }
        else
        {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            if ((int)c.S1 >= 0)
            {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            }
            else
            {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                prev = c.S1;
                c.V0 = c.S1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 255, c.V0, prev);
            }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            if ((int)c.V1 >= 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            }
            else
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                prev = c.V1;
                c.A0 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 255, c.A0, prev);
            }
            prev = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
            prev = c.V0;
            operand = c.A0;
            product = (long)(int)prev * (long)(int)operand;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, prev, operand, true);
            c.S1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
            if ((int)c.S0 >= 0)
            {
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            }
            else
            {
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                prev = c.S0;
                c.A2 = c.S0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 255, c.A2, prev);
            }
            prev = c.A2;
            c.A1 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 6, 8, c.A1, prev);
            prev = c.A1;
            operand = c.A0;
            product = (long)(int)prev * (long)(int)operand;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, prev, operand, true);
            c.S0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        }
        // The first limit call clamps S0. Its V0 is stored at car+1840 after the next call's
        // arguments are set, so the store holds the limited S0 and not the second result.
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2147935284;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AISpeeds_LimitGlueMultiplier__FP8Car_tObji(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        ps.WriteU32(c.S3 + 1840, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 1840, c.V0);
        c.RA = 2147935300;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second limit call clamps S1, and S1 keeps that result for the output word.
        AISpeeds_LimitGlueMultiplier__FP8Car_tObji(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // car+148 receives the larger of car+1840 and 65536 by signed compare, so it never falls
        // below 65536.
        c.V1 = ps.ReadU32(c.S3 + 1840);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1840, c.V1);
        c.A0 = 65536;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        operand = c.V1;
        c.V0 = (int)prev < (int)operand ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, prev, operand);
        if (c.V0 != 0)
        {
            ps.WriteU32(c.S3 + 148, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 148, c.V1);
        }
        else
        {
            ps.WriteU32(c.S3 + 148, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3 + 148, c.A0);
        }
        // The curve speed in S4 is divided by 256, multiplied by car+1840/256 to give S0, the
        // candidate return speed, and multiplied by S1/256 for the output word. Example: curve
        // 3276800 with multiplier 65536 gives 12800 × 256 = 3276800.
        if ((int)c.S4 >= 0)
        {
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
        }
        else
        {
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            prev = c.S4;
            c.V1 = c.S4 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 20, 255, c.V1, prev);
        }
        c.V0 = ps.ReadU32(c.S3 + 1840);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1840, c.V0);
        if ((int)c.V0 >= 0)
        {
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
        }
        else
        {
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.V1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prev, operand, true);
        c.S0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        if ((int)c.V0 < 0)
        {
            prev = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.V1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prev, operand, true);
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
        // The second speed is written through the A1 pointer now and scaled again in place at the
        // end.
        ps.WriteU32(c.S6, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S6, c.T2);
        // The spline override is considered only when bit 0 of car+608 is set and car+912 equals
        // 2; otherwise S0 keeps its candidate value.
        c.V0 = ps.ReadU32(c.S3 + 608);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 608, c.V0);
        prev = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
        if (c.V0 == 0)
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = ps.ReadU32(c.S3 + 912);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 912, c.A0);
            if (c.A0 != c.V0)
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ps.ReadU32(c.V0 + 17572);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    modeMatches = true;
                }
                else
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    modeMatches = c.V1 == c.V0;
                }
                // checkSpline starts true. In modes 1 and 5 it is cleared when the first object
                // has bit 512 set. It is also cleared when the second-base word at −9484 equals
                // car+912 (2) and the second object has bit 512 set.
                checkSpline = true;
                if (modeMatches)
                {
                    c.V1 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = ps.ReadU32(c.V1 + 3340);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 608);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 & 512;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
                    if (c.V0 != 0)
                    {
                        prev = c.V1;
                        c.V1 = c.V1 + 3340;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3340, c.V1, prev);
                        checkSpline = false;
                    }
                    else
                    {
                        prev = c.V1;
                        c.V1 = c.V1 + 3340;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3340, c.V1, prev);
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 - 9484);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484, c.V0);
                        if (c.V0 == c.A0)
                        {
                            c.V0 = ps.ReadU32(c.V1 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                            c.V0 = ps.ReadU32(c.V0 + 608);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 & 512;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
                            checkSpline = c.V0 == 0;
                        }
                    }
                }
                if (checkSpline)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2147935564;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // ApxSplineDistance gets the car and 0, and the magnitude of its result goes
                    // to T0; a negative result is negated.
                    AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    if ((int)c.V0 >= 0)
                    {
                        c.T0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                    }
                    else
                    {
                        c.T0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                        prev = 0;
                        operand = c.T0;
                        c.T0 = prev - operand;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, prev, operand);
                    }
                    // T1 is car+1396 − car+308 and A0 is car+1396 + car+308; both ends are tested
                    // against the record bounds below.
                    c.A0 = ps.ReadU32(c.S3 + 1396);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 1396, c.A0);
                    c.V1 = ps.ReadU32(c.S3 + 308);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 308, c.V1);
                    c.A2 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A2 = ps.ReadU32(c.A2 - 9496);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9496, c.A2);
                    prev = c.A0;
                    operand = c.V1;
                    c.T1 = prev - operand;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 4, 3, c.T1, prev, operand);
                    found = false;
                    // Linear search of the word array at first-base+3556 for the car address,
                    // bounded by the count at second-base −9496. A1 ends as the match index, or as
                    // the count if the car is absent; a count of 0 or less leaves A1 at 0.
                    // Interrupts are polled on each pass.
                    if ((int)c.A2 <= 0)
                    {
                        prev = c.A0;
                        operand = c.V1;
                        c.A0 = prev + operand;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, prev, operand);
                    }
                    else
                    {
                        prev = c.A0;
                        operand = c.V1;
                        c.A0 = prev + operand;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, prev, operand);
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V1 = c.V0 + 3556;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 3556, c.V1, prev);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = ps.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            found = c.V0 == c.S3;
                            prev = c.A1;
                            c.V0 = c.A1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, prev);
                            if (found) break;
                            prev = c.A1;
                            c.A1 = c.A1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                            prev = c.A1;
                            operand = c.A2;
                            c.V0 = (int)prev < (int)operand ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, prev, operand);
                            if (c.V0 == 0) break;
                            prev = c.V1;
                            c.V1 = c.V1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                        }
                        if (!found)
                        {
                            prev = c.V1;
                            c.V1 = c.V1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                        }
                    }
                    // V0 is index × 4 on every path, so adding A1 gives index × 5, and <<19 turns
                    // that into the distance threshold. For index 2: 10 << 19 = 5242880. A
                    // distance below the threshold keeps S0; index 0 gives threshold 0, so any
                    // non-negative distance goes on.
                    if (!found)
                    {
                        prev = c.A1;
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, prev);
                    }
                    prev = c.V0;
                    operand = c.A1;
                    c.V0 = prev + operand;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, prev, operand);
                    prev = c.V0;
                    c.V0 = c.V0 << 19;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 19, c.V0, prev);
                    prev = c.T0;
                    operand = c.V0;
                    c.V0 = (int)prev < (int)operand ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, prev, operand);
                    if (c.V0 == 0)
                    {
                        // The signed halfword at car+8 selects a 32-byte record in the table
                        // pointed to by second-base −9548. The lower bound is −(byte30 << 15) ×
                        // (byte29 >> 4). Example: byte29 = 35 and byte30 = 1 give −(32768 × 2) =
                        // −65536.
                        c.V0 = (uint)(short)ps.ReadU16(c.S3 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 8, c.V0);
                        c.V1 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = ps.ReadU32(c.V1 - 9548);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                        prev = c.V0;
                        operand = c.V1;
                        c.A1 = prev + operand;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, prev, operand);
                        c.V0 = ps.ReadU8(c.A1 + 30);
                        // Byte loads invalidate the tracker entry for their register instead of
                        // recording a value.
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A2 = ps.ReadU8(c.A1 + 29);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        prev = c.V0;
                        c.V0 = c.V0 << 15;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, prev);
                        prev = c.A2;
                        c.V1 = c.A2 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 4, c.V1, prev);
                        prev = c.V0;
                        operand = c.V1;
                        product = (long)(int)prev * (long)(int)operand;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, prev, operand, true);
                        c.T2 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                        prev = 0;
                        operand = c.T2;
                        c.A3 = prev - operand;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 10, c.A3, prev, operand);
                        // Each failed test below leaves rangeBoost false, so S0 becomes 0.
                        prev = c.T1;
                        operand = c.A3;
                        c.V0 = (int)prev < (int)operand ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 7, c.V0, prev, operand);
                        rangeBoost = false;
                        if (c.V0 != 0)
                        {
                            prev = c.A2;
                            c.V1 = c.A2 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 15, c.V1, prev);
                        }
                        else
                        {
                            // The upper bound is (byte31 << 15) × (byte29 & 15). For a non-zero
                            // speed, both T1 and A0 must lie between the lower and upper bounds,
                            // and T0 must be at most 26214400.
                            prev = c.A2;
                            c.V1 = c.A2 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 15, c.V1, prev);
                            c.V0 = ps.ReadU8(c.A1 + 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = c.V0;
                            c.V0 = c.V0 << 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, prev);
                            prev = c.V0;
                            operand = c.V1;
                            product = (long)(int)prev * (long)(int)operand;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, prev, operand, true);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            prev = c.V1;
                            operand = c.T1;
                            c.V0 = (int)prev < (int)operand ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 9, c.V0, prev, operand);
                            if (c.V0 != 0)
                            {
                                prev = c.A0;
                                operand = c.A3;
                                c.V0 = (int)prev < (int)operand ? 1u : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, prev, operand);
                            }
                            else
                            {
                                prev = c.A0;
                                operand = c.A3;
                                c.V0 = (int)prev < (int)operand ? 1u : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, prev, operand);
                                if (c.V0 != 0)
                                {
                                    prev = c.V1;
                                    operand = c.A0;
                                    c.V0 = (int)prev < (int)operand ? 1u : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, prev, operand);
                                }
                                else
                                {
                                    prev = c.V1;
                                    operand = c.A0;
                                    c.V0 = (int)prev < (int)operand ? 1u : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, prev, operand);
                                    if (c.V0 == 0)
                                    {
                                        c.S0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                        c.V0 = 26214400;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0;
                                        operand = c.T0;
                                        c.V0 = (int)prev < (int)operand ? 1u : 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 8, c.V0, prev, operand);
                                        if (c.V0 == 0)
                                        {
                                            // 1114112 | 50972 gives 1165084, the override speed
                                            // applied after the branch; within this block, every
                                            // other outcome sets S0 to 0.
                                            c.S0 = 1114112;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                                            rangeBoost = true;
                                        }
                                        else
                                        {
                                            c.S0 = 1114112;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                                        }
                                    }
                                }
                            }
                        }
                        if (rangeBoost)
                        {
                            prev = c.S0;
                            c.S0 = c.S0 | 50972;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 50972, c.S0, prev);
                        }
                        else
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                    }
                }
            }
        }
        // Both outputs are multiplied by the car word at +1364 with no divide-by-256, keeping the
        // low 32 bits. The stored word is updated first, and S0's product stays in LO for the
        // return value.
        c.V1 = ps.ReadU32(c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
        c.V0 = ps.ReadU32(c.S3 + 1364);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1364, c.V0);
        prev = c.V1;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prev, operand, true);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        ps.WriteU32(c.S6, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S6, c.V1);
        c.V0 = ps.ReadU32(c.S3 + 1364);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1364, c.V0);
        prev = c.S0;
        operand = c.V0;
        product = (long)(int)prev * (long)(int)operand;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, prev, operand, true);
        // Callee-saved registers and RA are restored from the frame; LO still holds S0 × car+1364,
        // which becomes V0 after the restores.
        c.RA = ps.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S6 = ps.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = ps.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        // Pops the 48-byte frame, leaving SP as it was on entry.
        prev = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, prev);
    }
}
