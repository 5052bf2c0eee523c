/*
 * Chooses a lateral position for a car object and stores it at offsets 1368 and 1816. The word at
 * offset 1364 is compared with a global word to pick one of two mirrored branches. Each branch
 * advances a 16-bit state kept in globals and uses the signed halfword at offset 8 to index a
 * table of 32-byte entries. It then turns bytes of that entry into a whole-number multiple of a
 * width, minus or plus half that width. The result is offset by the word at 1388.
 * PlaceCarAtLocation fills offsets 8 and 1364, which this code reads, and
 * SetInitialSlicePositionOrientationEtc later reads 1368.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(234)]
        public static void AILife_RCPickDesiredLatPosition__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // A hook in slot 234 runs instead of the body when one is present.
            var slot = __HookSlots[234]; if (slot != null) { slot(c, m); return; }
            AILife_RCPickDesiredLatPosition__FP8Car_tObj_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AILife_RCPickDesiredLatPosition__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            // Offset 1364 holds the A3 value that PlaceCarAtLocation stored, and it decides the
            // branch taken below.
            c.V1 = mem.ReadU32(c.A2 + 1364);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 1364, c.V1);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at base-10012 is the value that offset 1364 is compared with; base is the
            // constant loaded just above.
            c.V0 = mem.ReadU32(c.V0 - 10012);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10012, c.V0);
            // This is read as a signed 16-bit index into the 32-byte table entries used in both
            // branches.
            c.A0 = (uint)(short)mem.ReadU16(c.A2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 8, c.A0);
            uint scaleA, scaleB; long scaleProduct;
            uint laneIndex, laneOffset, laneTable, seed, seedShift, rangeSource, laneNibble, rangeA, rangeB; long rangeProduct;
            uint laneWidth, rangeValue, rangeIncrement, offsetA, offsetB; long offsetProduct;
            uint halfWidthSource, offsetValue, halfWidth, altScaleA, altScaleB; long altScaleProduct;
            uint altLaneIndex, altLaneOffset, altLaneTable, altSeed, altSeedShift, altRangeSource, altLaneNibble, altRangeA, altRangeB; long altRangeProduct;
            uint altLaneWidth, altRangeValue, altRangeIncrement, zero, altLaneWidthSource, altOffsetA, altOffsetB; long altOffsetProduct;
            uint altHalfWidthSource, altOffsetValue, altHalfWidth;
            // Equal values take the branch that uses entry byte 31, the low nibble of byte 29 and
            // a positive offset. Any other value takes the mirrored branch.
            if (c.V1 == c.V0)
            {
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212, c.V0);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 7204);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204, c.V1);
                scaleA = c.V0; scaleB = c.V1;
                // Multiplies the state word at base-7212 by the factor at base-7204. Only the low
                // 32 bits in LO are used afterwards.
                scaleProduct = (long)((int)scaleA) * ((int)scaleB);
                c.LO = (uint)scaleProduct; c.HI = (uint)(scaleProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, scaleA, scaleB, signed: true);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The global at base-9548 is the base address of the table.
                c.V1 = mem.ReadU32(c.V1 - 9548);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
                laneIndex = c.A0;
                // Entries are 32 bytes long, so index 3 gives table + 96.
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, laneIndex);
                laneOffset = c.A0; laneTable = c.V1;
                c.A0 = laneOffset + laneTable;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, laneOffset, laneTable);
                // Byte 31 of the entry is the width byte used further down.
                c.A1 = mem.ReadU8(c.A0 + 31);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                seed = c.V0;
                // The new state is the product's low 16 bits, written back to base-7212 for the
                // next call. The full product goes to base-7208.
                c.V1 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, seed);
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7208, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7208, c.V0);
                seedShift = c.V0;
                // Bits 8 to 23 of the product, a value f in 0..65535, serve as the fraction that
                // scales the count below.
                c.V0 = c.V0 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, seedShift);
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7212, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7212, c.V1);
                c.V1 = mem.ReadU8(c.A0 + 29);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                rangeSource = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, rangeSource);
                laneNibble = c.V1;
                // The low nibble of byte 29 gives the count n, in 0..15.
                c.V1 = c.V1 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)15, c.V1, laneNibble);
                rangeA = c.V1; rangeB = c.V0;
                // Both factors are small (n is at most 15 and f is below 65536), so the product
                // fits in LO and HI stays zero.
                rangeProduct = (long)((int)rangeA) * ((int)rangeB);
                c.LO = (uint)rangeProduct; c.HI = (uint)(rangeProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, rangeA, rangeB, signed: true);
                laneWidth = c.A1;
                // The width byte shifted left by 15 gives w = byte * 32768, so byte 2 gives w =
                // 65536.
                c.A1 = c.A1 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 15, c.A1, laneWidth);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                rangeValue = c.V0;
                // n times f, shifted right by 16, is floor(n*f/65536), which lies in 0..n-1 when n
                // > 0. Adding 1 gives a multiplier k from 1 to n, and k is 1 when n is 0. For
                // example, n = 4 and f = 40000 give 160000 >> 16 = 2, so k = 3.
                c.V0 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, rangeValue);
                rangeIncrement = c.V0;
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, rangeIncrement);
                offsetA = c.A1; offsetB = c.V1;
                // k*w is formed as a signed 32-bit product, and only LO is read.
                offsetProduct = (long)((int)offsetA) * ((int)offsetB);
                c.LO = (uint)offsetProduct; c.HI = (uint)(offsetProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 3, c.HI, c.LO, offsetA, offsetB, signed: true);
                halfWidthSource = c.A1;
                c.V0 = c.A1 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 1, c.V0, halfWidthSource);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                offsetValue = c.V1; halfWidth = c.V0;
                // The result is k*w - w/2. With w = 65536 and k = 3 this is 196608 - 32768 =
                // 163840; with k = 1 it is w/2.
                c.V0 = offsetValue - halfWidth;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, offsetValue, halfWidth);
            }
            else
            {
                // This branch performs the same state update and k computation as above. The
                // differences are that the width comes from byte 30, n comes from the high nibble
                // of byte 29, and the offset is negated.
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212, c.V0);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 7204);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204, c.V1);
                altScaleA = c.V0; altScaleB = c.V1;
                altScaleProduct = (long)((int)altScaleA) * ((int)altScaleB);
                c.LO = (uint)altScaleProduct; c.HI = (uint)(altScaleProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, altScaleA, altScaleB, signed: true);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 9548);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
                altLaneIndex = c.A0;
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, altLaneIndex);
                altLaneOffset = c.A0; altLaneTable = c.V1;
                c.A0 = altLaneOffset + altLaneTable;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, altLaneOffset, altLaneTable);
                c.A1 = mem.ReadU8(c.A0 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                altSeed = c.V0;
                c.V1 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, altSeed);
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7208, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7208, c.V0);
                altSeedShift = c.V0;
                c.V0 = c.V0 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, altSeedShift);
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7212, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7212, c.V1);
                c.V1 = mem.ReadU8(c.A0 + 29);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                altRangeSource = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, altRangeSource);
                altLaneNibble = c.V1;
                // Shifting right by 4 keeps the high nibble, so n is again in 0..15.
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, altLaneNibble);
                altRangeA = c.V1; altRangeB = c.V0;
                altRangeProduct = (long)((int)altRangeA) * ((int)altRangeB);
                c.LO = (uint)altRangeProduct; c.HI = (uint)(altRangeProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, altRangeA, altRangeB, signed: true);
                altLaneWidth = c.A1;
                c.A1 = c.A1 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 15, c.A1, altLaneWidth);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                altRangeValue = c.V0;
                c.V0 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, altRangeValue);
                altRangeIncrement = c.V0;
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, altRangeIncrement);
                zero = 0; altLaneWidthSource = c.A1;
                // w is negated before multiplying, so the product is -(k*w).
                c.V0 = zero - altLaneWidthSource;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, zero, altLaneWidthSource);
                altOffsetA = c.V0; altOffsetB = c.V1;
                altOffsetProduct = (long)((int)altOffsetA) * ((int)altOffsetB);
                c.LO = (uint)altOffsetProduct; c.HI = (uint)(altOffsetProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, altOffsetA, altOffsetB, signed: true);
                altHalfWidthSource = c.A1;
                c.V0 = c.A1 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 1, c.V0, altHalfWidthSource);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                altOffsetValue = c.V1; altHalfWidth = c.V0;
                // The result is -(k*w) + w/2, the mirror of the other branch. With w = 65536 and k
                // = 3 it is -196608 + 32768 = -163840.
                c.V0 = altOffsetValue + altHalfWidth;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, altOffsetValue, altHalfWidth);
            }
            // The value from either branch replaces the 1368 word that PlaceCarAtLocation set from
            // A2.
            mem.WriteU32(c.A2 + 1368, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 1368, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 1368);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1368, c.V0);
            // The word at 1388 is added to the branch result. For example, 163840 plus a 1388
            // value of 10000 gives 173840.
            c.V1 = mem.ReadU32(c.A2 + 1388);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 1388, c.V1);
            uint latPosition = c.V0, latBias = c.V1;
            c.V0 = latPosition + latBias;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, latPosition, latBias);
            mem.WriteU32(c.A2 + 1368, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 1368, c.V0);
            // The final sum is kept at both 1368 and 1816.
            mem.WriteU32(c.A2 + 1816, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 1816, c.V0);
        }
    }
}
