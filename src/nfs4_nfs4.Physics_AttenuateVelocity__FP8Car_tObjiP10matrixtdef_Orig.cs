/*
 * Applies a signed amount along the first column of a 3x3 matrix of 32-bit words to three words at
 * +160..+168 of the structure passed in A0. It then re-expresses the vector at +172..+180 through
 * that matrix, keeps a reduced third component, and rebuilds +172 and +180 through transpose's
 * output. It also derives three dot products into +1048..+1056 and a speed estimate into +192,
 * returning a derived magnitude in V0. Every register-level step runs through local helpers that
 * update the CpuContext registers and memory and, when Pgxp.CpuTracking is set, report the step to
 * PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects the structure pointer in A0, the amount in A1 and the matrix pointer in A2, and
        /// returns in V0 half the absolute value of the negated first-row projection computed
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_AttenuateVelocity__FP8Car_tObjiP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Reserves a 96-byte frame and saves RA and S0 through S3, because the calls overwrite
            // RA and the dot products use S0 and S1 as accumulators; all are restored before
            // return.
            c.SP = AddImm(29, 29, -96, c.SP);
            Store(18, c.SP + 80u, c.S2);
            c.S2 = Move(18, 4, c.A0);
            c.A0 = Move(4, 6, c.A2);
            c.V1 = Move(3, 5, c.A1);
            Store(31, c.SP + 88u, c.RA);
            Store(19, c.SP + 84u, c.S3);
            Store(17, c.SP + 76u, c.S1);
            Store(16, c.SP + 72u, c.S0);

            // Local vector (amount, 0, 0) at sp+16.
            Store(5, c.SP + 16u, c.A1);
            Store(0, c.SP + 20u, 0u);
            Store(0, c.SP + 24u, 0u);
            // Same rounding as Round: a negative amount gets 255 added so the shift by 8 truncates
            // toward zero, e.g. -1 becomes 254 and shifts to 0 rather than -1.
            if ((int)c.A1 < 0)
            {
                c.V1 = AddImm(3, 5, 255, c.A1);
            }

            // Velocity update along the first matrix column.
            c.A2 = Sra(6, 3, 8, c.V1);
            // Each factor drops its low 8 bits before the multiply, so the kept LO word is about
            // the full product shifted right by 16; e.g. 0x20000 and 0x30000 give 0x200 * 0x300 =
            // 0x60000.
            LoadScaledV0(c.A0);
            Mult(6, 2, c.A2, c.V0);
            c.A3 = Mflo(7);

            c.T0 = Move(8, 7, c.A3);
            LoadScaledV0(c.A0 + 12u);
            Mult(6, 2, c.A2, c.V0);
            c.A2 = Mflo(6);

            c.A3 = Move(7, 0, 0u);
            // A1 still holds the unshifted amount, so it is rounded and shifted again for the
            // third column term.
            c.A1 = Round(5, c.A1);
            c.A1 = Sra(5, 5, 8, c.A1);
            LoadScaledV0(c.A0 + 24u);
            Mult(5, 2, c.A1, c.V0);
            // The word at sp+20 is still zero, so this product adds nothing and A1 ends as the
            // amount times the third column entry.
            c.V1 = Load(3, c.SP + 20u);
            c.A1 = Mflo(5);
            c.V1 = Round(3, c.V1);
            c.V1 = Sra(3, 3, 8, c.V1);
            LoadScaledV0(c.A0 + 28u);
            Mult(3, 2, c.V1, c.V0);
            c.T1 = Mflo(9);
            c.A1 = Add(5, 5, 9, c.A1, c.T1);

            // Subtracts the first column product from +160 and adds the other two to +164 and
            // +168; the word at +172 is loaded early for the projection that follows.
            c.V0 = Load(2, c.S2 + 160u);
            c.A3 = Load(7, c.S2 + 172u);
            c.V1 = Load(3, c.S2 + 168u);
            c.V0 = Sub(2, 2, 8, c.V0, c.T0);
            Store(2, c.S2 + 160u, c.V0);
            c.V0 = Load(2, c.S2 + 164u);
            c.V1 = Add(3, 3, 5, c.V1, c.A1);
            Store(3, c.S2 + 168u, c.V1);
            c.V0 = Add(2, 2, 6, c.V0, c.A2);
            Store(2, c.S2 + 164u, c.V0);
            c.A3 = Round(7, c.A3);

            // Negated projection onto the first matrix row.
            c.A1 = Sra(5, 7, 8, c.A3);
            LoadScaledV0(c.A0);
            Mult(5, 2, c.A1, c.V0);
            c.V1 = Load(3, c.S2 + 176u);
            c.A1 = Mflo(5);
            c.V1 = Round(3, c.V1);
            c.V1 = Sra(3, 3, 8, c.V1);
            LoadScaledV0(c.A0 + 4u);
            Mult(3, 2, c.V1, c.V0);
            c.V1 = Load(3, c.S2 + 180u);
            c.T1 = Mflo(9);
            c.A1 = Add(5, 5, 9, c.A1, c.T1);
            c.V1 = Round(3, c.V1);
            c.V1 = Sra(3, 3, 8, c.V1);
            LoadScaledV0(c.A0 + 8u);
            Mult(3, 2, c.V1, c.V0);
            c.T1 = Mflo(9);
            c.V0 = Add(2, 5, 9, c.A1, c.T1);
            // The negated sum stays in A2 after being written to sp+16, because its magnitude
            // feeds S3 further down.
            c.A2 = Sub(6, 0, 2, 0u, c.V0);
            Store(6, c.SP + 16u, c.A2);

            // Projection onto the third matrix row.
            c.V1 = Load(3, c.S2 + 172u);
            c.V1 = Round(3, c.V1);
            c.A1 = Sra(5, 3, 8, c.V1);
            LoadScaledV0(c.A0 + 24u);
            Mult(5, 2, c.A1, c.V0);
            c.V1 = Load(3, c.S2 + 176u);
            c.A1 = Mflo(5);
            c.V1 = Round(3, c.V1);
            c.V1 = Sra(3, 3, 8, c.V1);
            LoadScaledV0(c.A0 + 28u);
            Mult(3, 2, c.V1, c.V0);
            c.V1 = Load(3, c.S2 + 180u);
            c.T1 = Mflo(9);
            c.A1 = Add(5, 5, 9, c.A1, c.T1);
            c.V1 = Round(3, c.V1);
            c.V1 = Sra(3, 3, 8, c.V1);
            LoadScaledV0(c.A0 + 32u);
            Mult(3, 2, c.V1, c.V0);

            // S3 becomes half the absolute value of that negated projection; it is both the source
            // of ScaleMargin's margin and the returned value, and sp+16 is then cleared so the
            // local vector keeps only its third component.
            c.V0 = Move(2, 6, c.A2);
            if ((int)c.A2 < 0)
            {
                c.V0 = Sub(2, 0, 2, 0u, c.V0);
            }
            c.S3 = Sra(19, 2, 1, c.V0);
            Store(0, c.SP + 16u, 0u);
            c.T1 = Mflo(9);
            c.A1 = Add(5, 5, 9, c.A1, c.T1);

            // Clamp the sideways component toward zero.
            Store(5, c.SP + 24u, c.A1);
            // A component is reduced only when its magnitude exceeds 327680 (5 << 16), by
            // ScaleMargin's value, and becomes zero if that crosses zero; e.g. S3 = 4096 gives a
            // margin of 3072, so 393216 becomes 390144.
            if ((int)c.A1 > 0)
            {
                c.V0 = Lui(2, 327680u);
                c.V0 = SetLess(2, 2, 5, c.V0, c.A1);
                if (c.V0 != 0u)
                {
                    ScaleMargin();
                    c.V0 = Sub(2, 5, 2, c.A1, c.V0);
                    Store(2, c.SP + 24u, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        Store(0, c.SP + 24u, 0u);
                    }
                }
            }
            else
            {
                // Mirror case for zero and negative values: the threshold is -327680, the margin
                // is added, and the result stops at zero.
                c.V0 = Lui(2, 4294639616u);
                c.V0 = SetLess(2, 5, 2, c.A1, c.V0);
                if (c.V0 != 0u)
                {
                    ScaleMargin();
                    c.V0 = Add(2, 5, 2, c.A1, c.V0);
                    Store(2, c.SP + 24u, c.V0);
                    if ((int)c.V0 > 0)
                    {
                        Store(0, c.SP + 24u, 0u);
                    }
                }
            }

            // transpose gets the matrix pointer still in A0 and the frame buffer at sp+32 in A1;
            // the words at sp+32..40 and sp+56..64 are read back below as rows of its output.
            c.A1 = AddImm(5, 29, 32, c.SP);
            SetReturn(2148179420u);
            transpose(c, m);

            // The local vector at sp+16..24 is dotted with the first output row into +172 and with
            // the third into +180, each sum arriving in S0 from DotProduct.
            DotProduct(c.SP + 16u, c.SP + 32u, c.SP + 20u, c.SP + 36u, c.SP + 24u, c.SP + 40u, 2148179436u);
            Store(16, c.S2 + 172u, c.S0);

            DotProduct(c.SP + 16u, c.SP + 56u, c.SP + 20u, c.SP + 60u, c.SP + 24u, c.SP + 64u, 2148179496u);
            // The word at +176 is read before +180 is stored, and a positive value there is
            // cleared, so only zero or negative values remain.
            c.V1 = Load(3, c.S2 + 176u);
            Store(16, c.S2 + 180u, c.S0);
            if ((int)c.V1 > 0)
            {
                Store(0, c.S2 + 176u, 0u);
            }

            // The rebuilt vector at +172..+180 is dotted with three rows held in the structure at
            // +240, +252 and +264, with results at +1048, +1052 and +1056; the last store comes
            // after the magnitude checks below, which leave S0 untouched.
            DotProduct(c.S2 + 172u, c.S2 + 240u, c.S2 + 176u, c.S2 + 244u, c.S2 + 180u, c.S2 + 248u, 2148179568u);
            Store(16, c.S2 + 1048u, c.S0);

            DotProduct(c.S2 + 172u, c.S2 + 252u, c.S2 + 176u, c.S2 + 256u, c.S2 + 180u, c.S2 + 260u, 2148179624u);
            Store(16, c.S2 + 1052u, c.S0);

            DotProduct(c.S2 + 172u, c.S2 + 264u, c.S2 + 176u, c.S2 + 268u, c.S2 + 180u, c.S2 + 272u, 2148179680u);

            // Approximate speed: larger magnitude plus a quarter of the smaller.
            c.V0 = Load(2, c.S2 + 172u);
            c.V1 = Load(3, c.S2 + 180u);
            c.A0 = Move(4, 2, c.V0);
            if ((int)c.V0 < 0)
            {
                c.A0 = Sub(4, 0, 4, 0u, c.A0);
            }
            if ((int)c.V1 < 0)
            {
                c.V1 = Sub(3, 0, 3, 0u, c.V1);
            }
            // V0 is 1 when the magnitude from +180 is smaller than the one from +172; e.g. 400 and
            // 300 give 400 + 300 / 4 = 475.
            c.V0 = SetLess(2, 3, 4, c.V1, c.A0);
            Store(16, c.S2 + 1056u, c.S0);
            if (c.V0 == 0u)
            {
                c.V0 = Sra(2, 4, 2, c.A0);
                c.V0 = Add(2, 3, 2, c.V1, c.V0);
            }
            else
            {
                c.V0 = Sra(2, 3, 2, c.V1);
                c.V0 = Add(2, 4, 2, c.A0, c.V0);
            }
            Store(2, c.S2 + 192u, c.V0);

            // The returned V0 is copied from S3 before S3 is restored from the frame.
            c.V0 = Move(2, 19, c.S3);
            c.RA = Load(31, c.SP + 88u);
            c.S3 = Load(19, c.SP + 84u);
            c.S2 = Load(18, c.SP + 80u);
            c.S1 = Load(17, c.SP + 76u);
            c.S0 = Load(16, c.SP + 72u);
            c.SP = AddImm(29, 29, 96, c.SP);

            // Each helper performs one register-level step on plain uint values and, when
            // Pgxp.CpuTracking is set, reports it to PgxpCpu with the given register numbers,
            // which never change the computed value.
            uint Load(int rt, uint address)
            {
                uint value = mem.ReadU32(address);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(rt, address, value);
                }
                return value;
            }

            void Store(int rt, uint address, uint value)
            {
                mem.WriteU32(address, value);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(rt, address, value);
                }
            }

            uint Move(int rd, int rs, uint value)
            {
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(rd, rs, value);
                }
                return value;
            }

            uint Lui(int rt, uint value)
            {
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(rt, value);
                }
                return value;
            }

            uint AddImm(int rt, int rs, short immediate, uint value)
            {
                uint result = value + (uint)immediate;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(rt, rs, immediate, result, value);
                }
                return result;
            }

            // Adds 255 only to negative values, so a later arithmetic shift right by 8 rounds
            // toward zero instead of toward negative infinity.
            uint Round(int reg, uint value)
            {
                return (int)value < 0 ? AddImm(reg, reg, 255, value) : value;
            }

            uint Add(int rd, int rs, int rt, uint x, uint y)
            {
                uint result = x + y;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(rd, rs, rt, result, x, y);
                }
                return result;
            }

            uint Sub(int rd, int rs, int rt, uint x, uint y)
            {
                uint result = x - y;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(rd, rs, rt, result, x, y);
                }
                return result;
            }

            uint SetLess(int rd, int rs, int rt, uint x, uint y)
            {
                uint result = (uint)((int)x < (int)y ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(rd, rs, rt, result, x, y);
                }
                return result;
            }

            uint Sra(int rd, int rt, int shift, uint value)
            {
                uint result = (uint)((int)value >> shift);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(rd, rt, shift, result, value);
                }
                return result;
            }

            uint Sll(int rd, int rt, int shift, uint value)
            {
                uint result = value << shift;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(rd, rt, shift, result, value);
                }
                return result;
            }

            // Signed 32x32 multiply whose 64-bit product is split into HI and LO in the context;
            // only LO is read back through Mflo, so bits beyond 32 are dropped.
            void Mult(int rs, int rt, uint x, uint y)
            {
                long product = (long)(int)x * (long)(int)y;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(rs, rt, c.HI, c.LO, x, y, true);
                }
            }

            uint Mflo(int rd)
            {
                uint value = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(rd, value, c.LO);
                }
                return value;
            }

            void LoadScaledV0(uint address)
            {
                c.V0 = Load(2, address);
                c.V0 = Round(2, c.V0);
                c.V0 = Sra(2, 2, 8, c.V0);
            }

            // Leaves S3 / 256, rounded toward zero, in V1 and that value times 192 in V0, built as
            // (v << 1) + v then << 6; e.g. S3 = 1000 gives 3 * 192 = 576.
            void ScaleMargin()
            {
                c.V1 = Move(3, 19, c.S3);
                if ((int)c.S3 < 0)
                {
                    c.V1 = AddImm(3, 19, 255, c.S3);
                }
                c.V1 = Sra(3, 3, 8, c.V1);
                c.V0 = Sll(2, 3, 1, c.V1);
                c.V0 = Add(2, 2, 3, c.V0, c.V1);
                c.V0 = Sll(2, 2, 6, c.V0);
            }

            // Puts a fixed address in RA before each call, so the callee receives it as its return
            // address.
            void SetReturn(uint address)
            {
                c.RA = address;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
            }

            // Loads both factors from memory into A0 and A1 and calls fixedmult, whose result the
            // caller then reads from V0.
            void MultiplyAt(uint x, uint y, uint returnAddress)
            {
                c.A0 = Load(4, x);
                c.A1 = Load(5, y);
                SetReturn(returnAddress);
                fixedmult(c, m);
            }

            // Sums x0*y0 + x1*y1 + x2*y2 into S0, using S1 for the second term; each of the three
            // calls gets its own return address, 16 apart.
            void DotProduct(uint x0, uint y0, uint x1, uint y1, uint x2, uint y2, uint returnAddress)
            {
                MultiplyAt(x0, y0, returnAddress);
                c.S0 = Move(16, 2, c.V0);
                MultiplyAt(x1, y1, returnAddress + 16u);
                c.S1 = Move(17, 2, c.V0);
                MultiplyAt(x2, y2, returnAddress + 32u);
                c.S0 = Add(16, 16, 17, c.S0, c.S1);
                c.S0 = Add(16, 16, 2, c.S0, c.V0);
            }
        }
    }
}
