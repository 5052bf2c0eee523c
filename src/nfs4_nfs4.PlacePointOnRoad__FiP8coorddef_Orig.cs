/*
 * Transforms a point held as three 32-bit words and then sets its height, working on the emulated
 * CPU registers in CpuContext and the memory in IMemory. PlacePointOnRoad__FiP8coorddef_Orig takes
 * an index in A0 and a point pointer in A1. It copies a 132-byte block from a global structure
 * into its stack frame and takes the 32-byte record at index*32 in a global table. It rewrites x
 * and z as the record's base words plus four fixedmult products, and sets y to the record's middle
 * word. It then passes the point and the stack block to BWorldSm_FindClosestQuadRez and
 * func_80080F44, and overwrites y with GetPlaneY's result. SetupBlockadeElements dispatches
 * through hook slot 106 either to an installed delegate or to its _Orig routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Generated code

        /// <summary>
        /// Works only through registers: A0 holds a record index, and A1 points to three 32-bit
        /// words (x at +0, y at +4, z at +8) that are updated in place. No result is left for the
        /// caller in V0. It claims a 208-byte frame and restores S0–S3, RA and SP before returning,
        /// so callers keep those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlacePointOnRoad__FiP8coorddef_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory. sp
            // keeps the old stack pointer for the tracking call, while at, k0 and k1 only hold
            // previous operand values to pass to the tracker.
            PSMemory rdram = (PSMemory)m;
            uint sp = 0; uint at = 0; uint k0 = 0; uint k1 = 0;
            sp = c.SP;
            c.SP = (uint)(c.SP - 208u);
            // Each guarded PgxpCpu call repeats the operation just performed, giving register
            // numbers and source values, and runs only while Pgxp.CpuTracking is set.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)((int)-208)), c.SP, sp); }
            rdram.WriteU32((uint)(c.SP + 196u), (uint)c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (uint)(c.SP + 196u), c.S3); }
            // S3 keeps the point pointer for the whole method, since A1 is reused as a loop cursor
            // and as a call argument.
            c.S3 = (uint)c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 5, c.S3); }
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            // V0 becomes the base address of a global structure, read from a fixed slot. The bytes
            // from its offset 8 are copied into the frame below.
            c.V0 = rdram.ReadU32((uint)(c.V0 + 3340u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 3340u), c.V0); }
            at = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)((int)32)), c.A2, at); }
            rdram.WriteU32((uint)(c.SP + 200u), (uint)c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 200u), c.RA); }
            rdram.WriteU32((uint)(c.SP + 192u), (uint)c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (uint)(c.SP + 192u), c.S2); }
            rdram.WriteU32((uint)(c.SP + 188u), (uint)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 188u), c.S1); }
            rdram.WriteU32((uint)(c.SP + 184u), (uint)c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 184u), c.S0); }
            c.A3 = rdram.ReadU32((uint)c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S3, c.A3); }
            c.T0 = rdram.ReadU32((uint)(c.S3 + 4u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.S3 + 4u), c.T0); }
            c.T1 = rdram.ReadU32((uint)(c.S3 + 8u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (uint)(c.S3 + 8u), c.T1); }
            // The original x, y and z are saved at sp+168..176. Both transform rows below
            // therefore read the input values, even after x in the point has already been
            // overwritten.
            rdram.WriteU32((uint)(c.SP + 168u), (uint)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, (uint)(c.SP + 168u), c.A3); }
            rdram.WriteU32((uint)(c.SP + 172u), (uint)c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (uint)(c.SP + 172u), c.T0); }
            rdram.WriteU32((uint)(c.SP + 176u), (uint)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (uint)(c.SP + 176u), c.T1); }
            at = c.V0;
            // A1 is the source cursor (structure+8) and V0 the end marker (structure+136). The
            // loop copies 128 bytes in 16-byte steps to A2, which starts at sp+32.
            c.A1 = (uint)(c.V0 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, unchecked((short)((int)8)), c.A1, at); }
            k0 = c.V0;
            c.V0 = (uint)(c.V0 + 136u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)((int)136)), c.V0, k0); }
// There are eight passes: the cursor takes the values 8, 24 … 120 relative to the structure and
// the loop stops once it reaches 136. Interrupts are polled at the head of every pass. The exit
// test comes before A2 is advanced, so the exit path advances it once more.
L_80080780:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A3 = rdram.ReadU32((uint)c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A1, c.A3); }
            c.T0 = rdram.ReadU32((uint)(c.A1 + 4u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.A1 + 4u), c.T0); }
            c.T1 = rdram.ReadU32((uint)(c.A1 + 8u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (uint)(c.A1 + 8u), c.T1); }
            c.T2 = rdram.ReadU32((uint)(c.A1 + 12u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (uint)(c.A1 + 12u), c.T2); }
            rdram.WriteU32((uint)c.A2, (uint)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A2, c.A3); }
            rdram.WriteU32((uint)(c.A2 + 4u), (uint)c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (uint)(c.A2 + 4u), c.T0); }
            rdram.WriteU32((uint)(c.A2 + 8u), (uint)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (uint)(c.A2 + 8u), c.T1); }
            rdram.WriteU32((uint)(c.A2 + 12u), (uint)c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (uint)(c.A2 + 12u), c.T2); }
            at = c.A1;
            c.A1 = (uint)(c.A1 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)((int)16)), c.A1, at); }
            if (c.A1 == c.V0) goto L_800807D0;
            k0 = c.A2;
            c.A2 = (uint)(c.A2 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)((int)16)), c.A2, k0); }
            goto L_80080780;
// After the loop A2 is sp+160 and A1 is structure+136. One more word is copied, so the stack block
// spans 132 bytes, from sp+32 to sp+163.
L_800807D0:
            at = c.A2;
            c.A2 = (uint)(c.A2 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)((int)16)), c.A2, at); }
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            c.V0 = rdram.ReadU32((uint)(c.V0 - 9548u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 - 9548u), c.V0); }
            at = c.A0;
            // Table records are 32 bytes, so the index is shifted left by 5; index 3 gives offset
            // 96.
            c.V1 = (uint)(c.A0 << 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 5, c.V1, at); }
            c.A3 = rdram.ReadU32((uint)c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A1, c.A3); }
            rdram.WriteU32((uint)c.A2, (uint)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A2, c.A3); }
            // The low 16 bits of the index overwrite the first halfword of the copied block. The
            // block's address is later passed to the lookup calls.
            rdram.WriteU16((uint)(c.SP + 32u), (ushort)(ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, (uint)(c.SP + 32u), c.A0); }
            k0 = c.V1;
            k1 = c.V0;
            c.V0 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, k0, k1); }
            c.A3 = rdram.ReadU32((uint)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V0, c.A3); }
            c.T0 = rdram.ReadU32((uint)(c.V0 + 4u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (uint)(c.V0 + 4u), c.T0); }
            c.T1 = rdram.ReadU32((uint)(c.V0 + 8u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (uint)(c.V0 + 8u), c.T1); }
            // The record's first three words are kept at sp+16..24 as base values for the new x, y
            // and z.
            rdram.WriteU32((uint)(c.SP + 16u), (uint)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, (uint)(c.SP + 16u), c.A3); }
            rdram.WriteU32((uint)(c.SP + 20u), (uint)c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (uint)(c.SP + 20u), c.T0); }
            rdram.WriteU32((uint)(c.SP + 24u), (uint)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (uint)(c.SP + 24u), c.T1); }
            // The table base is read again from its slot rather than reused from the earlier read.
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            c.V0 = rdram.ReadU32((uint)(c.V0 - 9548u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 - 9548u), c.V0); }
            c.A1 = rdram.ReadU32((uint)(c.SP + 168u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.SP + 168u), c.A1); }
            k0 = c.V1;
            k1 = c.V0;
            c.V1 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, k0, k1); }
            // The four signed bytes at record offsets 18, 20, 15 and 17 become coefficients. Sign
            // extension keeps negative values, and the shift by 9 multiplies by 512, so a byte of
            // 8 gives 4096 and a byte of -1 gives -512.
            c.A0 = (uint)(sbyte)rdram.ReadU8((uint)(c.V1 + 18u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
            c.S2 = (uint)(sbyte)rdram.ReadU8((uint)(c.V1 + 20u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(18); }
            c.S0 = (uint)(sbyte)rdram.ReadU8((uint)(c.V1 + 15u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16); }
            c.S1 = (uint)(sbyte)rdram.ReadU8((uint)(c.V1 + 17u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17); }
            at = c.A0;
            c.A0 = (uint)(c.A0 << 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 9, c.A0, at); }
            at = c.S2;
            c.S2 = (uint)(c.S2 << 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(18, 18, 9, c.S2, at); }
            at = c.S0;
            c.S0 = (uint)(c.S0 << 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 9, c.S0, at); }
            at = c.S1;
            c.S1 = (uint)(c.S1 << 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 17, 9, c.S1, at); }
            // Each call site loads RA with a fixed constant before the call, and the saved RA is
            // restored from the frame in the epilogue.
            c.RA = (uint)(2147862528u + 1716u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // The first product is fixedmult(byte-18 coefficient, input x), returned in V0. It is
            // parked in S0 while the second product is computed from the byte-15 coefficient and
            // input z.
            fixedmult(c, m);
            c.A0 = (uint)c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = rdram.ReadU32((uint)(c.SP + 176u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.SP + 176u), c.A1); }
            c.S0 = (uint)c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }
            c.RA = (uint)(2147862528u + 1732u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // New x is record word 0 plus both products; for example, a base of 1000 with products
            // 200 and -50 gives 1150. The additions wrap as 32-bit unsigned values.
            c.V1 = rdram.ReadU32((uint)(c.SP + 16u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.SP + 16u), c.V1); }
            k0 = c.V1;
            k1 = c.S0;
            c.V1 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 16, c.V1, k0, k1); }
            k0 = c.V1;
            k1 = c.V0;
            c.V1 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, k0, k1); }
            rdram.WriteU32((uint)c.S3, (uint)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S3, c.V1); }
            // y is set to the record's middle word for now and is replaced by GetPlaneY's result
            // at the end.
            c.V0 = rdram.ReadU32((uint)(c.SP + 20u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.SP + 20u), c.V0); }
            rdram.WriteU32((uint)(c.S3 + 4u), (uint)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.S3 + 4u), c.V0); }
            // The z row repeats the pattern with the byte-20 coefficient on input x and the
            // byte-17 coefficient on input z. Both inputs come from the saved copy, not from the x
            // just written.
            c.A1 = rdram.ReadU32((uint)(c.SP + 168u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.SP + 168u), c.A1); }
            c.A0 = (uint)c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
            c.RA = (uint)(2147862528u + 1776u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = (uint)c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = rdram.ReadU32((uint)(c.SP + 176u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.SP + 176u), c.A1); }
            c.S1 = (uint)c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1); }
            c.RA = (uint)(2147862528u + 1792u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // The call arguments are set here: A0 is the point, A1 the stack block at sp+32, and
            // A2 the constant 1. S0 keeps sp+32 for the next call.
            c.A0 = (uint)c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0); }
            at = c.SP;
            c.S0 = (uint)(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, unchecked((short)((int)32)), c.S0, at); }
            c.A1 = (uint)c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1); }
            c.V1 = rdram.ReadU32((uint)(c.SP + 24u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.SP + 24u), c.V1); }
            c.A2 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            k0 = c.V1;
            k1 = c.S1;
            c.V1 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 17, c.V1, k0, k1); }
            k0 = c.V1;
            k1 = c.V0;
            c.V1 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, k0, k1); }
            // New z is record word 2 plus the two products. It is stored before the lookup, so the
            // lookup sees the transformed point.
            rdram.WriteU32((uint)(c.S3 + 8u), (uint)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)(c.S3 + 8u), c.V1); }
            c.RA = (uint)(2147862528u + 1828u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // BWorldSm_FindClosestQuadRez receives the transformed point and the stack block,
            // whose first halfword holds the index.
            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
            c.A0 = (uint)c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.RA = (uint)(2147862528u + 1836u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // func_80080F44 is given the same block. Its V0 result becomes GetPlaneY's first
            // argument on both paths below.
            func_80080F44(c, m);
            // The word at sp+152 lies 120 bytes into the stack block. When it is nonzero,
            // GetPlaneY's second argument is sp+40, which is offset 8 of the block.
            c.V1 = rdram.ReadU32((uint)(c.SP + 152u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.SP + 152u), c.V1); }
            if (c.V1 == 0) goto L_80080870;
            c.A0 = (uint)c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
            at = c.SP;
            c.A1 = (uint)(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)((int)40)), c.A1, at); }
            goto L_80080930;
// Otherwise the halfword index at sp+32 is read back, sign-extended, after both calls have had the
// block's address. The second argument is then the table record at base + index*32.
L_80080870:
            c.A0 = (uint)c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
            c.V0 = (uint)((short)rdram.ReadU16((uint)(c.SP + 32u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(c.SP + 32u), c.V0); }
            c.V1 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
            c.V1 = rdram.ReadU32((uint)(c.V1 - 9548u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.V1 - 9548u), c.V1); }
            at = c.V0;
            c.V0 = (uint)(c.V0 << 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, at); }
            k0 = c.V1;
            k1 = c.V0;
            c.A1 = (uint)((uint)k0 + (uint)k1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 3, 2, c.A1, k0, k1); }
// On both paths GetPlaneY receives the point as its third argument, and its V0 result replaces y.
// x and z keep their transformed values.
L_80080930:
            c.A2 = (uint)c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 19, c.A2); }
            c.RA = (uint)(2147862528u + 1888u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            GetPlaneY__FPC8coorddefN20(c, m);
            rdram.WriteU32((uint)(c.S3 + 4u), (uint)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.S3 + 4u), c.V0); }
            // The epilogue restores RA and S0–S3 from the frame and releases the 208 bytes.
            c.RA = rdram.ReadU32((uint)(c.SP + 200u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 200u), c.RA); }
            c.S3 = rdram.ReadU32((uint)(c.SP + 196u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)(c.SP + 196u), c.S3); }
            c.S2 = rdram.ReadU32((uint)(c.SP + 192u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)(c.SP + 192u), c.S2); }
            c.S1 = rdram.ReadU32((uint)(c.SP + 188u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 188u), c.S1); }
            c.S0 = rdram.ReadU32((uint)(c.SP + 184u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 184u), c.S0); }
            at = c.SP;
            c.SP = (uint)(c.SP + 208u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)((int)208)), c.SP, at); }
            return;
        }

        /// <summary>
        /// Dispatches through hook slot 106. When __HookSlots[106] holds a delegate, that delegate
        /// runs instead of SetupBlockadeElements__15AIHigh_BasicCopP10blockade_t_Orig and the
        /// method returns. When the slot is null, the _Orig routine runs. Either way the same
        /// CpuContext and memory are passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(106)]
        public static void SetupBlockadeElements__15AIHigh_BasicCopP10blockade_t(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate.
            Action<CpuContext, IMemory> slot = __HookSlots[106];
            if (slot != null) { slot(c, m); return; }
            SetupBlockadeElements__15AIHigh_BasicCopP10blockade_t_Orig(c, m);
        }

        #endregion
    }
}
