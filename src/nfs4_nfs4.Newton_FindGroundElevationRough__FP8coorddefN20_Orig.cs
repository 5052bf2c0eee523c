/*
 * Computes a signed 32-bit value from three word structures in emulated memory, whose addresses
 * arrive in A0, A1 and A2, and returns it in V0. It scales the x and z differences between the A0
 * and A2 structures by the A1 x and z words to form a term in T0. It then runs two passes that
 * each turn a cheap magnitude estimate of the A0 point into an index into a table of 16-bit
 * entries, summing the entries into S0. T0 is then passed to fixedmult or rdiv together with the
 * A1 word at offset 4, and the call's V0 is added to S0 and the A2 word at offset 4. A separate
 * method routes calls through hook slot 961, so a registered delegate can replace an original
 * implementation.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Follows the MIPS calling convention on CpuContext. A0, A1 and A2 hold addresses of
        /// structures read as words at offsets 0, 4 and 8, and the result is left in V0. S0, S1 and
        /// RA are restored before returning, so callers see them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_FindGroundElevationRough__FP8coorddefN20_Orig(CpuContext c, IMemory m)
        {
            // All loads and stores go through the PSMemory view of the emulated address space.
            PSMemory b = (PSMemory)(object)m;
            uint s;
            // Opens a 32-byte stack frame. Its slots at 16, 20 and 24 hold S0, S1 and RA until the
            // epilogue.
            c.SP = (c.SP - 32u);
            // Each CpuTracking block repeats the preceding operation for Pgxp's shadow tracking,
            // with register numbers and values. It only runs when tracking is on and does not
            // change the result.
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, c.SP + 32u); }
            // S1 and S0 are saved because they are reused below. RA is saved because the later
            // call to fixedmult or rdiv overwrites it.
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // The third argument pointer moves into S1 so it survives the call. Its word at offset
            // 4 is read after that call returns.
            c.S1 = c.A2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // Loads the A1 x word, which scales the x difference.
            c.A2 = b.ReadU32(c.A1 + 0u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1 + 0u, c.A2); }
            {
                uint _s;
                // S0 starts at zero and collects the two table terms from the loop.
                c.S0 = 0u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                // Adding 255 to a negative value before the arithmetic shift by 8 makes the
                // division by 256 round toward zero. For example, -300 becomes -45 and shifts to
                // -1, while -300 shifted directly gives -2.
                if (!(((int)c.A2 >= 0)))
                {
                    _s = c.A2;
                    c.A2 = (c.A2 + 255u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)255, c.A2, _s); }
                }
            }
            c.V1 = b.ReadU32(c.A0 + 0u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0u, c.V1); }
            c.V0 = b.ReadU32(c.S1 + 0u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0u, c.V0); }
            {
                uint _t0 = c.V1;
                uint _t1 = c.V0;
                // x difference: the A0 x word minus the A2 x word.
                c.V0 = (_t0 - _t1);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, _t0, _t1); }
            }
            {
                uint _s;
                uint _u;
                // Both branches compute V1 as the A1 x word divided by 256. Only the negative
                // branch also biases the difference by 255, so that it too rounds toward zero.
                if (((int)c.V0 >= 0))
                {
                    _s = c.A2;
                    c.V1 = (uint)((int)c.A2 >> 8);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 6, 8, c.V1, _s); }
                }
                if (!(((int)c.V0 >= 0)))
                {
                    _u = c.A2;
                    c.V1 = (uint)((int)c.A2 >> 8);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 6, 8, c.V1, _u); }
                    _s = c.V0;
                    c.V0 = (c.V0 + 255u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, _s); }
                }
            }
            {
                uint _s = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, _s); }
            }
            {
                uint _t2 = c.V1;
                uint _t3 = c.V0;
                // The product of two values each divided by 256 is a 1/65536-scaled product. Only
                // the low 32 bits in LO are used afterwards.
                long _t4 = ((long)(int)_t2) * ((long)(int)_t3);
                c.LO = (uint)_t4;
                c.HI = (uint)(_t4 >> 32);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, _t2, _t3, true); }
            }
            // The same steps repeat for the z words at offset 8.
            c.A2 = b.ReadU32(c.A1 + 8u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1 + 8u, c.A2); }
            c.T2 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
            {
                uint _t0 = 0u;
                uint _t1 = c.T2;
                // T0 starts as the negated x product. The z product is subtracted from it below,
                // giving T0 = -(x term + z term).
                c.T0 = (_t0 - _t1);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(8, 0, 10, c.T0, _t0, _t1); }
                if (!((int)c.A2 >= 0))
                {
                    uint _v = c.A2;
                    c.A2 = (c.A2 + 255u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)255, c.A2, _v); }
                }
            }
            c.V1 = b.ReadU32(c.A0 + 8u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8u, c.V1); }
            c.V0 = b.ReadU32(c.S1 + 8u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8u, c.V0); }
            {
                uint _t0 = c.V1;
                uint _t1 = c.V0;
                c.V0 = (_t0 - _t1);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, _t0, _t1); }
            }
            {
                uint _s;
                if (((int)c.V0 >= 0))
                {
                    _s = c.A2;
                    c.V1 = (uint)((int)c.A2 >> 8);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 6, 8, c.V1, _s); }
                }
                if (!(((int)c.V0 >= 0)))
                {
                    _s = c.A2;
                    c.V1 = (uint)((int)c.A2 >> 8);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 6, 8, c.V1, _s); }
                    _s = c.V0;
                    c.V0 = (c.V0 + 255u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, _s); }
                }
            }
            {
                uint _s = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, _s); }
            }
            {
                uint _t2 = c.V1;
                uint _t3 = c.V0;
                long _t4 = ((long)(int)_t2) * ((long)(int)_t3);
                c.LO = (uint)_t4;
                c.HI = (uint)(_t4 >> 32);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, _t2, _t3, true); }
            }
            c.A3 = 0u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.V0 = 2148597760u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint _s = c.V0;
                // T1 holds the base address of the 16-bit table indexed in the loop. The address
                // is formed from an upper half plus an offset.
                c.T1 = (c.V0 + 21404u);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, (short)21404, c.T1, _s); }
            }
            c.T2 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
            {
                uint _t0 = c.T0;
                uint _t1 = c.T2;
                c.T0 = (_t0 - _t1);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 10, c.T0, _t0, _t1); }
            }
            // The loop body runs exactly twice. A3 counts passes, and the exit test after the
            // increment leaves once A3 reaches 2. Pass 0 uses the path right below, and pass 1
            // jumps to L_80091600.
            while (true)
            {
                // Polls for pending interrupts once per pass.
                Interrupts.Poll(c, m);
                if ((c.A3 != 0u))
                {
                    goto L_80091600;
                }
                c.V0 = b.ReadU32(c.A0 + 0u);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0u, c.V0); }
                c.V1 = b.ReadU32(c.A0 + 8u);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8u, c.V1); }
                {
                    uint _t0;
                    uint _t1;
                    // The first pass takes |x| into A2 and |z>>1| into V1. The z word is halved
                    // before its absolute value is taken.
                    if (((int)c.V0 >= 0))
                    {
                        c.A2 = c.V0;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                        goto L_800915C8;
                    }
                    c.A2 = c.V0;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                    _t0 = 0u;
                    _t1 = c.A2;
                    c.A2 = (_t0 - _t1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 6, c.A2, _t0, _t1); }
                    L_800915C8:
                    _t0 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, _t0); }
                    if (!(((int)c.V1 >= 0)))
                    {
                        _t0 = 0u;
                        _t1 = c.V1;
                        c.V1 = (_t0 - _t1);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, _t0, _t1); }
                    }
                    {
                        _t0 = c.V1;
                        _t1 = c.A2;
                        c.V0 = (uint)(((int)_t0 < (int)_t1) ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 6, c.V0, _t0, _t1); }
                    }
                    // The estimate is the larger value plus a quarter of the smaller. For x=196608
                    // and z=131072, A2=196608 and V1=65536, so the branch to L_8009160C gives
                    // 196608+16384=212992.
                    if ((c.V0 != 0u))
                    {
                        goto L_8009160C;
                    }
                    {
                        uint _s = c.A2;
                        c.V0 = (uint)((int)c.A2 >> 2);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 6, 2, c.V0, _s); }
                        goto L_80091618;
                    }
                }
                L_80091600:
                c.V0 = b.ReadU32(c.A0 + 0u);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0u, c.V0); }
                c.V1 = b.ReadU32(c.A0 + 8u);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8u, c.V1); }
                {
                    uint _s = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, _s); }
                }
                {
                    uint _t0;
                    uint _t1;
                    if (((int)c.V0 >= 0))
                    {
                        c.A2 = c.V0;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                        goto L_8009166C;
                    }
                    c.A2 = c.V0;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                    _t0 = 0u;
                    _t1 = c.A2;
                    c.A2 = (_t0 - _t1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 6, c.A2, _t0, _t1); }
                    L_8009166C:
                    if (!(((int)c.V1 >= 0)))
                    {
                        _t0 = 0u;
                        _t1 = c.V1;
                        c.V1 = (_t0 - _t1);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, _t0, _t1); }
                    }
                    {
                        _t0 = c.V1;
                        _t1 = c.A2;
                        c.V0 = (uint)(((int)_t0 < (int)_t1) ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 6, c.V0, _t0, _t1); }
                    }
                    // When |z| is not below |x>>2|, z is the larger one. Control goes to
                    // L_800916AC, which adds a quarter of A2 to V1.
                    if ((c.V0 == 0u))
                    {
                        goto L_800916AC;
                    }
                }
                L_8009160C:
                {
                    // Here A2 is the larger value, and a quarter of V1 is added to it.
                    uint _s = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 2);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 2, c.V0, _s); }
                    _s = c.A2;
                    uint _t0 = c.V0;
                    c.V1 = (_s + _t0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(3, 6, 2, c.V1, _s, _t0); }
                    goto L_800916B8;
                }
                L_800916AC:
                {
                    uint _s = c.A2;
                    c.V0 = (uint)((int)c.A2 >> 2);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 6, 2, c.V0, _s); }
                }
                L_80091618:
                {
                    uint _s = c.V1;
                    uint _t0 = c.V0;
                    c.V1 = (_s + _t0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _s, _t0); }
                }
                L_800916B8:
                {
                    uint _s = c.V1;
                    // The estimate is reduced by 32768 and its absolute value taken. In the 212992
                    // example that gives 6.
                    c.V0 = (uint)((int)c.V1 >> 15);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 15, c.V0, _s); }
                }
                {
                    uint _t0;
                    uint _t1;
                    if (((int)c.V0 >= 0))
                    {
                        c.V1 = c.V0;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        goto L_800916F0;
                    }
                    c.V1 = c.V0;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    _t0 = 0u;
                    _t1 = c.V1;
                    c.V1 = (_t0 - _t1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, _t0, _t1); }
                    L_800916F0:
                    c.V0 = c.V1;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                    if (!((int)c.V1 >= 0))
                    {
                        uint _s = c.V1;
                        c.V0 = (c.V1 + 31u);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)31, c.V0, _s); }
                    }
                }
                {
                    // Shifting right then left by 5 clears the low five bits, and subtracting
                    // leaves the value modulo 32. The table index is therefore 0 to 31, and 6
                    // stays 6.
                    uint _s = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, _s); }
                    _s = c.V0;
                    c.V0 = (c.V0 << 5);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _s); }
                    {
                        uint _t0 = c.V1;
                        uint _t1 = c.V0;
                        c.V0 = (_t0 - _t1);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, _t0, _t1); }
                    }
                    _s = c.V0;
                    // Doubling turns the index into a byte offset for 16-bit entries, so index 6
                    // reads the halfword 12 bytes past T1.
                    c.V0 = (c.V0 << 1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
                    _s = c.V0;
                    uint _u = c.T1;
                    c.V0 = (_s + _u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, _s, _u); }
                }
                // The entry is sign-extended, so negative table values lower the sum.
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 0u);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0u, c.V0); }
                {
                    uint _s = c.A3;
                    c.A3 = (c.A3 + 1u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, _s); }
                }
                {
                    uint _s = c.V0;
                    // Each entry is multiplied by 128 before being added to S0.
                    c.V0 = (c.V0 << 7);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 7, c.V0, _s); }
                    _s = c.S0;
                    uint _t0 = c.V0;
                    c.S0 = (_s + _t0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, _s, _t0); }
                }
                {
                    uint _s = c.A3;
                    // A3 below 2 continues the loop. After the second increment V0 becomes 0 and
                    // the loop ends.
                    c.V0 = (uint)(((int)c.A3 < 2) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, (short)2, c.V0, _s); }
                }
                if ((c.V0 == 0u))
                {
                    break;
                }
                c.V0 = 40632u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)40632, c.V0, 0u); }
            }
            // 40632 is the threshold compared against the A1 word at offset 4.
            c.V0 = 40632u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)40632, c.V0, 0u); }
            // A1 is overwritten with its own word at offset 4. The A1 pointer is not needed after
            // this point.
            c.A1 = b.ReadU32(c.A1 + 4u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 4u, c.A1); }
            {
                uint _t0 = c.V0;
                uint _t1 = c.A1;
                c.V0 = (uint)(((int)_t0 < (int)_t1) ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, _t0, _t1); }
            }
            // A word of 40632 or less goes to L_80091914 and is passed directly to rdiv. A larger
            // word selects an entry from a word table, which is passed to fixedmult.
            if ((c.V0 == 0u))
            {
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                goto L_80091914;
            }
            c.V0 = 65536u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint _t0 = c.V0;
                uint _t1 = c.A1;
                // The index is (65536 - word) >> 9, scaled by 4 for 32-bit entries. For a word of
                // 60000, 5536>>9 = 10, so the entry 40 bytes past the second table base is loaded.
                c.V0 = (_t0 - _t1);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, _t0, _t1); }
            }
            {
                uint _s = c.V0;
                c.V0 = (uint)((int)c.V0 >> 9);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, _s); }
                _s = c.V0;
                c.V1 = 2148597760u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                {
                    uint _t0 = c.V1;
                    c.V1 = (_t0 + 21204u);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)21204, c.V1, _t0); }
                }
                c.V0 = (c.V0 << 2);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
                {
                    uint _t0 = c.V0;
                    uint _t1 = c.V1;
                    c.V0 = (_t0 + _t1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t0, _t1); }
                }
            }
            c.A1 = b.ReadU32(c.V0 + 0u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 0u, c.A1); }
            // In both branches T0 goes in A0 as the first argument, with A1 as the second.
            c.A0 = c.T0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 8, c.A0); }
            // RA is set to the emulated return address before the call, as a jal would do.
            c.RA = 2148141368u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            goto L_80091934;
            L_80091914:
            c.A0 = c.T0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 8, c.A0); }
            c.RA = 2148141384u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // rdiv receives T0 and the unmodified A1 word at offset 4.
            rdiv(c, m);
            L_80091934:
            c.V1 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 4u, c.V1); }
            {
                uint _s = c.V0;
                uint _t0 = c.V1;
                c.V0 = (_s + _t0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _s, _t0); }
                _s = c.V0;
                _t0 = c.S0;
                c.V0 = (_s + _t0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, _s, _t0); }
            }
            // Restores RA, S1 and S0 from the frame and releases its 32 bytes. The result is left
            // in V0.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            s = c.SP;
            c.SP = (c.SP + 32u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, s); }
            return;
        }

        /// <summary>
        /// Dispatch point for hook slot 961. A delegate stored in __HookSlots[961] runs instead of
        /// the _Orig method, receiving the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(961)]
        public static void Newton_FindGroundElevationAndNormalFast__FP13BO_tNewtonObjP8coorddef(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> custom = __HookSlots[961];
            // When a delegate is registered, the _Orig method is skipped entirely. The delegate is
            // responsible for whatever result the caller expects in the registers.
            if (custom != null) { custom(c, m); return; }
            Newton_FindGroundElevationAndNormalFast__FP13BO_tNewtonObjP8coorddef_Orig(c, m);
        }
    }
}
