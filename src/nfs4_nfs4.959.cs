/*
 * Recompiled MIPS routines that work directly on the CpuContext registers and on PSMemory,
 * reporting each register operation to PGXP when Pgxp.CpuTracking is set. isqrt_Orig takes an
 * unsigned value in A0 and returns an integer square root in V0. It reads two neighbouring bytes
 * from a byte table in emulated memory and scales them into lower and upper bounds according to
 * the input's magnitude. It then narrows those bounds by bisection: a full loop for large inputs
 * and a single step for small ones. SetPolyGT4_Orig stores two constant bytes into a structure
 * addressed by A0, while SetPolyGT4 and __mulsf3 run a handler registered in __HookSlots in place
 * of their _Orig bodies when one is present.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// This is the original PS1 function.
        /// </summary>
        /// <param name="c">The current CPU context. Reads and writes to registers affect game execution.</param>
        /// <param name="m">The current PlayStation memory context.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void isqrt_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; R is used only for byte reads
            // from the lookup table.
            PSMemory R = (PSMemory)m;
            // The input stays in A2 for the whole routine, because A0 is reused as a table address
            // and then as the lower bound.
            c.A2 = c.A0;
            // Each PgxpCpu call after a register update reports the operation, the registers
            // involved and the values to PGXP, and only when tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.A2, Gpr.GprR.A0, c.A2);
            // Upper-16-bit mask: inputs of 65536 or more take the two-range path with a full
            // bisection loop, and smaller inputs go to the single-step path further down.
            c.V0 = 4294901760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
            var Value0 = c.A2;
            var Value1 = c.V0;
            c.V0 = Value0 & Value1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(Gpr.GprR.V0, Gpr.GprR.A2, Gpr.GprR.V0, c.V0, Value0, Value1);
            if (c.V0 != 0)
            {
                // Top-byte mask: with any of bits 24 to 31 set, the index is x >> 24 and the
                // bounds are shifted by 8; otherwise the index is x >> 16 and the shift is 4.
                c.V0 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                var Value2 = c.A2;
                var Value3 = c.V0;
                c.V0 = Value2 & Value3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(Gpr.GprR.V0, Gpr.GprR.A2, Gpr.GprR.V0, c.V0, Value2, Value3);
                if (c.V0 != 0)
                {
                    // The table base is built in two steps, loading an upper half and then
                    // subtracting 12032; every path in the routine uses this same base.
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                    var Value4 = c.V0;
                    c.V0 = c.V0 - 12032;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, -12032, c.V0, Value4);
                    var Value5 = c.A2;
                    // For x of 2^24 or more the index is the top byte, from 1 to 255, so the reads
                    // below stay within the first 256 table bytes.
                    c.V1 = c.A2 >> 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.A2, 24, c.V1, Value5);
                    var Value6 = c.V1;
                    var Value7 = c.V0;
                    c.A0 = Value6 + Value7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.A0, Gpr.GprR.V1, Gpr.GprR.V0, c.A0, Value6, Value7);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V1, Gpr.GprR.A0, c.V1);
                    // The byte just before the indexed entry gives the lower bound, and the
                    // indexed entry plus one gives the upper bound. For x = 0x04000000 the index
                    // is 4, so the bytes at base+3 and base+4 are read.
                    c.A0 = R.ReadU8((uint)(c.A0 - 1));
                    // A loaded byte is not a tracked register operation, so the destination
                    // register is passed to PgxpCpu.Invalidate instead.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.A0);
                    c.V0 = R.ReadU8((uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                    var Value8 = c.A0;
                    // Both bounds receive the same left shift of 8, so the bisection below works
                    // at the input's full scale.
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(Gpr.GprR.A0, Gpr.GprR.A0, 8, c.A0, Value8);
                    var Value9 = c.V0;
                    // The +1 is applied before the shift, so the upper bound sits a whole 256
                    // above the scaled value of the indexed byte.
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, 1, c.V0, Value9);
                    var Value10 = c.V0;
                    c.A1 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(Gpr.GprR.A1, Gpr.GprR.V0, 8, c.A1, Value10);
                }
                else
                {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                    var Value11 = c.V0;
                    c.V0 = c.V0 - 12032;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, -12032, c.V0, Value11);
                    var Value12 = c.A2;
                    // For inputs from 65536 to 16777215 the index is the upper 16 bits, at most
                    // 255, and the bounds are scaled by 16 instead of 256.
                    c.V1 = c.A2 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.A2, 16, c.V1, Value12);
                    var Value13 = c.V1;
                    var Value14 = c.V0;
                    c.A0 = Value13 + Value14;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.A0, Gpr.GprR.V1, Gpr.GprR.V0, c.A0, Value13, Value14);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V1, Gpr.GprR.A0, c.V1);
                    c.A0 = R.ReadU8((uint)(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.A0);
                    c.V0 = R.ReadU8((uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                    var Value15 = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(Gpr.GprR.A0, Gpr.GprR.A0, 4, c.A0, Value15);
                    var Value16 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, 1, c.V0, Value16);
                    var Value17 = c.V0;
                    c.A1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(Gpr.GprR.A1, Gpr.GprR.V0, 4, c.A1, Value17);
                }
                // Bisection keeps A0 as the lower bound and A1 as the upper bound, halving the gap
                // until they differ by less than 2, and A0 is then the result. With bounds 9 and
                // 11 for x = 100: mid is 10, 100 < 100 is false so A0 becomes 10, the gap is 1,
                // and 10 is returned.
                while (true)
                {
                    var Value18 = c.A1;
                    var Value19 = c.A0;
                    c.V0 = Value18 - Value19;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(Gpr.GprR.V0, Gpr.GprR.A1, Gpr.GprR.A0, c.V0, Value18, Value19);
                    var Value20 = c.V0;
                    // The difference is compared unsigned, so the loop ends when the upper bound
                    // equals the lower bound or is one above it.
                    c.V0 = (c.V0 < 2u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(Gpr.GprR.V0, Gpr.GprR.V0, 2, c.V0, Value20);
                    if (c.V0 != 0)
                    {
                        var Value21 = c.A0;
                        var Value22 = c.A1;
                        // This sum is overwritten by A0 after the loop; only the continuing path
                        // uses a sum of the bounds.
                        c.V0 = Value21 + Value22;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.V0, Gpr.GprR.A0, Gpr.GprR.A1, c.V0, Value21, Value22);
                        break;
                    }
                    var Value23 = c.A0;
                    var Value24 = c.A1;
                    c.V0 = Value23 + Value24;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.V0, Gpr.GprR.A0, Gpr.GprR.A1, c.V0, Value23, Value24);
                    // Polling once per pass gives the runtime's interrupt handling a chance to run
                    // while the loop is busy.
                    Interrupts.Poll(c, m);
                    var Value25 = c.V0;
                    // The midpoint is taken from the 32-bit sum of the bounds, halved with a
                    // logical shift.
                    c.V1 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.V0, 1, c.V1, Value25);
                    var Value26 = c.V1;
                    var Value27 = c.V1;
                    // The square is a signed 32 by 32 multiply into a 64-bit product, split into
                    // LO and HI as the MIPS mult instruction does; only LO is compared.
                    var Product0 = (long)(int)Value26 * (long)(int)Value27;
                    c.LO = (uint) Product0;
                    c.HI = (uint) (Product0 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(Gpr.GprR.V1, Gpr.GprR.V1, c.HI, c.LO, Value26, Value27, true);
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(Gpr.GprR.A3, c.A3, c.LO);
                    var Value28 = c.A2;
                    var Value29 = c.A3;
                    // Unsigned test of x < mid²: a square above the input pulls the upper bound
                    // down to mid, and otherwise the lower bound rises to mid. Every value A0
                    // takes from mid therefore satisfies mid² ≤ x in the low 32 bits.
                    c.V0 = (Value28 < Value29) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(Gpr.GprR.V0, Gpr.GprR.A2, Gpr.GprR.A3, c.V0, Value28, Value29);
                    if (c.V0 != 0)
                    {
                        c.A1 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.A1, Gpr.GprR.V1, c.A1);
                    }
                    else
                    {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.A0, Gpr.GprR.V1, c.A0);
                    }
                }
                Interrupts.Poll(c, m);
                // The result in V0 is the final lower bound.
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V0, Gpr.GprR.A0, c.V0);
                return;
            }
            c.V0 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
            var Value30 = c.A2;
            // For inputs below 65536, a zero second byte means x < 256, and that case is answered
            // by a single table lookup.
            c.V0 = c.A2 & 65280u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(Gpr.GprR.V0, Gpr.GprR.A2, 65280, c.V0, Value30);
            if (c.V0 == 0)
            {
                var Value31 = c.A2;
                c.V0 = c.A2 & 61440u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(Gpr.GprR.V0, Gpr.GprR.A2, 61440, c.V0, Value31);
                // A zero input returns 0 at once, so the lookup below never reads the byte before
                // the table base.
                if (c.A2 == 0)
                {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V0, Gpr.GprR.Zero, c.V0);
                    return;
                }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                var Value32 = c.V0;
                c.V0 = c.V0 - 12032;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, -12032, c.V0, Value32);
                var Value33 = c.A2;
                var Value34 = c.V0;
                c.V0 = Value33 + Value34;
                if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.V0, Gpr.GprR.A2, Gpr.GprR.V0, c.V0, Value33, Value34);
                // For 1 ≤ x ≤ 255, the entry at base + x − 1 shifted right by 4 is the answer,
                // with no bisection; x = 1 reads the first table byte.
                c.V0 = R.ReadU8((uint)(c.V0 - 1));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                var Value35 = c.V0;
                c.V0 = c.V0 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V0, Gpr.GprR.V0, 4, c.V0, Value35);
                return;
            }
            var Value36 = c.A2;
            // Inputs from 256 to 65535 are split into four magnitude ranges. Each range has its
            // own index shift and bound scale, and all four feed the one bisection step after the
            // branches.
            c.V0 = c.A2 & 61440u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(Gpr.GprR.V0, Gpr.GprR.A2, 61440, c.V0, Value36);
            if (c.V0 != 0)
            {
                var Value37 = c.A2;
                // For x ≥ 16384 the index is x >> 8 and the bytes are used unscaled. A0 holds the
                // lower byte, and V0 holds the entry that becomes the upper bound after +1.
                c.V0 = c.A2 & 49152u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(Gpr.GprR.V0, Gpr.GprR.A2, 49152, c.V0, Value37);
                if (c.V0 != 0)
                {
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V1, c.V1);
                    var Value38 = c.V1;
                    c.V1 = c.V1 - 12032;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V1, Gpr.GprR.V1, -12032, c.V1, Value38);
                    var Value39 = c.A2;
                    c.V0 = c.A2 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V0, Gpr.GprR.A2, 8, c.V0, Value39);
                    var Value40 = c.V0;
                    var Value41 = c.V1;
                    c.A0 = Value40 + Value41;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.A0, Gpr.GprR.V0, Gpr.GprR.V1, c.A0, Value40, Value41);
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V0, Gpr.GprR.A0, c.V0);
                    c.V0 = R.ReadU8((uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                    c.A0 = R.ReadU8((uint)(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.A0);
                }
                else
                {
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V1, c.V1);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                    var Value42 = c.V0;
                    c.V0 = c.V0 - 12032;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, -12032, c.V0, Value42);
                    var Value43 = c.A2;
                    // For 4096 ≤ x < 16384 the index is x >> 6, and both bytes are halved.
                    c.V1 = c.A2 >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.A2, 6, c.V1, Value43);
                    var Value44 = c.V1;
                    var Value45 = c.V0;
                    c.A0 = Value44 + Value45;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.A0, Gpr.GprR.V1, Gpr.GprR.V0, c.A0, Value44, Value45);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V1, Gpr.GprR.A0, c.V1);
                    c.A0 = R.ReadU8((uint)(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.A0);
                    c.V0 = R.ReadU8((uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                    var Value46 = c.A0;
                    c.A0 = c.A0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.A0, Gpr.GprR.A0, 1, c.A0, Value46);
                    var Value47 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V0, Gpr.GprR.V0, 1, c.V0, Value47);
                }
            }
            else
            {
                var Value48 = c.A2;
                c.V0 = c.A2 & 49152u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(Gpr.GprR.V0, Gpr.GprR.A2, 49152, c.V0, Value48);
                var Value49 = c.A2;
                // If bit 10 or 11 is set, then 1024 ≤ x < 4096: the index is x >> 4 and both bytes
                // are shifted right by 2. Otherwise 256 ≤ x < 1024, with index x >> 2 and a shift
                // of 3.
                c.V0 = c.A2 & 3072u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(Gpr.GprR.V0, Gpr.GprR.A2, 3072, c.V0, Value49);
                if (c.V0 != 0)
                {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                    var Value50 = c.V0;
                    c.V0 = c.V0 - 12032;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, -12032, c.V0, Value50);
                    var Value51 = c.A2;
                    c.V1 = c.A2 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.A2, 4, c.V1, Value51);
                    var Value52 = c.V1;
                    var Value53 = c.V0;
                    c.A0 = Value52 + Value53;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.A0, Gpr.GprR.V1, Gpr.GprR.V0, c.A0, Value52, Value53);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V1, Gpr.GprR.A0, c.V1);
                    c.A0 = R.ReadU8((uint)(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.A0);
                    c.V0 = R.ReadU8((uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                    var Value54 = c.A0;
                    c.A0 = c.A0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.A0, Gpr.GprR.A0, 2, c.A0, Value54);
                    var Value55 = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V0, Gpr.GprR.V0, 2, c.V0, Value55);
                }
                else
                {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(Gpr.GprR.V0, c.V0);
                    var Value56 = c.V0;
                    c.V0 = c.V0 - 12032;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.V0, Gpr.GprR.V0, -12032, c.V0, Value56);
                    var Value57 = c.A2;
                    c.V1 = c.A2 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.A2, 2, c.V1, Value57);
                    var Value58 = c.V1;
                    var Value59 = c.V0;
                    c.A0 = Value58 + Value59;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.A0, Gpr.GprR.V1, Gpr.GprR.V0, c.A0, Value58, Value59);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V1, Gpr.GprR.A0, c.V1);
                    c.A0 = R.ReadU8((uint)(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.A0);
                    c.V0 = R.ReadU8((uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(Gpr.GprR.V0);
                    var Value60 = c.A0;
                    c.A0 = c.A0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.A0, Gpr.GprR.A0, 3, c.A0, Value60);
                    var Value61 = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V0, Gpr.GprR.V0, 3, c.V0, Value61);
                }
            }
            var Value62 = c.V0;
            // Here the +1 comes after scaling, unlike the large-input paths, so the upper bound is
            // just one above the scaled upper byte.
            c.A1 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Gpr.GprR.A1, Gpr.GprR.V0, 1, c.A1, Value62);
            var Value63 = c.A1;
            var Value64 = c.A0;
            c.V0 = Value63 - Value64;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(Gpr.GprR.V0, Gpr.GprR.A1, Gpr.GprR.A0, c.V0, Value63, Value64);
            var Value65 = c.V0;
            // When the bounds already differ by less than 2, the lower bound is returned without
            // squaring.
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(Gpr.GprR.V0, Gpr.GprR.V0, 2, c.V0, Value65);
            if (c.V0 != 0)
            {
                var Value66 = c.A0;
                var Value67 = c.A1;
                c.V0 = Value66 + Value67;
                if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.V0, Gpr.GprR.A0, Gpr.GprR.A1, c.V0, Value66, Value67);
                Interrupts.Poll(c, m);
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V0, Gpr.GprR.A0, c.V0);
                return;
            }
            var Value68 = c.A0;
            var Value69 = c.A1;
            // Inputs below 65536 get only one bisection step: the midpoint is squared and compared
            // once.
            c.V0 = Value68 + Value69;
            if (Pgxp.CpuTracking) PgxpCpu.Add(Gpr.GprR.V0, Gpr.GprR.A0, Gpr.GprR.A1, c.V0, Value68, Value69);
            var Value70 = c.V0;
            c.V1 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(Gpr.GprR.V1, Gpr.GprR.V0, 1, c.V1, Value70);
            var Value71 = c.V1;
            var Value72 = c.V1;
            var Product1 = (long)(int)Value71 * (long)(int)Value72;
            c.LO = (uint) Product1;
            c.HI = (uint) (Product1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(Gpr.GprR.V1, Gpr.GprR.V1, c.HI, c.LO, Value71, Value72, true);
            // V0 is set to mid before the comparison, so mid is returned when mid² ≤ x and is
            // replaced by the lower bound otherwise. With bounds 30 and 33 for x = 1000, mid is
            // 31, 961 ≤ 1000 holds, and the result is 31.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V0, Gpr.GprR.V1, c.V0);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(Gpr.GprR.A3, c.A3, c.LO);
            var Value73 = c.A2;
            var Value74 = c.A3;
            c.V1 = (Value73 < Value74) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(Gpr.GprR.V1, Gpr.GprR.A2, Gpr.GprR.A3, c.V1, Value73, Value74);
            if (c.V1 != 0)
            {
                // The interrupt poll and the switch back to the lower bound happen only when the
                // square exceeds the input; the other branch returns with mid in V0.
                Interrupts.Poll(c, m);
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(Gpr.GprR.V0, Gpr.GprR.A0, c.V0);
            }
        }

        /// <summary>
        /// Dispatcher for hook slot 2069. A handler stored in __HookSlots[2069] runs instead of
        /// SetPolyGT4_Orig and the _Orig body is skipped; with no handler stored, the body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2069)]
        public static void SetPolyGT4(CpuContext c, IMemory m) { var h = __HookSlots[2069]; if (h != null) { h(c, m); return; } SetPolyGT4_Orig(c, m); }

        /// <summary>
        /// This is the original PS1 function.
        /// </summary>
        /// <param name="c">The current CPU context. Reads and writes to registers affect game execution.</param>
        /// <param name="m">The current PlayStation memory context.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyGT4_Orig(CpuContext c, IMemory m)
        {
            // Writes two constant bytes into the structure addressed by A0, 12 at offset 3 and 60
            // at offset 7, and touches no other bytes; V0 is left holding 60.
            PSMemory R = (PSMemory)m;
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(Gpr.GprR.V0, c.V0);
            // Only the low byte of V0 is stored, and the store's address and value are passed to
            // PgxpCpu.InvalidateMem when tracking is on.
            R.WriteU8(c.A0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
            c.V0 = 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(Gpr.GprR.V0, c.V0);
            R.WriteU8(c.A0 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.V0);
        }

        /// <summary>
        /// Uses the same dispatch as SetPolyGT4 with slot 2070, so a registered handler replaces
        /// __mulsf3_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2070)]
        public static void __mulsf3(CpuContext c, IMemory m) { var h = __HookSlots[2070]; if (h != null) { h(c, m); return; } __mulsf3_Orig(c, m); }
    }
}

// MIPS register numbers for the PGXP calls in this file.
file static class Gpr { public static class GprR { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7; } }
