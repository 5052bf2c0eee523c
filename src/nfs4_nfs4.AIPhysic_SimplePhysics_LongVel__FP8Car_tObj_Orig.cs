/*
 * Updates the word at offset 1380 of the structure whose address arrives in A0, stepping a MIPS
 * register file (CpuContext c) and memory one operation at a time, and mirroring each step to
 * PgxpCpu when Pgxp.CpuTracking is on. It first calls AIPhysic_CalcAcceleration and
 * AIPhysic_CalcDeceleration for that structure and keeps both results. It then picks one of four
 * paths from whether the word at +1364 is -1 and from how +1380 compares with the bound at +1372.
 * Each path adds or subtracts one result, scaled by the word at GP+72 with both factors divided by
 * 256 first, and may then clamp the sum against +1372. Along the way it updates a saturating byte
 * counter at +1088, a flag byte at +1085, and the word at +1044. S0, S1 and RA are saved in a
 * 32-byte stack frame and restored, so callers see them unchanged.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the structure address in A0. All results are written into memory at offsets from
        /// that address, and S0, S1, RA and SP hold their entry values again on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_SimplePhysics_LongVel__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
// mem is used for this method's own loads and stores, while the untyped m is passed on to the two
// callees.
var mem = (PSMemory)m;

// Opens a 32-byte frame. The old SP is kept only so the Pgxp mirror can record the addition.
uint _69c54 = c.SP;
c.SP = c.SP - 32u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, _69c54);

// S0 is callee-saved, so its entry value is stored at SP+16 before it is reused for the structure
// address.
mem.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
}

// S0 keeps the structure address for the whole method, because A0 is reused as a scratch register
// and is passed to each callee.
c.S0 = c.A0;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Move(16, 4, c.S0);
}

// RA must be saved because it is overwritten with a fixed return value before each of the two
// calls.
mem.WriteU32(c.SP + 24u, c.RA);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Sw(31, c.SP + 24u, c.RA);
}

mem.WriteU32(c.SP + 20u, c.S1);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Sw(17, c.SP + 20u, c.S1);
}

// The second argument to CalcAcceleration is the current word at +1380.
c.A1 = mem.ReadU32(c.S0 + 1380u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(5, c.S0 + 1380u, c.A1);
}

// RA is set to a fixed constant before each call. The caller's RA comes back from SP+24 in the
// epilogue.
c.RA = 2147920572u;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Const(31, c.RA);
}

// A0 still equals S0 here, so the callee sees the same structure address.
AIPhysic_CalcAcceleration__FP8Car_tObji(c, m);
c.A0 = c.S0;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Move(4, 16, c.A0);
}

// The acceleration result moves to S1 because the next call returns in V0. S1 is read only on the
// two paths that start at 469 and 943.
c.S1 = c.V0;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Move(17, 2, c.S1);
}

c.RA = 2147920584u;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Const(31, c.RA);
}

// After this call V0 holds the deceleration result, which both arms below copy into A1 for use on
// the non-clamped-bound paths.
AIPhysic_CalcDeceleration__FP8Car_tObj(c, m);
c.V1 = mem.ReadU32(c.S0 + 632u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(3, c.S0 + 632u, c.V1);
}

// When the word at +632 is nonzero, the bound at +1372 is also zeroed. That changes the quartering
// step and every later comparison against +1372.
if (c.V1 == 0u)
{
    c.A1 = c.V0;
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Move(5, 2, c.A1);
    }
}
else
{
    c.A1 = c.V0;
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Move(5, 2, c.A1);
    }

    mem.WriteU32(c.S0 + 1372u, 0u);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(0, c.S0 + 1372u, 0u);
    }
}

// V0 gets a fixed upper address, and the next load reads the global word 3224 bytes below it.
c.V0 = 2148663296u;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lui(2, c.V0);
}

c.V0 = mem.ReadU32(c.V0 - 3224u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
}

c.V1 = mem.ReadU32(c.S0 + 1864u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(3, c.S0 + 1864u, c.V1);
}

// Signed test of that global word against the word at +1864. When it is smaller, the bound at
// +1372 is quartered.
uint __v0_val = c.V0, __v1_val = c.V1;
c.V0 = ((int)__v0_val < (int)__v1_val) ? 1u : 0u;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Slt(2, 2, 3, c.V0, __v0_val, __v1_val);
}

if (c.V0 != 0u)
{
    c.V0 = mem.ReadU32(c.S0 + 1372u);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(2, c.S0 + 1372u, c.V0);
    }

    // Biasing a negative value by 3 makes the arithmetic shift truncate toward zero. For -5, -5+3
    // = -2, and -2 >> 2 = -1, matching -5/4. Without the bias the result would be -2.
    if ((int)c.V0 < 0)
    {
        uint __iv_0 = c.V0;
        c.V0 = c.V0 + 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)(3)), c.V0, __iv_0);
        }
    }

    uint __sr_x = c.V0;
    c.V0 = (uint)((int)c.V0 >> 2);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sra(2, 2, 2, c.V0, __sr_x);
    }

    // The quartered bound replaces the old one and is what every later read of +1372 sees.
    mem.WriteU32(c.S0 + 1372u, c.V0);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(2, c.S0 + 1372u, c.V0);
    }
}

// A0 keeps the word at +1364. It is compared with -1 to choose between the two halves, and later
// with +1360.
c.A0 = mem.ReadU32(c.S0 + 1364u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(4, c.S0 + 1364u, c.A0);
}

c.V0 = 4294967295u;
if (Pgxp.CpuTracking)
{
    PgxpCpu.Const(2, c.V0);
}

// Every path assigns storeSpeed. When it is true, the block at 1133 writes V1 to +1380.
bool storeSpeed;
if (c.A0 == c.V0)
{
    c.V0 = mem.ReadU32(c.S0 + 1372u);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(2, c.S0 + 1372u, c.V0);
    }

    c.V1 = mem.ReadU32(c.S0 + 1380u);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(3, c.S0 + 1380u, c.V1);
    }

    // Signed test: is the word at +1380 below the bound at +1372?
    uint sltA_a = c.V1, sltA_b = c.V0;
    c.V0 = ((int)sltA_a < (int)sltA_b) ? 1u : 0u;
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Slt(2, 3, 2, c.V0, sltA_a, sltA_b);
    }

    // Ends up true only when +1380 is at or above +1372 and +1360 equals +1364 (which is -1 in
    // this half). Otherwise the deceleration path below runs.
    bool limitReachedA = false;
    if (c.V0 == 0u)
    {
        c.V0 = mem.ReadU32(c.S0 + 1360u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 1360u, c.V0);
        }

        limitReachedA = c.V0 == c.A0;
    }

    if (!limitReachedA)
    {
        // The counter step is the byte at +1088 plus four times the word at GP+80.
        c.V0 = mem.ReadU32(c.GP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 80u, c.V0);
        }

        c.V1 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }

        uint sllA = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, sllA);
        }

        uint addA_a = c.V1, addA_b = c.V0;
        c.V1 = addA_a + addA_b;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, addA_a, addA_b);
        }

        uint sltiA = c.V1;
        // Signed clamp at 255. For example, 250 + 4*2 = 258 stores 255. Any sum below 255,
        // including a negative one, is stored as its low byte.
        c.V0 = ((int)c.V1 < 255) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 3, unchecked((short)(255)), c.V0, sltiA);
        }

        if (c.V0 == 0u)
        {
            // Both arms store the deceleration result at +1044 before writing the counter.
            mem.WriteU32(c.S0 + 1044u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1044u, c.A1);
            }

            c.V0 = 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, c.V0);
            }
        }
        else
        {
            mem.WriteU32(c.S0 + 1044u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1044u, c.A1);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, c.V1);
            }
        }

        // The counter is read back after the store. A value of 4 or more sets the flag at +1085 to
        // 1, and a smaller value leaves the flag unchanged.
        c.V0 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        uint __val_v0 = c.V0;
        c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, unchecked((ushort)(4)), c.V0, __val_v0);
        }

        if (c.V0 != 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU8(c.S0 + 1085u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1085u, c.V0);
            }
        }

        // Signed division of the deceleration result by 256, truncating toward zero. For -300,
        // -300+255 = -45, and -45 >> 8 = -1. Without the bias the result would be -2.
        if ((int)c.A1 >= 0)
        {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 5, c.V1);
            }
        }
        else
        {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 5, c.V1);
            }

            uint __in_0 = c.A1;
            c.V1 = c.A1 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 5, unchecked((short)(255)), c.V1, __in_0);
            }
        }

        c.V0 = mem.ReadU32(c.GP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 72u, c.V0);
        }

        // The word at GP+72 is divided by 256 the same way. The shift of V1 happens in both arms,
        // and only the bias for V0 differs.
        if ((int)c.V0 >= 0)
        {
            uint sraA_0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, sraA_0);
            }
        }
        else
        {
            uint sraA_1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, sraA_1);
            }

            uint addiA = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, addiA);
            }
        }

        uint sraA_2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 8, c.V0, sraA_2);
        }

        // Full signed 64-bit product into HI:LO, but only LO is used, so the increment wraps to 32
        // bits. For example, 512 and 1024 give 2*4 = 8.
        uint __mult_a = c.V1, __mult_b = c.V0;
        var __mult_p = (long)(int)__mult_a * (long)(int)__mult_b;
        c.LO = (uint)__mult_p;
        c.HI = (uint)(__mult_p >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(3, 2, c.HI, c.LO, __mult_a, __mult_b, true);
        }

        c.V0 = mem.ReadU32(c.S0 + 1380u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 1380u, c.V0);
        }

        // +1364 and +1360 are reloaded because A0 and V1 were reused as scratch registers.
        c.A0 = mem.ReadU32(c.S0 + 1364u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 1364u, c.A0);
        }

        c.V1 = mem.ReadU32(c.S0 + 1360u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 1360u, c.V1);
        }

        c.A2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }

        // The new value is the word at +1380 plus the scaled deceleration. Both arms store it to
        // +1380 right away.
        uint __adu_val = c.V0, __bdu_val = c.A2;
        c.A1 = __adu_val + __bdu_val;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(5, 2, 6, c.A1, __adu_val, __bdu_val);
        }

        // When +1364 and +1360 differ, the unclamped sum stays in +1380.
        if (c.A0 != c.V1)
        {
            mem.WriteU32(c.S0 + 1380u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1380u, c.A1);
            }

            storeSpeed = false;
        }
        else
        {
            mem.WriteU32(c.S0 + 1380u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1380u, c.A1);
            }

            // Upper clamp: V1 ends as the smaller of +1372 and the sum. With a bound of 100 and a
            // sum of 120, V1 stays 100 and the block at 1133 writes 100.
            c.V0 = mem.ReadU32(c.S0 + 1372u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 1372u, c.V0);
            }

            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }

            uint sltA2_a = c.V1, sltA2_b = c.A1;
            c.V0 = ((int)sltA2_a < (int)sltA2_b) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 5, c.V0, sltA2_a, sltA2_b);
            }

            if (c.V0 == 0u)
            {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 5, c.V1);
                }
            }

            storeSpeed = true;
        }
    }
    else
    {
        // This path uses the acceleration result kept in S1, divided by 256 toward zero with the
        // same +255 bias used for negatives.
        if ((int)c.S1 >= 0)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
        }
        else
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }

            uint addiL1_0 = c.S1;
            c.A0 = c.S1 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 17, unchecked((short)(255)), c.A0, addiL1_0);
            }
        }

        c.V0 = mem.ReadU32(c.GP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 72u, c.V0);
        }

        if ((int)c.V0 >= 0)
        {
            uint sraL1_0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 8, c.A0, sraL1_0);
            }
        }
        else
        {
            uint sraL1_1 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 8, c.A0, sraL1_1);
            }

            uint addiL1_1 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, addiL1_1);
            }
        }

        uint sraL1_2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 8, c.V0, sraL1_2);
        }

        uint multL1_a = c.A0, multL1_b = c.V0;
        var multL1_p = (long)(int)multL1_a * (long)(int)multL1_b;
        c.LO = (uint)multL1_p;
        c.HI = (uint)(multL1_p >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(4, 2, c.HI, c.LO, multL1_a, multL1_b, true);
        }

        // The counter byte is compared with the word at GP+80. V1 still holds the +1380 value
        // loaded at 184.
        c.A0 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }

        c.V0 = mem.ReadU32(c.GP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 80u, c.V0);
        }

        uint sltL1_a = c.V0, sltL1_b = c.A0;
        c.V0 = ((int)sltL1_a < (int)sltL1_b) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 4, c.V0, sltL1_a, sltL1_b);
        }

        c.A2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }

        // The new value is the word at +1380 minus the scaled acceleration, stored in both arms
        // below.
        uint subL1_a = c.V1, subL1_b = c.A2;
        c.V1 = subL1_a - subL1_b;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 6, c.V1, subL1_a, subL1_b);
        }

        // If the word at GP+80 is not below the counter, the counter is cleared. Otherwise the
        // byte at GP+80 is subtracted, so a counter of 10 with 3 there becomes 7.
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.S0 + 1380u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 1380u, c.V1);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, 0u);
            }
        }
        else
        {
            mem.WriteU32(c.S0 + 1380u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 1380u, c.V1);
            }

            c.V0 = mem.ReadU8(c.GP + 80u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            uint subL1_c = c.A0, subL1_d = c.V0;
            c.V0 = subL1_c - subL1_d;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 4, 2, c.V0, subL1_c, subL1_d);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, c.V0);
            }
        }

        c.V0 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        // Once the counter reaches 0, the flag at +1085 is cleared, undoing the set done on the
        // counting paths.
        if (c.V0 == 0u)
        {
            mem.WriteU8(c.S0 + 1085u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1085u, 0u);
            }
        }

        c.V0 = mem.ReadU32(c.S0 + 1380u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 1380u, c.V0);
        }

        c.V1 = mem.ReadU32(c.S0 + 1372u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 1372u, c.V1);
        }

        // This path stores the acceleration result at +1044, where the other path stores the
        // deceleration result.
        mem.WriteU32(c.S0 + 1044u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.S0 + 1044u, c.S1);
        }

        // Lower clamp: when the new value is below +1372, V1, which holds +1372, is written by the
        // block at 1133. A value of 80 with a bound of 100 becomes 100.
        uint sltL1_c = c.V0, sltL1_d = c.V1;
        c.V0 = ((int)sltL1_c < (int)sltL1_d) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 3, c.V0, sltL1_c, sltL1_d);
        }

        storeSpeed = c.V0 != 0u;
    }
}
else
{
    // This half runs when +1364 is not -1, and its test is reversed: the second path needs +1380
    // at or below +1372.
    c.V0 = mem.ReadU32(c.S0 + 1372u);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(2, c.S0 + 1372u, c.V0);
    }

    c.V1 = mem.ReadU32(c.S0 + 1380u);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(3, c.S0 + 1380u, c.V1);
    }

    uint sltB_a = c.V0, sltB_b = c.V1;
    c.V0 = ((int)sltB_a < (int)sltB_b) ? 1u : 0u;
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Slt(2, 2, 3, c.V0, sltB_a, sltB_b);
    }

    bool limitReachedB = false;
    if (c.V0 == 0u)
    {
        c.V0 = mem.ReadU32(c.S0 + 1360u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 1360u, c.V0);
        }

        // True only when +1380 does not exceed +1372 and +1360 equals +1364. Otherwise the
        // deceleration path runs.
        limitReachedB = c.A0 == c.V0;
    }

    if (!limitReachedB)
    {
        c.V0 = mem.ReadU32(c.GP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 80u, c.V0);
        }

        // Same counter step as at 211: the byte at +1088 plus four times the word at GP+80.
        c.V1 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }

        uint sllB = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, sllB);
        }

        uint addB_a = c.V1, addB_b = c.V0;
        c.V1 = addB_a + addB_b;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, addB_a, addB_b);
        }

        uint sltiB = c.V1;
        // Same signed clamp at 255 as at 238.
        c.V0 = ((int)c.V1 < 255) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 3, unchecked((short)(255)), c.V0, sltiB);
        }

        if (c.V0 == 0u)
        {
            mem.WriteU32(c.S0 + 1044u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1044u, c.A1);
            }

            c.V0 = 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, c.V0);
            }
        }
        else
        {
            mem.WriteU32(c.S0 + 1044u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1044u, c.A1);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, c.V1);
            }
        }

        // A counter of 4 or more sets the flag at +1085. Both arms leave V0 equal to the
        // deceleration result for the division below.
        c.V0 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        uint sltiuB = c.V0;
        c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, unchecked((ushort)(4)), c.V0, sltiuB);
        }

        if (c.V0 != 0u)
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

            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU8(c.S0 + 1085u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1085u, c.V0);
            }

            c.V0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 5, c.V0);
            }
        }

        // Rounds toward zero before dividing by 256. The quotient goes to A0 and the GP+72
        // quotient goes to V0.
        if ((int)c.V0 < 0)
        {
            uint addiB_0 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, addiB_0);
            }
        }

        c.V1 = mem.ReadU32(c.GP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.GP + 72u, c.V1);
        }

        if ((int)c.V1 >= 0)
        {
            uint sraB_0 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 2, 8, c.A0, sraB_0);
            }
        }
        else
        {
            uint sraB_1 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 2, 8, c.A0, sraB_1);
            }

            uint addiB_1 = c.V1;
            c.V1 = c.V1 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)(255)), c.V1, addiB_1);
            }
        }

        uint sraB_2 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 3, 8, c.V0, sraB_2);
        }

        // Only the low 32 bits of the product are used, as at 378.
        uint multB_a = c.A0, multB_b = c.V0;
        var multB_p = (long)(int)multB_a * (long)(int)multB_b;
        c.LO = (uint)multB_p;
        c.HI = (uint)(multB_p >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(4, 2, c.HI, c.LO, multB_a, multB_b, true);
        }

        c.V0 = mem.ReadU32(c.S0 + 1380u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 1380u, c.V0);
        }

        c.A0 = mem.ReadU32(c.S0 + 1364u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 1364u, c.A0);
        }

        c.V1 = mem.ReadU32(c.S0 + 1360u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 1360u, c.V1);
        }

        c.A2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }

        // In this half the scaled deceleration is subtracted, the reverse of the sign used at 411.
        uint __subu_val = c.V0, __subu_v2 = c.A2;
        c.A1 = __subu_val - __subu_v2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(5, 2, 6, c.A1, __subu_val, __subu_v2);
        }

        // When +1364 and +1360 differ, the unclamped difference stays in +1380.
        if (c.A0 != c.V1)
        {
            mem.WriteU32(c.S0 + 1380u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1380u, c.A1);
            }

            storeSpeed = false;
        }
        else
        {
            mem.WriteU32(c.S0 + 1380u, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S0 + 1380u, c.A1);
            }

            c.V1 = mem.ReadU32(c.S0 + 1372u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 1372u, c.V1);
            }

            // Lower clamp: V1 becomes the larger of +1372 and the difference. With a bound of 100
            // and a difference of 80, V1 stays 100.
            uint sltB2_a = c.V1, sltB2_b = c.A1;
            c.V0 = ((int)sltB2_a < (int)sltB2_b) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 5, c.V0, sltB2_a, sltB2_b);
            }

            if (c.V0 != 0u)
            {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 5, c.V1);
                }
            }

            storeSpeed = true;
        }
    }
    else
    {
        // In this half the scaled acceleration is added, the reverse of the sign used at 566.
        if ((int)c.S1 >= 0)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
        }
        else
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }

            uint addiL4_0 = c.S1;
            c.A0 = c.S1 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 17, unchecked((short)(255)), c.A0, addiL4_0);
            }
        }

        c.V0 = mem.ReadU32(c.GP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 72u, c.V0);
        }

        if ((int)c.V0 >= 0)
        {
            uint sraL4_0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 8, c.A0, sraL4_0);
            }
        }
        else
        {
            uint sraL4_1 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 8, c.A0, sraL4_1);
            }

            uint addiL4_1 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, addiL4_1);
            }
        }

        uint sraL4_2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 8, c.V0, sraL4_2);
        }

        uint multL4_a = c.A0, multL4_b = c.V0;
        var multL4_p = (long)(int)multL4_a * (long)(int)multL4_b;
        c.LO = (uint)multL4_p;
        c.HI = (uint)(multL4_p >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(4, 2, c.HI, c.LO, multL4_a, multL4_b, true);
        }

        c.A0 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }

        c.V0 = mem.ReadU32(c.GP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 80u, c.V0);
        }

        // The counter is tested against the word at GP+80, as at 553.
        uint sltL4_a = c.V0, sltL4_b = c.A0;
        c.V0 = ((int)sltL4_a < (int)sltL4_b) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 4, c.V0, sltL4_a, sltL4_b);
        }

        c.A2 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }

        // V1 still holds the +1380 value loaded at 666, so this gives the sum.
        uint addL4_a = c.V1, addL4_b = c.A2;
        c.V1 = addL4_a + addL4_b;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 6, c.V1, addL4_a, addL4_b);
        }

        // Same counter decrement or clear as at 573.
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.S0 + 1380u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 1380u, c.V1);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, 0u);
            }
        }
        else
        {
            mem.WriteU32(c.S0 + 1380u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 1380u, c.V1);
            }

            c.V0 = mem.ReadU8(c.GP + 80u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            uint subL4_a = c.A0, subL4_b = c.V0;
            c.V0 = subL4_a - subL4_b;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 4, 2, c.V0, subL4_a, subL4_b);
            }

            mem.WriteU8(c.S0 + 1088u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1088u, c.V0);
            }
        }

        c.V0 = mem.ReadU8(c.S0 + 1088u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        // Clears the flag at +1085 when the counter is 0, as at 621.
        if (c.V0 == 0u)
        {
            mem.WriteU8(c.S0 + 1085u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1085u, 0u);
            }
        }

        c.V0 = mem.ReadU32(c.S0 + 1380u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 1380u, c.V0);
        }

        c.V1 = mem.ReadU32(c.S0 + 1372u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 1372u, c.V1);
        }

        // Stores the acceleration result at +1044, as at 642.
        mem.WriteU32(c.S0 + 1044u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.S0 + 1044u, c.S1);
        }

        // Upper clamp: when +1372 is below the new value, V1 (the bound) is written by the block
        // at 1133.
        uint sltL4_c = c.V1, sltL4_d = c.V0;
        c.V0 = ((int)sltL4_c < (int)sltL4_d) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 3, 2, c.V0, sltL4_c, sltL4_d);
        }

        storeSpeed = c.V0 != 0u;
    }
}

// Every path has already written its unclamped value to +1380. This store replaces it with V1, the
// clamped result, only when a clamp applied.
if (storeSpeed)
{
    mem.WriteU32(c.S0 + 1380u, c.V1);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(3, c.S0 + 1380u, c.V1);
    }
}

// The epilogue restores RA, S1 and S0 from the same frame offsets the prologue used.
c.RA = mem.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(31, c.SP + 24u, c.RA);
}

c.S1 = mem.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(17, c.SP + 20u, c.S1);
}

c.S0 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking)
{
    PgxpCpu.Lw(16, c.SP + 16u, c.S0);
}

// Releases the 32-byte frame so SP matches its entry value.
uint _69e74 = c.SP;
c.SP = c.SP + 32u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, _69e74);

        }
    }
}
