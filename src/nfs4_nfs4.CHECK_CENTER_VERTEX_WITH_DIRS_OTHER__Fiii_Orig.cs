/*
 * Maps three signed integer arguments through a 3x3 table at a fixed address, subtracts an offset
 * vector, and tests each result against a symmetric limit read from an object. When all three
 * pass, it derives two more 3-vectors from a second table and writes them through output pointers.
 * All state lives in the emulated registers and memory passed in: the inputs are in A0 to A2, the
 * verdict is left in V0, and the GP-relative slots must already hold the object and output
 * pointers before the call. Sums and products keep only their low 32 bits. The method calls no
 * other guest routine, yet it overwrites V0, V1, A0, A3, T0 to T5, T7, HI and LO, and also T6 when
 * the limits pass.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
/// <summary>
/// Static holder for this routine. The method shown reads and writes emulated CPU and memory state
/// only through the CpuContext and IMemory passed in.
/// </summary>
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes three signed 32-bit arguments in A0, A1 and A2 and reports its result in c.V0: 1 means
    /// inside, 0 means outside. First it forms a 3-vector r. Each r[i] is A0*M[i] + A1*M[3+i] +
    /// A2*M[6+i] - W[i], where M is the nine words at the constant base minus 3216 and W is the
    /// three words at the constant base minus 3168, offset 12. It always stores r to GP+6244,
    /// GP+6248 and GP+6252, even when the result is 0. The check is r[2] against +-(word 316), then
    /// r[0] against +-(word 308), then r[1] against +-(word 312), all on the object whose pointer
    /// sits at GP+760. Bounds are inclusive. If all three pass, it writes three words through the
    /// pointer at GP+764 and three through the pointer at GP+768, then returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CHECK_CENTER_VERTEX_WITH_DIRS_OTHER__Fiii_Orig(CpuContext c, IMemory m) {
        // m must really be a PSMemory. Any other IMemory makes this cast throw
        // InvalidCastException before any guest state changes.
        PSMemory b = (PSMemory) m;
        // Loads only the upper half of an address. Both tables hang off this base: the matrix at
        // -3216 and the offset vector at -3168, which is 48 bytes past the matrix start.
        c.V1 = 2148794368;
        // Register 3 in this tracking call is V1, the register that just received the constant
        // base.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // M[0] is read straight from base-3216, before V1 is moved down to the matrix. Every later
        // matrix load instead goes through V1 plus a small offset.
        c.V0 = b.ReadU32(c.V1 - 3216);
        // Each load's tracking call is passed the destination register, the address used and the
        // value read, so the address expression must match the load above it.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 3216, c.V0);
        // The argument is copied out of A0 because A0 is overwritten by the first product. T5
        // keeps it for every later multiply by the first argument, including the second half of
        // the routine.
        c.T5 = c.A0;
        // The tracking call records a register copy from register 4 (A0) to register 13 (T5).
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
        {
            // op1 is the saved first argument and op2 is M[0]. The locals hold the inputs so the
            // tracking call can be passed them together with the new HI and LO.
            uint op1 = c.T5;
            uint op2 = c.V0;
            // Signed 32x32 to 64-bit multiply. Each operand is sign-extended through int before
            // widening, so a negative argument yields a negative product rather than a huge
            // unsigned one. Only LO is consumed in this routine. Example: 0xFFFFFFFF (-1) * 5
            // gives LO = 0xFFFFFFFB (-5), HI = 0xFFFFFFFF.
            long res = (long)(int)op1 * (long)(int)op2;
            // Example of the split: 0x10000 * 0x10000 = 2^32 gives LO = 0 and HI = 1. Because only
            // LO is read later, such a product counts as 0 in the sums that follow.
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            // Each Pgxp call mirrors the operation just above it, using the emulated register
            // indices (13 = T5, 2 = V0, and so on) and the same values. It must stay directly
            // after that operation and be edited together with it.
            if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, op1, op2, true);
        }
        {
            // op1 keeps the unadjusted base, because V1 is both the source and the destination of
            // this subtraction and the tracking call needs both the old and the new value.
            uint op1 = c.V1;
            // The base is moved down to the matrix after the multiply has already taken the old V1
            // value as nothing. This is safe only because the multiply does not read V1. The loads
            // that follow rely on V1 now pointing at the matrix.
            c.V1 = c.V1 - 3216;
            // Register 3 is V1, and -3216 is passed as a signed 16-bit immediate.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3216, c.V1, op1);
        }
        // LO now holds A0*M[0]. Nothing else writes LO before this read, and the next multiply
        // overwrites it.
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        // M[3], the first entry of the second row, pairs with the second argument. The products go
        // down columns: r[0] takes M[0], M[3] and M[6], so the three arguments act as a row vector
        // multiplied by the matrix.
        c.V0 = b.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
        {
            // A1 is read in place instead of being copied, because no step in this method writes
            // A1. It still holds the second argument on the success path.
            uint op1 = c.A1;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, op1, op2, true);
        }
        // T7 = A1*M[3], the second term of r[0].
        c.T7 = c.LO;
        // Tracking register 15 is T7.
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(15, c.T7, c.LO);
        // M[6] at offset 24 supplies the third term of r[0].
        c.V0 = b.ReadU32(c.V1 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
        {
            // A2 is also never written here, so the third argument stays available until the end.
            uint op1 = c.A2;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, op1, op2, true);
        }
        // T0 = A2*M[6], the third term of r[0].
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        // M[1] begins the products for r[1], again with the saved first argument in T5 as the
        // multiplier.
        c.V0 = b.ReadU32(c.V1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
        {
            uint op1 = c.T5;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, op1, op2, true);
        }
        // T4, T1 and T2 collect the three terms of r[1] from M[1], M[4] and M[7].
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
        // M[4] at offset 16 is multiplied by the second argument, and the product goes into T1.
        c.V0 = b.ReadU32(c.V1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16, c.V0);
        {
            uint op1 = c.A1;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, op1, op2, true);
        }
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        // M[7] at offset 28 is the third-argument entry for r[1].
        c.V0 = b.ReadU32(c.V1 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 28, c.V0);
        {
            uint op1 = c.A2;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, op1, op2, true);
        }
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
        // M[2] at offset 8 begins r[2]. T3 takes the first-argument product.
        c.V0 = b.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
        {
            uint op1 = c.T5;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, op1, op2, true);
        }
        c.T3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
        // M[5] at offset 20. Its product with A1 waits in LO until A3 takes it after the next
        // load.
        c.V0 = b.ReadU32(c.V1 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);
        {
            uint op1 = c.A1;
            uint op2 = c.V0;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, op1, op2, true);
        }
        // V1 stops being the matrix pointer here and becomes M[8]. Any new load from the matrix
        // after this line would need its own base.
        {
            // addr holds the address because V1, the base it is built from, is also the
            // destination of the load.
            uint addr = c.V1 + 32;
            c.V1 = b.ReadU32(addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        }
        {
            // At this point A0 holds the product A0*M[0], not the original first argument, which
            // only T5 still has.
            uint op1 = c.A0;
            uint op2 = c.T7;
            // Additions use unsigned wraparound, matching a non-trapping add. Example: 0x7FFFFFFF
            // + 1 becomes 0x80000000, which is negative once compared as int.
            c.V0 = op1 + op2;
            // Tracking register 2 is V0, 4 is A0 and 15 is T7.
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 15, c.V0, op1, op2);
        }
        // A3 takes A1*M[5] from LO. This read must come before the multiply below, which replaces
        // LO.
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        // Second base, which gives the offset vector W at base-3168. Words 12, 16 and 20 are
        // subtracted from r[0], r[1] and r[2].
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            // op1 keeps the unadjusted second base for the tracking call, because A0 is both
            // source and destination here.
            uint op1 = c.A0;
            c.A0 = c.A0 - 3168;
            // Register 4 is A0. A0 now points at the start of the offset vector block.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-3168, c.A0, op1);
        }
        {
            // A2*M[8] is the last first-half product. It stays in LO until T7 reads it much later,
            // because no multiply runs in between.
            uint op1 = c.A2;
            uint op2 = c.V1;
            long res = (long)(int)op1 * (long)(int)op2;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 3, c.HI, c.LO, op1, op2, true);
        }
        // W[0] is the word at offset 12 from A0. A0 keeps the W base for the two loads of W[1] and
        // W[2].
        c.V1 = b.ReadU32(c.A0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12, c.V1);
        {
            // Adds T0, which holds A2*M[6], to give the full product part of r[0] before W[0] is
            // taken away.
            uint op1 = c.V0;
            uint op2 = c.T0;
            c.V0 = op1 + op2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, op1, op2);
        }
        {
            uint op1 = c.V0;
            uint op2 = c.V1;
            // r[0] = A0*M[0] + A1*M[3] + A2*M[6] - W[0]. Example: A0=100, A1=0, A2=0, M[0]=2,
            // W[0]=50 gives r[0]=150.
            c.T0 = op1 - op2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 3, c.T0, op1, op2);
        }
        {
            // T4 + T1 is A0*M[1] + A1*M[4], the first two terms of r[1].
            uint op1 = c.T4;
            uint op2 = c.T1;
            c.V0 = op1 + op2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 9, c.V0, op1, op2);
        }
        // W[1] is read from offset 16 of the W base.
        c.V1 = b.ReadU32(c.A0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16, c.V1);
        {
            // Adding T2, which holds A2*M[7], completes the product part of r[1].
            uint op1 = c.V0;
            uint op2 = c.T2;
            c.V0 = op1 + op2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, op1, op2);
        }
        {
            uint op1 = c.V0;
            uint op2 = c.V1;
            // r[1] is built the same way from M[1], M[4], M[7] and W[1].
            c.T1 = op1 - op2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 2, 3, c.T1, op1, op2);
        }
        {
            // T3 + A3 is A0*M[2] + A1*M[5]. The A2*M[8] term is only added once T7 has taken it
            // from LO.
            uint op1 = c.T3;
            uint op2 = c.A3;
            c.V0 = op1 + op2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 7, c.V0, op1, op2);
        }
        // A3 is reused for the object pointer stored at GP+760. Its previous value, A1*M[5], has
        // already been added into V0.
        c.A3 = b.ReadU32(c.GP + 760);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 760, c.A3);
        // W[2] is read from offset 20 of the W base.
        c.V1 = b.ReadU32(c.A0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20, c.V1);
        // r[0] and r[1] are stored before any bound is tested, so these words change on every call
        // whatever the result.
        b.WriteU32(c.GP + 6244, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.GP + 6244, c.T0);
        // Register 9 is T1, so this tracking call matches the store of r[1].
        b.WriteU32(c.GP + 6248, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.GP + 6248, c.T1);
        // Word 316 is the bound for r[2]. Since r[2] must satisfy -bound <= r[2] <= bound, a
        // negative bound can never be met and always leads to 0.
        c.A0 = b.ReadU32(c.A3 + 316);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 316, c.A0);
        // T7 now takes A2*M[8] from LO. Its earlier value, A1*M[3], was already used up in the
        // r[0] sum.
        c.T7 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(15, c.T7, c.LO);
        {
            // V0 becomes A0*M[2] + A1*M[5] + A2*M[8], all wrapped to 32 bits.
            uint op1 = c.V0;
            uint op2 = c.T7;
            c.V0 = op1 + op2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 15, c.V0, op1, op2);
        }
        {
            uint op1 = c.V0;
            uint op2 = c.V1;
            // r[2] = A0*M[2] + A1*M[5] + A2*M[8] - W[2].
            c.V1 = op1 - op2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, op1, op2);
        }
        {
            uint op1 = c.A0;
            uint op2 = c.V1;
            // Signed compare: a bound strictly less than r[2] means outside. r[2] equal to the
            // bound still passes.
            c.V0 = (int)op1 < (int)op2 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, op1, op2);
        }
        // r[2] is stored after the compare has already been evaluated, and in both outcomes.
        b.WriteU32(c.GP + 6252, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6252, c.V1);
        // r[2] above the bound falls straight to the end and returns 0. The value computed into V0
        // on this path is overwritten there.
        if (c.V0 != 0) {
            {
                uint op1 = 0u;
                uint op2 = c.A0;
                c.V0 = op1 - op2;
                // Register 0 in these tracking calls is the always-zero register, which matches
                // op1 = 0.
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, op1, op2);
            }
        }
        else {
            {
                // The negated bound becomes the lower limit. Example: bound 128 gives 0xFFFFFF80,
                // which reads as -128 through the int cast. A bound of 0x80000000 negates to
                // itself, so an r[2] of exactly 0x80000000 passes both compares.
                uint op1 = 0u;
                uint op2 = c.A0;
                c.V0 = op1 - op2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, op1, op2);
            }
            {
                // Each r value has already wrapped to 32 bits, so a true sum far outside the
                // limits can still land inside them and pass.
                uint op1 = c.V1;
                uint op2 = c.V0;
                // r[2] strictly below the negated bound also fails. Example: bound 128 accepts
                // r[2] from -128 to 128 inclusive, so r[2] = -129 gives 0.
                c.V0 = (int)op1 < (int)op2 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, op1, op2);
            }
            if (c.V0 == 0) {
                // Second test: r[0] (still in T0) against word 308. The same inclusive rule and
                // the same always-fail case for a negative bound apply.
                c.V1 = b.ReadU32(c.A3 + 308);
                // A3 still holds the object pointer read from GP+760. Only the success path
                // overwrites A3.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 308, c.V1);
                {
                    uint op1 = c.V1;
                    uint op2 = c.T0;
                    // Example: with word 308 equal to 100, r[0] = 101 sets V0 to 1 and leads to
                    // the zero return, while r[0] = 100 sets it to 0 and goes on to the lower
                    // test.
                    c.V0 = (int)op1 < (int)op2 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 8, c.V0, op1, op2);
                }
                if (c.V0 != 0) {
                    {
                        uint op1 = 0u;
                        uint op2 = c.V1;
                        c.V0 = op1 - op2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, op1, op2);
                    }
                }
                else {
                    {
                        // V0 becomes -word308, the lower limit for r[0].
                        uint op1 = 0u;
                        uint op2 = c.V1;
                        c.V0 = op1 - op2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, op1, op2);
                    }
                    {
                        uint op1 = c.T0;
                        uint op2 = c.V0;
                        // This is the lower test for r[0]. A value strictly below the negated
                        // bound fails.
                        c.V0 = (int)op1 < (int)op2 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, op1, op2);
                    }
                    if (c.V0 == 0) {
                        // Third test: r[1] (still in T1) against word 312. Only when this also
                        // passes does the routine write the output vectors and return 1.
                        c.V1 = b.ReadU32(c.A3 + 312);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 312, c.V1);
                        {
                            uint op1 = c.V1;
                            uint op2 = c.T1;
                            c.V0 = (int)op1 < (int)op2 ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 9, c.V0, op1, op2);
                        }
                        if (c.V0 != 0) {
                            {
                                uint op1 = 0u;
                                // On this failing path V0 gets the negated bound only as a
                                // leftover value. The shared exit sets V0 to 0.
                                uint op2 = c.V1;
                                c.V0 = op1 - op2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, op1, op2);
                            }
                        }
                        else {
                            {
                                uint op1 = 0u;
                                uint op2 = c.V1;
                                // V0 becomes -word312, the lower limit for r[1].
                                c.V0 = op1 - op2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, op1, op2);
                            }
                            {
                                uint op1 = c.T1;
                                uint op2 = c.V0;
                                // Only if this last compare is 0 does control reach the output
                                // code. Any other result falls through the closing braces to the
                                // zero return.
                                c.V0 = (int)op1 < (int)op2 ? 1u : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, op1, op2);
                            }
                            if (c.V0 == 0) {
                                // Success path. A0 becomes the object pointer at GP+756. Its words
                                // 240 through 272 are a second 3x3 table P, and the argument
                                // products below use it the same way M was used.
                                c.A0 = b.ReadU32(c.GP + 756);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 756, c.A0);
                                // P is laid out like M but is read column by column. For output
                                // component i and argument j, the entry is at 240 + 4i + 12j, so
                                // 240, 252 and 264 feed the first component.
                                c.V0 = b.ReadU32(c.A0 + 240);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 240, c.V0);
                                {
                                    uint op1 = c.T5;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // A3 now holds A0*P[240]. The earlier object pointer in A3 is no
                                // longer needed.
                                c.A3 = c.LO;
                                // Tracking register 7 is A3.
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                                // P[252] is the second-argument entry for the first component.
                                c.V0 = b.ReadU32(c.A0 + 252);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 252, c.V0);
                                {
                                    uint op1 = c.A1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // V1 holds A1*P[252] only until it is added below. After that V1
                                // is replaced by the output pointer.
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                                // P[264] is the third-argument entry for the first component.
                                c.V0 = b.ReadU32(c.A0 + 264);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 264, c.V0);
                                {
                                    uint op1 = c.A2;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, op1, op2, true);
                                }
                                {
                                    // V0 becomes A0*P[240] + A1*P[252].
                                    uint op1 = c.A3;
                                    uint op2 = c.V1;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, op1, op2);
                                }
                                // V1 takes the first output pointer from GP+764. It is read once
                                // and used for all three components, at offsets 0, 4 and 8.
                                c.V1 = b.ReadU32(c.GP + 764);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 764, c.V1);
                                // T0 takes A2*P[264]. Its earlier value r[0] is no longer needed
                                // once the tests have passed.
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                {
                                    uint op1 = c.V0;
                                    uint op2 = c.T0;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, op1, op2);
                                }
                                {
                                    uint op1 = 0u;
                                    uint op2 = c.V0;
                                    c.V0 = op1 - op2;
                                    // Each component is stored negated: out[i] = -(A0*P[240+4i] +
                                    // A1*P[252+4i] + A2*P[264+4i]). Example: A0=10, P[240]=3 and
                                    // other terms 0 gives -30. Negating 0x80000000 yields
                                    // 0x80000000 again.
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, op1, op2);
                                }
                                // This store and the two after it come before the second vector
                                // reads its P and scale words. If this pointer addressed any of
                                // those words, the later reads would see the stored value, so keep
                                // this order when rearranging.
                                b.WriteU32(c.V1, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                                // P[244] is the first-argument entry for the second component.
                                c.V0 = b.ReadU32(c.A0 + 244);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 244, c.V0);
                                {
                                    uint op1 = c.T5;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                // P[256] is the second-argument entry for the second component.
                                c.V0 = b.ReadU32(c.A0 + 256);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 256, c.V0);
                                {
                                    uint op1 = c.A1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.A3 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                                // P[268] is the third-argument entry for the second component.
                                c.V0 = b.ReadU32(c.A0 + 268);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 268, c.V0);
                                {
                                    uint op1 = c.A2;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, op1, op2, true);
                                }
                                {
                                    // T0 + A3 is A0*P[244] + A1*P[256].
                                    uint op1 = c.T0;
                                    uint op2 = c.A3;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 7, c.V0, op1, op2);
                                }
                                // T1 takes A2*P[268] and drops r[1], which the tests no longer
                                // need.
                                c.T1 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                                {
                                    uint op1 = c.V0;
                                    uint op2 = c.T1;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, op1, op2);
                                }
                                {
                                    uint op1 = 0u;
                                    uint op2 = c.V0;
                                    c.V0 = op1 - op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, op1, op2);
                                }
                                // Second component, from P[244], P[256] and P[268].
                                b.WriteU32(c.V1 + 4, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
                                // P[248] is the first-argument entry for the third component.
                                c.V0 = b.ReadU32(c.A0 + 248);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 248, c.V0);
                                {
                                    uint op1 = c.T5;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                // P[260] is the second-argument entry for the third component.
                                c.V0 = b.ReadU32(c.A0 + 260);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 260, c.V0);
                                {
                                    uint op1 = c.A1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.A3 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                                // P[272] is the third-argument entry for the third component.
                                c.V0 = b.ReadU32(c.A0 + 272);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 272, c.V0);
                                {
                                    uint op1 = c.A2;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, op1, op2, true);
                                }
                                {
                                    uint op1 = c.T0;
                                    uint op2 = c.A3;
                                    c.V0 = op1 + op2;
                                    // V0 becomes A0*P[248] + A1*P[260]. The third product is added
                                    // from T1 next.
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 7, c.V0, op1, op2);
                                }
                                c.T1 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                                {
                                    uint op1 = c.V0;
                                    uint op2 = c.T1;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, op1, op2);
                                }
                                {
                                    uint op1 = 0u;
                                    uint op2 = c.V0;
                                    c.V0 = op1 - op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, op1, op2);
                                }
                                // Third component, from P[248], P[260] and P[272]. V1 is free
                                // after this store and is reused at once.
                                b.WriteU32(c.V1 + 8, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
                                // The second vector scales each P entry down and multiplies it by
                                // a matching scale from words 308, 312 and 316 of the same object.
                                // Component i is P[160+4i] + sum over j of arg_j *
                                // (P[240+4i+12j]/256) * (P[308+4j]/256).
                                c.V1 = b.ReadU32(c.A0 + 240);
                                // P[240] is read again from memory because every register that
                                // held it earlier has been overwritten.
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 240, c.V1);
                                // T1 takes the second output pointer from GP+768. Components 0 and
                                // 1 of the second vector are stored through it.
                                c.T1 = b.ReadU32(c.GP + 768);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.GP + 768, c.T1);
                                // Adding 255 before an arithmetic shift by 8 makes the divide
                                // round toward zero, not toward minus infinity. Example: -300
                                // becomes -45 >> 8 = -1, while -300 >> 8 alone would give -2. For
                                // 300 the result is 1 either way.
                                if ((int)c.V1 < 0) {
                                    // Only a negative table entry gets the +255 bias before its
                                    // shift by 8.
                                    uint op1 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op1);
                                }
                                // Word 308 of this object is the first scale factor. It is read
                                // from the same offset that held the first bound on the object at
                                // GP+760.
                                c.V0 = b.ReadU32(c.A0 + 308);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 308, c.V0);
                                // The sign of the scale word only decides whether the scale gets
                                // its own +255 bias. V1 is shifted by 8 in both arms, so both give
                                // the same V1.
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    // Example: a scale of -512 becomes -257 and then -2 after the
                                    // shift, which equals -512 divided by 256. A scale of 512
                                    // skips the bias and also gives 2 in magnitude.
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    // Tracking register 2 is V0. The shift amount 8 is passed
                                    // along with the old and new value.
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    // Both factors lose their low 8 bits before the multiply, so
                                    // any value between -255 and 255 contributes 0. Example:
                                    // P[240]=4096 and P[308]=512 give 16*2 = 32.
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // T6 becomes (P[240]/256) * (P[308]/256), low 32 bits only.
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    uint op1 = c.T5;
                                    uint op2 = c.T6;
                                    // The scaled product is then multiplied by the first argument.
                                    // Example: 32 * 10 = 320. Only the low 32 bits are kept, so
                                    // large arguments wrap.
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 14, c.HI, c.LO, op1, op2, true);
                                }
                                // P[160] is the base term for the first component. In the example
                                // with every other term 0, P[160]=1000 gives a stored value of
                                // 1320.
                                c.V0 = b.ReadU32(c.A0 + 160);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160, c.V0);
                                // P[252] is read before its sign test. That test is combined with
                                // the add of the first term, so both arms below carry out the same
                                // add.
                                c.V1 = b.ReadU32(c.A0 + 252);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 252, c.V1);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                // Both arms set A3 to P[160] plus the first scaled term. Only the
                                // negative arm also biases P[252] before its divide by 256.
                                if ((int)c.V1 >= 0) {
                                    uint op1 = c.V0;
                                    uint op2 = c.T6;
                                    c.A3 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 14, c.A3, op1, op2);
                                }
                                else {
                                    {
                                        uint op1 = c.V0;
                                        uint op2 = c.T6;
                                        c.A3 = op1 + op2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 14, c.A3, op1, op2);
                                    }
                                    uint op3 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op3);
                                }
                                // Scale word 312 belongs to the second argument.
                                c.V0 = b.ReadU32(c.A0 + 312);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 312, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // T6 becomes (P[252]/256) * (P[312]/256).
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // The scaled product is multiplied by the second argument,
                                    // which A1 has held unchanged since entry.
                                    uint op1 = c.A1;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 14, c.HI, c.LO, op1, op2, true);
                                }
                                // P[264] is the third-argument table entry for the first
                                // component.
                                c.V1 = b.ReadU32(c.A0 + 264);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 264, c.V1);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                // Same pattern for the third term, P[264] with scale word 316 and
                                // the third argument.
                                if ((int)c.V1 >= 0) {
                                    uint op1 = c.A3;
                                    uint op2 = c.T6;
                                    c.A3 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 14, c.A3, op1, op2);
                                }
                                else {
                                    {
                                        uint op1 = c.A3;
                                        uint op2 = c.T6;
                                        c.A3 = op1 + op2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 14, c.A3, op1, op2);
                                    }
                                    uint op3 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op3);
                                }
                                // Scale word 316 belongs to the third argument.
                                c.V0 = b.ReadU32(c.A0 + 316);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 316, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // T6 becomes (P[264]/256) * (P[316]/256).
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // The scaled product is multiplied by the third argument in
                                    // A2.
                                    uint op1 = c.A2;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 14, c.HI, c.LO, op1, op2, true);
                                }
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // V0 becomes P[160] plus the three scaled terms. Each addition
                                    // wraps at 32 bits.
                                    uint op1 = c.A3;
                                    uint op2 = c.T6;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 14, c.V0, op1, op2);
                                }
                                // First component of the second vector, written through the
                                // pointer taken from GP+768.
                                b.WriteU32(c.T1, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
                                // The second component begins with P[244], read again for the same
                                // reason P[240] was.
                                c.V1 = b.ReadU32(c.A0 + 244);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 244, c.V1);
                                if ((int)c.V1 < 0) {
                                    uint op1 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op1);
                                }
                                // Scale word 308 is loaded again for each component instead of
                                // being kept in a register.
                                c.V0 = b.ReadU32(c.A0 + 308);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 308, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // This is the first-argument term for the second component,
                                    // multiplied by T5.
                                    uint op1 = c.T5;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 14, c.HI, c.LO, op1, op2, true);
                                }
                                // Second component: base term P[164], with P[244], P[256] and
                                // P[268] against the same three scale words.
                                c.V0 = b.ReadU32(c.A0 + 164);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164, c.V0);
                                // P[256] is the second-argument entry for the second component.
                                c.V1 = b.ReadU32(c.A0 + 256);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 256, c.V1);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                // Both arms set A3 to P[164] plus the first term. Only the
                                // negative arm biases P[256].
                                if ((int)c.V1 >= 0) {
                                    uint op1 = c.V0;
                                    uint op2 = c.T6;
                                    c.A3 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 14, c.A3, op1, op2);
                                }
                                else {
                                    {
                                        uint op1 = c.V0;
                                        uint op2 = c.T6;
                                        c.A3 = op1 + op2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 14, c.A3, op1, op2);
                                    }
                                    uint op3 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op3);
                                }
                                // Scale word 312 for the second argument of the second component.
                                c.V0 = b.ReadU32(c.A0 + 312);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 312, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // This is the second-argument term for the second component.
                                    uint op1 = c.A1;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 14, c.HI, c.LO, op1, op2, true);
                                }
                                // The GP+756 pointer is read again into T0 because A0 is about to
                                // hold the running sum. All remaining P and scale words are
                                // addressed through T0.
                                c.T0 = b.ReadU32(c.GP + 756);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.GP + 756, c.T0);
                                // P[268] is read through the new T0 copy of the object pointer.
                                c.V1 = b.ReadU32(c.T0 + 268);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 268, c.V1);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                // A0 becomes A3 + T6, the running sum of P[164] and the first two
                                // terms. From here on A0 is neither an argument nor a pointer.
                                if ((int)c.V1 >= 0) {
                                    uint op1 = c.A3;
                                    uint op2 = c.T6;
                                    c.A0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 14, c.A0, op1, op2);
                                }
                                else {
                                    {
                                        uint op1 = c.A3;
                                        uint op2 = c.T6;
                                        c.A0 = op1 + op2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 14, c.A0, op1, op2);
                                    }
                                    uint op3 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op3);
                                }
                                // Scale word 316 is read through T0.
                                c.V0 = b.ReadU32(c.T0 + 316);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 316, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // This is the third-argument term for the second component.
                                    uint op1 = c.A2;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 14, c.HI, c.LO, op1, op2, true);
                                }
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // V0 becomes P[164] plus the three scaled terms.
                                    uint op1 = c.A0;
                                    uint op2 = c.T6;
                                    c.V0 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 14, c.V0, op1, op2);
                                }
                                // Second component stored at offset 4 through T1.
                                b.WriteU32(c.T1 + 4, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1 + 4, c.V0);
                                // P[248] begins the third component.
                                c.V1 = b.ReadU32(c.T0 + 248);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 248, c.V1);
                                // The GP+768 pointer is read again into A0, and the third
                                // component is stored through this fresh read rather than through
                                // T1.
                                c.A0 = b.ReadU32(c.GP + 768);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 768, c.A0);
                                // Third component: base term P[168], with P[248], P[260] and
                                // P[272], each rounded toward zero before scaling.
                                if ((int)c.V1 < 0) {
                                    uint op1 = c.V1;
                                    c.V1 = c.V1 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, op1);
                                }
                                // Scale word 308 for the first argument of the third component.
                                c.V0 = b.ReadU32(c.T0 + 308);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 308, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                }
                                else {
                                    uint op1 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.V1;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, op1, op2, true);
                                }
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // This is the first-argument term for the third component,
                                    // multiplied by T5.
                                    uint op1 = c.T5;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 14, c.HI, c.LO, op1, op2, true);
                                }
                                c.V0 = b.ReadU32(c.T0 + 168);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 168, c.V0);
                                // A3 carries P[260] here because V1 is about to hold the running
                                // sum for this component.
                                c.A3 = b.ReadU32(c.T0 + 260);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T0 + 260, c.A3);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                // Both arms set V1 to P[168] plus the first term. Only the
                                // negative arm biases P[260].
                                if ((int)c.A3 >= 0) {
                                    uint op1 = c.V0;
                                    uint op2 = c.T6;
                                    c.V1 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 14, c.V1, op1, op2);
                                }
                                else {
                                    {
                                        uint op1 = c.V0;
                                        uint op2 = c.T6;
                                        c.V1 = op1 + op2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 14, c.V1, op1, op2);
                                    }
                                    uint op3 = c.A3;
                                    c.A3 = c.A3 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)255, c.A3, op3);
                                }
                                // Scale word 312. The P entry is shifted in A3 this time, not in
                                // V1.
                                c.V0 = b.ReadU32(c.T0 + 312);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 312, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, op1);
                                }
                                else {
                                    uint op1 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.A3;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // T6 becomes (P[260]/256) * (P[312]/256).
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // This is the second-argument term for the third component.
                                    uint op1 = c.A1;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 14, c.HI, c.LO, op1, op2, true);
                                }
                                // P[272] goes into A3, the last table entry that is read.
                                c.A3 = b.ReadU32(c.T0 + 272);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T0 + 272, c.A3);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                // Both arms add the second-argument term into V1. Only the
                                // negative arm biases P[272].
                                if ((int)c.A3 >= 0) {
                                    uint op1 = c.V1;
                                    uint op2 = c.T6;
                                    c.V1 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 14, c.V1, op1, op2);
                                }
                                else {
                                    {
                                        uint op1 = c.V1;
                                        uint op2 = c.T6;
                                        c.V1 = op1 + op2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 14, c.V1, op1, op2);
                                    }
                                    uint op3 = c.A3;
                                    c.A3 = c.A3 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)255, c.A3, op3);
                                }
                                // Scale word 316 for the third argument of the third component.
                                c.V0 = b.ReadU32(c.T0 + 316);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 316, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint op1 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, op1);
                                }
                                else {
                                    uint op1 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, op1);
                                    uint op2 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, op2);
                                }
                                {
                                    uint op1 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, op1);
                                }
                                {
                                    uint op1 = c.A3;
                                    uint op2 = c.V0;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, op1, op2, true);
                                }
                                // T6 becomes (P[272]/256) * (P[316]/256).
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // This is the third-argument term for the third component.
                                    uint op1 = c.A2;
                                    uint op2 = c.T6;
                                    long res = (long)(int)op1 * (long)(int)op2;
                                    c.LO = (uint)res;
                                    c.HI = (uint)(res >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 14, c.HI, c.LO, op1, op2, true);
                                }
                                // The success value is set before the final add. The add and the
                                // store that follow leave V0 untouched.
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.T6 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
                                {
                                    // V1 becomes P[168] plus the three scaled terms.
                                    uint op1 = c.V1;
                                    uint op2 = c.T6;
                                    c.V1 = op1 + op2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 14, c.V1, op1, op2);
                                }
                                // The third component is stored at offset 8 through the pointer
                                // that was read again into A0.
                                b.WriteU32(c.A0 + 8, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 8, c.V1);
                                // Returning here skips the shared exit below, so V0 keeps its
                                // value of 1.
                                return;
                            }
                        }
                    }
                }
            }
        }
        // Every failed bound arrives here. V0 becomes 0, the r values at GP+6244..6252 stay as
        // written, and neither output vector is touched.
        c.V0 = 0;
        // The tracking call records a copy from register 0, the always-zero register, into V0. A3
        // still holds the GP+760 object pointer on this path.
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
}
