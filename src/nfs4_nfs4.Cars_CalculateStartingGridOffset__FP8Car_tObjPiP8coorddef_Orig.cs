/*
 * Computes a wrapped index and a three-word coordinate for the object that A0 points to. The
 * results are written through the pointers passed in A1 and A2. A ±1 step, which is scaled in one
 * mode by a per-entry word, is added to zero and wrapped once into the range of a shared count;
 * that index is stored through A1. The index then selects a 32-byte record. Packed bytes from that
 * record, one parity bit and the result of AITune_GetOneWay__Fv produce the first word written
 * through A2. Every emulated MIPS step is mirrored into PgxpCpu when CpuTracking is set, so the
 * tracker's register state follows the real registers.
 */
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_CalculateStartingGridOffset__FP8Car_tObjPiP8coorddef_Orig(CpuContext c, IMemory m) {
            // The memory interface is cast to PSMemory for the word and byte accessors; any other
            // IMemory implementation makes this cast throw.
            var psMem        = (PSMemory)m;
            uint prev;

            // A 32-byte stack frame is reserved; offsets 16, 20, 24 and 28 hold S0, S1, S2 and RA
            // until the epilogue.
            prev = c.SP;
            c.SP = prev - 32u;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, prev); }
            psMem.WriteU32(c.SP + 20u, c.S1);
            if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // The output pointers move into S1 and S2 because A1 and A2 are reused as scratch
            // below and the call to AITune_GetOneWay__Fv may change argument registers.
            c.S1 = c.A1;
            if (CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            psMem.WriteU32(c.SP + 24u, c.S2);
            if (CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            c.S2 = c.A2;
            if (CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
            c.V0 = 2148597760u;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A2 now holds a base address used twice: its word at +48 picks the step sign, and the
            // entry table at +1064 is indexed from it.
            c.A2 = 2148597760u + 17572u;
            if (CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)17572), c.A2, c.V0); }
            psMem.WriteU32(c.SP + 28u, c.RA);
            if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
            psMem.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.V0 = psMem.ReadU32(c.A2 + 48u);
            if (CpuTracking) { PgxpCpu.Lw(2, c.A2 + 48u, c.V0); }
            // The step A1 is -1 when the word at base+48 is zero and +1 otherwise; the second
            // branch writes -1 and then replaces it with 1.
            if (c.V0 == 0u) {
                c.A1 = 4294967295u;
                if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
            } else {
                c.A1 = 4294967295u;
                if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A1 = 1u;
                if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            // The object's word at +596 is multiplied by 180 through shifts: x*2+x = 3x, 3x*16-3x
            // = 45x, then <<2 = 180x. For example, index 2 gives 360, so A3 is read from
            // base+360+1064.
            c.V0 = psMem.ReadU32(c.A0 + 596u);
            if (CpuTracking) { PgxpCpu.Lw(2, c.A0 + 596u, c.V0); }
            c.V1 = c.V0 << 1;
            if (CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
            prev = c.V1;
            c.V1 = prev + c.V0;
            if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
            c.V0 = c.V1 << 4;
            if (CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
            prev = c.V0;
            c.V0 = prev - c.V1;
            if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0;
            c.V0 = prev << 2;
            if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            prev = c.V0;
            c.V0 = prev + c.A2;
            if (CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, prev, c.A2); }
            // The word at GP+688 is treated as a signed mode. Values below 3, including negatives,
            // use the bare ±1 step; 3 and above scale the step by the entry word A3.
            c.V1 = psMem.ReadU32(c.GP + 688u);
            if (CpuTracking) { PgxpCpu.Lw(3, c.GP + 688u, c.V1); }
            c.A3 = psMem.ReadU32(c.V0 + 1064u);
            if (CpuTracking) { PgxpCpu.Lw(7, c.V0 + 1064u, c.A3); }
            prev = c.V1;
            c.V1 = ((int)prev < 3) ? 1u : 0u;
            if (CpuTracking) { PgxpCpu.Slti(3, 3, unchecked((short)3), c.V1, prev); }
            if (c.V1 != 0u) {
                c.V0 = c.A1 << 2;
                if (CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, c.A1); }
                // A single wrap into [0, N), where N is the word at 2148794368-9540. A
                // non-negative step at or beyond N has N subtracted once, and a negative one has N
                // added once, so -1 becomes N-1. Values more than one N out of range stay out of
                // range.
                if ((int)c.A1 >= 0) {
                    c.A2 = 2148794368u;
                    if (CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                    c.A2 = psMem.ReadU32(c.A2 - 9540u);
                    if (CpuTracking) { PgxpCpu.Lw(6, c.A2 - 9540u, c.A2); }
                    c.V0 = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                    if (CpuTracking) { PgxpCpu.Slt(2, 5, 6, c.V0, c.A1, c.A2); }
                    if (c.V0 != 0u) {
                        c.V1 = c.A1;
                        if (CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
                    } else {
                        c.V1 = c.A1;
                        if (CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
                        c.V1 = c.A1 - c.A2;
                        if (CpuTracking) { PgxpCpu.Sub(3, 5, 6, c.V1, c.A1, c.A2); }
                    }
                    psMem.WriteU32(c.S1, c.V1);
                    if (CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
                } else {
                    c.V0 = 2148794368u;
                    if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = psMem.ReadU32(c.V0 - 9540u);
                    if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9540u, c.V0); }
                    prev = c.V0;
                    c.V0 = c.A1 + prev;
                    if (CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, c.A1, prev); }
                    psMem.WriteU32(c.S1, c.V0);
                    if (CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                }
            } else {
                // A1*10 is built as (A1<<2)+A1, then doubled. The low word of its product with A3,
                // added to A1, gives A1*(1+10*A3). For example, A1=1 and A3=2 give 21, which is
                // stored as 21 when N=30, or as 5 when N=16.
                c.V0 = c.A1 << 2;
                if (CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, c.A1); }
                prev = c.V0;
                c.V0 = prev + c.A1;
                if (CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, prev, c.A1); }
                prev = c.V0;
                c.V0 = prev << 1;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
                {
                    // Signed 64-bit product split into LO and HI as the MIPS mult does; only LO is
                    // used, so products beyond 32 bits keep just their low half.
                    long prod = (long)(int)(c.V0) * (long)(int)(c.A3);
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                }
                if (CpuTracking) { PgxpCpu.Mult(2, 7, c.HI, c.LO, c.V0, c.A3, true); }
                c.T0 = c.LO;
                if (CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                c.V1 = c.A1 + c.T0;
                if (CpuTracking) { PgxpCpu.Add(3, 5, 8, c.V1, c.A1, c.T0); }
                if ((int)c.V1 >= 0) {
                    c.A2 = 2148794368u;
                    if (CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                    c.A2 = psMem.ReadU32(c.A2 - 9540u);
                    if (CpuTracking) { PgxpCpu.Lw(6, c.A2 - 9540u, c.A2); }
                    c.V0 = ((int)c.V1 < (int)c.A2) ? 1u : 0u;
                    if (CpuTracking) { PgxpCpu.Slt(2, 3, 6, c.V0, c.V1, c.A2); }
                    if (c.V0 != 0u) {
                        c.A1 = c.V1;
                        if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                    } else {
                        c.A1 = c.V1;
                        if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                        c.A1 = c.V1 - c.A2;
                        if (CpuTracking) { PgxpCpu.Sub(5, 3, 6, c.A1, c.V1, c.A2); }
                    }
                    psMem.WriteU32(c.S1, c.A1);
                    if (CpuTracking) { PgxpCpu.Sw(5, c.S1, c.A1); }
                } else {
                    c.V0 = 2148794368u;
                    if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = psMem.ReadU32(c.V0 - 9540u);
                    if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9540u, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V1 + prev;
                    if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, c.V1, prev); }
                    psMem.WriteU32(c.S1, c.V0);
                    if (CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                }
            }
            // The object's word at +1360 is multiplied by a shared word. Only an exact low-word
            // result of -1 inverts the parity bit taken from A3.
            c.V1 = psMem.ReadU32(c.A0 + 1360u);
            if (CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1360u, c.V1); }
            c.V0 = 2148794368u;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psMem.ReadU32(c.V0 - 10012u);
            if (CpuTracking) { PgxpCpu.Lw(2, c.V0 - 10012u, c.V0); }
            {
                long prod = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            if (CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            c.V0 = 4294967295u;
            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.T0 = c.LO;
            if (CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            // S0 is bit 0 of A3, or 1 minus that bit when the product is -1. S0 survives the call
            // below and selects which side the offset is placed on.
            if (c.T0 != c.V0) {
                c.S0 = c.A3 & 1u;
                if (CpuTracking) { PgxpCpu.Andi(16, 7, unchecked((ushort)1), c.S0, c.A3); }
            } else {
                c.S0 = c.A3 & 1u;
                if (CpuTracking) { PgxpCpu.Andi(16, 7, unchecked((ushort)1), c.S0, c.A3); }
                c.V0 = 1u;
                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                prev = c.S0;
                c.S0 = c.V0 - prev;
                if (CpuTracking) { PgxpCpu.Sub(16, 2, 16, c.S0, c.V0, prev); }
            }
            // RA is set to a fixed return address before the direct call, so the callee sees the
            // same link value as on the real CPU.
            c.RA = 2148050688u;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AITune_GetOneWay__Fv(c, m);
            // A non-zero result from AITune_GetOneWay__Fv selects the averaged offset; otherwise
            // one record byte alone is used, chosen by S0.
            if (c.V0 != 0u) {
                // The stored index is scaled by 32 and added to the table base read from
                // 2148794368-9548, so each index addresses one 32-byte record.
                c.V0 = psMem.ReadU32(c.S1);
                if (CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                c.V1 = 2148794368u;
                if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = psMem.ReadU32(c.V1 - 9548u);
                if (CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9548u, c.V1); }
                prev = c.V0;
                c.V0 = prev << 5;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, prev); }
                prev = c.V0;
                c.V0 = prev + c.V1;
                if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                c.A0 = psMem.ReadU8(c.V0 + 30u);
                if (CpuTracking) { PgxpCpu.Invalidate(4); }
                c.A2 = psMem.ReadU8(c.V0 + 29u);
                if (CpuTracking) { PgxpCpu.Invalidate(6); }
                prev = c.A0;
                c.A0 = prev << 15;
                if (CpuTracking) { PgxpCpu.Sll(4, 4, 15, c.A0, prev); }
                // Byte 29 holds two 4-bit weights. The high nibble weights byte 30 and the low
                // nibble weights byte 31, each byte being shifted left by 15 first.
                c.A1 = c.A2 >> 4;
                if (CpuTracking) { PgxpCpu.Srl(5, 6, 4, c.A1, c.A2); }
                {
                    long prod = (long)(int)(c.A0) * (long)(int)(c.A1);
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                }
                if (CpuTracking) { PgxpCpu.Mult(4, 5, c.HI, c.LO, c.A0, c.A1, true); }
                c.V0 = psMem.ReadU8(c.V0 + 31u);
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = c.LO;
                if (CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                prev = c.V0;
                c.V0 = prev << 15;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 15, c.V0, prev); }
                prev = c.A2;
                c.A2 = prev & 15u;
                if (CpuTracking) { PgxpCpu.Andi(6, 6, unchecked((ushort)15), c.A2, prev); }
                {
                    long prod = (long)(int)(c.V0) * (long)(int)(c.A2);
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                }
                if (CpuTracking) { PgxpCpu.Mult(2, 6, c.HI, c.LO, c.V0, c.A2, true); }
                prev = c.A1;
                c.A1 = prev + c.A2;
                if (CpuTracking) { PgxpCpu.Add(5, 5, 6, c.A1, prev, c.A2); }
                c.V1 = c.LO;
                if (CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                // V0 is the weighted sum and V1 is half that sum minus the byte-30 term. Example:
                // byte30=4, byte31=2, byte29=0x21 gives terms 262144 and 65536, sum 327680, and
                // V1=-98304.
                c.V0 = c.A0 + c.V1;
                if (CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, c.A0, c.V1); }
                c.V1 = c.V0 >> 1;
                if (CpuTracking) { PgxpCpu.Srl(3, 2, 1, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = prev - c.A0;
                if (CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, prev, c.A0); }
                // Signed division with MIPS semantics. When the nibble sum is zero, LO is not
                // written and Bios.Break runs. The MIN/-1 case is given a fixed result instead of
                // letting C# throw.
                if (c.A1 != 0u) {
                    if (c.V0 == 2147483648u && c.A1 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                    }
                }
                if (CpuTracking) { PgxpCpu.Div(2, 5, c.HI, c.LO, c.V0, c.A1, true); }
                if (c.A1 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = 4294967295u;
                if (CpuTracking) { PgxpCpu.Const(1, c.At); }
                // The overflow break is raised only when the divisor is -1 and the dividend is
                // 0x80000000, matching the checks emitted around a MIPS div.
                if (c.A1 != c.At) {
                    c.At = 2147483648u;
                    if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
                } else {
                    c.At = 2147483648u;
                    if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A0 = c.LO;
                if (CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                // Continuing the example, the quotient 327680/3 is 109226. S0 set gives
                // -98304+109226 = 10922; S0 clear gives -98304-109226 = -207530. The first
                // assignment in the else branch is replaced by the subtraction.
                if (c.S0 != 0u) {
                    c.V0 = c.V1 + c.A0;
                    if (CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, c.V1, c.A0); }
                } else {
                    c.V0 = c.V1 + c.A0;
                    if (CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, c.V1, c.A0); }
                    c.V0 = c.V1 - c.A0;
                    if (CpuTracking) { PgxpCpu.Sub(2, 3, 4, c.V0, c.V1, c.A0); }
                }
            } else if (c.S0 != 0u) {
                c.V0 = psMem.ReadU32(c.S1);
                if (CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                c.V1 = 2148794368u;
                if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = psMem.ReadU32(c.V1 - 9548u);
                if (CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9548u, c.V1); }
                prev = c.V0;
                c.V0 = prev << 5;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, prev); }
                prev = c.V0;
                c.V0 = prev + c.V1;
                if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                // On this side, byte 31 of the record shifted left by 14 gives a non-negative
                // offset, which is half of byte31<<15.
                c.V0 = psMem.ReadU8(c.V0 + 31u);
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.V0;
                c.V0 = prev << 14;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 14, c.V0, prev); }
            } else {
                c.V0 = psMem.ReadU32(c.S1);
                if (CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                c.V1 = 2148794368u;
                if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = psMem.ReadU32(c.V1 - 9548u);
                if (CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9548u, c.V1); }
                prev = c.V0;
                c.V0 = prev << 5;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, prev); }
                prev = c.V0;
                c.V0 = prev + c.V1;
                if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                c.V0 = psMem.ReadU8(c.V0 + 30u);
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.V0;
                c.V0 = prev << 15;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 15, c.V0, prev); }
                prev = c.V0;
                // The value is negated, then the sign bit is added before the arithmetic shift so
                // the halving rounds toward zero. For example, byte 30 = 3 gives -98304, then
                // -98303, then -49152, which equals -(3<<14).
                c.V0 = 0u - prev;
                if (CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev); }
                c.V1 = c.V0 >> 31;
                if (CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, c.V0); }
                prev = c.V0;
                c.V0 = prev + c.V1;
                if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0;
                c.V0 = (uint)((int)prev >> 1);
                if (CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, prev); }
            }
            // The three-word output is filled as the computed offset, the constant 32768 at +4,
            // and zero at +8.
            psMem.WriteU32(c.S2, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
            c.V0 = 32768u;
            if (CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)32768), c.V0, 0u); }
            psMem.WriteU32(c.S2 + 4u, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4u, c.V0); }
            psMem.WriteU32(c.S2 + 8u, 0u);
            if (CpuTracking) { PgxpCpu.Sw(0, c.S2 + 8u, 0u); }
            // Saved registers are reloaded from the same offsets used on entry and the 32-byte
            // frame is released, leaving SP as it was at the call.
            c.RA = psMem.ReadU32(c.SP + 28u);
            if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
            c.S2 = psMem.ReadU32(c.SP + 24u);
            if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = psMem.ReadU32(c.SP + 20u);
            if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = psMem.ReadU32(c.SP + 16u);
            if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            prev = c.SP;
            c.SP = prev + 32u;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prev); }
        }
    }
}
