/*
 * Turns a per-index value into four decimal digits and stores a glyph word for each digit into a
 * run of records at A0, setting V0 to report the result. The index in A1 selects a pointer from
 * one word table and a mode word from a second table. The value read through the pointer is
 * multiplied by 6 and made non-negative, and mode 2 then multiplies it by 1000 and divides by
 * 1607. Values of 10000 or more leave the records untouched and give 0. Smaller values are split
 * into thousands, hundreds, tens and ones, each indexing a shared glyph table, and give 1. The
 * second method sends another routine through hook slot 1513 when a hook is installed.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_BuildDistanceString__FP4SPRTi_Orig(CpuContext c, IMemory m)
    {
        // The cast needs the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        var M = (PSMemory)m;
        c.V0 = 0x80110000;
        // When CpuTracking is on, each register change is followed by a PgxpCpu call with the same
        // register numbers and values, so the tracked state follows every step in order.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var R186 = c.V0; c.V0 = (uint)(c.V0 + 3340u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, R186); };
        { var R187 = c.A1; c.A1 = (uint)(c.A1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, R187); };
        { var R188 = c.A1; var R189 = c.V0; c.V0 = (uint)(R188 + R189); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, R188, R189); };
        // A1 was scaled by 4, so this reads one 4-byte entry of the table at 0x80110D0C; for
        // example, index 3 reads the word at 0x80110D18.
        c.V0 = M.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // The word at offset 920 of the selected record is multiplied by 6 as (V1*2+V1)*2, so 500
        // becomes 3000.
        c.V1 = M.ReadU32(c.V0 + 920u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 920u, c.V1);
        { var R190 = c.V1; c.V0 = (uint)(c.V1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, R190); };
        { var R191 = c.V0; var R192 = c.V1; c.V0 = (uint)(R191 + R192); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, R191, R192); };
        { var R193 = c.V0; c.V0 = (uint)(c.V0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, R193); };
        // T1 gets the absolute value of the product, so -3000 and 3000 both give 3000.
        if ((int)(c.V0) >= 0) { c.T1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1); }
        else
        {
            c.T1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
            { var R194 = 0u; var R195 = c.T1; c.T1 = (uint)(R194 - R195); if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, R194, R195); };
        };
        // A1 still holds index*4, so adding 0x801144A4 addresses the same slot in a second table;
        // the word 192 bytes past that slot is the mode.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var R196 = c.V0; c.V0 = (uint)(c.V0 + 17572u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17572, c.V0, R196); };
        { var R197 = c.A1; var R198 = c.V0; c.A1 = (uint)(R197 + R198); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, R197, R198); };
        c.V1 = M.ReadU32(c.A1 + 192u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 192u, c.V1);
        c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // T2 takes the record pointer from A0 on both paths, because every later store goes
        // through T2.
        if (c.V1 != c.V0) { c.T2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(10, 4, c.T2); }
        else
        {
            c.T2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(10, 4, c.T2);
            // Only mode 2 gets here. T1 is scaled to 1000*T1 by shifts and adds (32x-x=31x,
            // *4=124x, +x=125x, *8=1000x). A signed 64-bit multiply by 0x51902B55 then keeps the
            // high word shifted right by 9, which divides by 1607; 3000 becomes 3,000,000/1607 =
            // 1866.
            c.V1 = 0x51900000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { var R199 = c.V1; c.V1 = (uint)(c.V1 | 11093u); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 11093, c.V1, R199); };
            { var R200 = c.T1; c.V0 = (uint)(c.T1 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 5, c.V0, R200); };
            { var R201 = c.V0; var R202 = c.T1; c.V0 = (uint)(R201 - R202); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 9, c.V0, R201, R202); };
            { var R203 = c.V0; c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R203); };
            { var R204 = c.V0; var R205 = c.T1; c.V0 = (uint)(R204 + R205); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, R204, R205); };
            { var R206 = c.V0; c.V0 = (uint)(c.V0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, R206); };
            { var R207 = c.V0; var R208 = c.V1; { var MT1 = (long)(int)R207 * (long)(int)R208; c.LO = (uint)MT1; c.HI = (uint)(MT1 >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, R207, R208, true); };
            { var R209 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, R209); };
            // The sign word from the arithmetic shift is -1 for a negative product and 0
            // otherwise; subtracting it makes the quotient truncate toward zero, as signed
            // division does.
            c.T4 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
            { var R210 = c.T4; c.V1 = (uint)((int)c.T4 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 9, c.V1, R210); };
            { var R211 = c.V1; var R212 = c.V0; c.T1 = (uint)(R211 - R212); if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 3, 2, c.T1, R211, R212); };
        };
        { var R213 = c.T1; c.V0 = (uint)(((int)R213 < (short)10000) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 10000, c.V0, R213); };
        // The limit test comes after the rescaling. Any T1 of 10000 or more skips digit extraction
        // and ends in the zero return, because four digits cannot hold it.
        if (c.V0 == 0u)
        {
            // On the out-of-range path this constant is overwritten with 0 before the method ends.
            c.V0 = 0x10620000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // 0x10624DD3 with a 6-bit shift of the high word divides by 1000. A3 keeps T1's sign
            // word, so A1 gets the thousands digit; 1866 gives 1.
            c.V0 = 0x10620000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { var R214 = c.V0; c.V0 = (uint)(c.V0 | 19923u); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 19923, c.V0, R214); };
            { var R215 = c.T1; var R216 = c.V0; { var MT1 = (long)(int)R215 * (long)(int)R216; c.LO = (uint)MT1; c.HI = (uint)(MT1 >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 2, c.HI, c.LO, R215, R216, true); };
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            // 0x51EB851F with a 5-bit shift divides by 100. It is applied to T1 here and later to
            // the remainder left after the thousands are removed.
            c.V0 = 0x51EB0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { var R217 = c.V0; c.V0 = (uint)(c.V0 | 34079u); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34079, c.V0, R217); };
            { var R218 = c.T1; var R219 = c.V0; { var MT1 = (long)(int)R218 * (long)(int)R219; c.LO = (uint)MT1; c.HI = (uint)(MT1 >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 2, c.HI, c.LO, R218, R219, true); };
            { var R220 = c.T1; c.A3 = (uint)((int)c.T1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 9, 31, c.A3, R220); };
            { var R221 = c.A2; c.A1 = (uint)((int)c.A2 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 6, 6, c.A1, R221); };
            { var R222 = c.A1; var R223 = c.A3; c.A1 = (uint)(R222 - R223); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 7, c.A1, R222, R223); };
            { var R224 = c.A1; c.A0 = (uint)(c.A1 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 5, c.A0, R224); };
            { var R225 = c.A0; var R226 = c.A1; c.A0 = (uint)(R225 - R226); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 5, c.A0, R225, R226); };
            { var R227 = c.A0; c.A0 = (uint)(c.A0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, R227); };
            { var R228 = c.A0; var R229 = c.A1; c.A0 = (uint)(R228 + R229); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, R228, R229); };
            // A0 is already T1 minus 1000 times the thousands digit, built as ((31*d)*4+d)*8, so
            // 1866 leaves 866. V1 gets the high word for T1/100.
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            { var R230 = c.A0; c.A0 = (uint)(c.A0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, R230); };
            { var R231 = c.T1; var R232 = c.A0; c.A0 = (uint)(R231 - R232); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 9, 4, c.A0, R231, R232); };
            { var R233 = c.A0; var R234 = c.V0; { var MT1 = (long)(int)R233 * (long)(int)R234; c.LO = (uint)MT1; c.HI = (uint)(MT1 >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, R233, R234, true); };
            // 0x66666667 with a 2-bit shift divides by 10. V0 becomes T1/100 and V1 becomes T1
            // minus 100 times that, built as (3q*8+q)*4; 1866 gives 18 and 66.
            c.T0 = 0x66660000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            { var R235 = c.T0; c.T0 = (uint)(c.T0 | 26215u); if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 26215, c.T0, R235); };
            { var R236 = c.V1; c.V0 = (uint)((int)c.V1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 5, c.V0, R236); };
            { var R237 = c.V0; var R238 = c.A3; c.V0 = (uint)(R237 - R238); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, R237, R238); };
            { var R239 = c.V0; c.V1 = (uint)(c.V0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, R239); };
            { var R240 = c.V1; var R241 = c.V0; c.V1 = (uint)(R240 + R241); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, R240, R241); };
            { var R242 = c.V1; c.V1 = (uint)(c.V1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, R242); };
            { var R243 = c.V1; var R244 = c.V0; c.V1 = (uint)(R243 + R244); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, R243, R244); };
            // T5 holds the high word of remainder*0x51EB851F; shifted by 5 it is the hundreds
            // digit, 866/100 = 8.
            c.T5 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(13, c.T5, c.HI);
            { var R245 = c.V1; c.V1 = (uint)(c.V1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, R245); };
            { var R246 = c.T1; var R247 = c.V1; c.V1 = (uint)(R246 - R247); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 9, 3, c.V1, R246, R247); };
            { var R248 = c.V1; var R249 = c.T0; { var MT1 = (long)(int)R248 * (long)(int)R249; c.LO = (uint)MT1; c.HI = (uint)(MT1 >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 8, c.HI, c.LO, R248, R249, true); };
            // A2 points to the glyph table at 0x80111F34. Digit d selects the word at A2+4*d, so
            // digit 1 reads A2+4 and digit 8 reads A2+32.
            c.A2 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            { var R250 = c.A2; c.A2 = (uint)(c.A2 + 7988u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 7988, c.A2, R250); };
            { var R251 = c.A1; c.A1 = (uint)(c.A1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, R251); };
            { var R252 = c.A1; var R253 = c.A2; c.A1 = (uint)(R252 + R253); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, R252, R253); };
            c.V0 = M.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            { var R254 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, R254); };
            // The thousands glyph goes to offset 12 of the record at A0. T2 then moves 40 bytes,
            // past the record at A0+20, so the next glyph lands at A0+52.
            M.WriteU32(c.T2 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 12u, c.V0);
            { var R255 = c.T2; c.T2 = (uint)(c.T2 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 40, c.T2, R255); };
            { var R256 = c.T5; c.V0 = (uint)((int)c.T5 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 13, 5, c.V0, R256); };
            // T3 holds the high word of (T1%100)*0x66666667; shifted by 2 it is the tens digit,
            // 66/10 = 6.
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            { var R257 = c.V0; var R258 = c.A0; c.V0 = (uint)(R257 - R258); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, R257, R258); };
            { var R259 = c.V0; c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R259); };
            { var R260 = c.T1; var R261 = c.T0; { var MT1 = (long)(int)R260 * (long)(int)R261; c.LO = (uint)MT1; c.HI = (uint)(MT1 >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 8, c.HI, c.LO, R260, R261, true); };
            { var R262 = c.V0; var R263 = c.A2; c.V0 = (uint)(R262 + R263); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, R262, R263); };
            c.V0 = M.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            { var R264 = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, R264); };
            // The hundreds glyph is stored at A0+52.
            M.WriteU32(c.T2 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 12u, c.V0);
            { var R265 = c.T3; c.V0 = (uint)((int)c.T3 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 11, 2, c.V0, R265); };
            { var R266 = c.V0; var R267 = c.V1; c.V0 = (uint)(R266 - R267); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, R266, R267); };
            { var R268 = c.V0; c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R268); };
            { var R269 = c.V0; var R270 = c.A2; c.V0 = (uint)(R269 + R270); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, R269, R270); };
            c.V0 = M.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            { var R271 = c.T2; c.T2 = (uint)(c.T2 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 20, c.T2, R271); };
            // T2 has moved 20 more bytes to A0+60, so the tens glyph goes to A0+72.
            M.WriteU32(c.T2 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 12u, c.V0);
            // T0 gets the high word of T1*0x66666667, which gives T1/10 = 186. The ones digit is
            // T1 minus ten times that, 1866-1860 = 6, built as (4q+q)*2 before being scaled into
            // the glyph table.
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            { var R272 = c.T0; c.V1 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, R272); };
            { var R273 = c.V1; var R274 = c.A3; c.V1 = (uint)(R273 - R274); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, R273, R274); };
            { var R275 = c.V1; c.V0 = (uint)(c.V1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, R275); };
            { var R276 = c.V0; var R277 = c.V1; c.V0 = (uint)(R276 + R277); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, R276, R277); };
            { var R278 = c.V0; c.V0 = (uint)(c.V0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, R278); };
            { var R279 = c.T1; var R280 = c.V0; c.V0 = (uint)(R279 - R280); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, R279, R280); };
            { var R281 = c.V0; c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, R281); };
            { var R282 = c.V0; var R283 = c.A2; c.V0 = (uint)(R282 + R283); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, R282, R283); };
            c.V1 = M.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The ones glyph is written at T2+32, which is A0+92, one record past the tens glyph.
            // V0 was set to 1 just before, so the caller sees success.
            M.WriteU32(c.T2 + 32u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 32u, c.V1);
            return;
        };
        // Only the out-of-range path reaches here; it returns 0 with the records unchanged.
        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1513)]
    public static void Hud_BuildTimeString__FP4SPRTi(CpuContext c, IMemory m)
    {
        // A registered hook fully replaces the routine. It gets the same context and memory, and
        // the unhooked version does not run.
        var __h1 = __HookSlots[1513]; if (__h1 != null) { __h1(c, m); return; }
        // With no hook in slot 1513, the unhooked routine runs on the caller's registers as given.
        Hud_BuildTimeString__FP4SPRTi_Orig(c, m);
    }
}
