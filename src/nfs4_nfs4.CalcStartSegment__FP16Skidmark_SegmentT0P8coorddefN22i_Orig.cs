/*
 * Works on an emulated MIPS register file (CpuContext) and memory (IMemory read as PSMemory).
 * CalcStartSegment…_Orig reads two three-word records (first from A3, second from the fifth stack
 * argument), derives an angle from their word-0 and word-8 differences, and passes it through
 * func_800F2618, intsin and fixedmult with the sixth stack argument to get two half-offsets. It
 * then writes two corner triples of 16-bit values into each of the records at A0 and A1, each made
 * relative to the record at A2 and shifted right by 6. Register and memory steps are mirrored into
 * PgxpCpu while Pgxp.CpuTracking is on. CalcOneSegment…i passes control either to a hook in slot
 * 1599 or to its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Arguments arrive in the MIPS o32 way: A0 to A3 in registers and two more words on the
        /// caller's stack. Nothing is returned in V0; the results go only to the two output
        /// records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i_Orig(CpuContext c, IMemory m)
        {
            // A direct cast, so any IMemory that is not a PSMemory throws InvalidCastException
            // here, before any register changes.
            PSMemory p = (PSMemory)m;
            // The lhs, rhs and src temporaries hold the operands before each operation. The
            // PgxpCpu calls then see the pre-operation values even when the destination register
            // is also a source, as in A0 = V1 - A0.
            uint oldSp;
            uint lhs;
            uint rhs;
            uint src;
            // Opens a 48-byte frame. oldSp keeps the old value so the Addi trace can record both
            // sides.
            oldSp = c.SP;
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, oldSp);
            }
            // The callee-saved S0 to S6 and RA go into frame slots 16 to 44 before any of them is
            // reused. They are reloaded from the same slots at the end.
            p.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            // The fifth argument sits at the caller's SP+16, which is SP+64 once the frame is 48
            // bytes. S3 holds the pointer to the second three-word record.
            c.S3 = p.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 64u, c.S3);
            }
            p.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            }
            // The output pointers, the reference pointer and the first record pointer move from A0
            // to A3 into S5, S6, S2 and S0. They must stay in these registers because A0 and A1
            // are overwritten for every call below.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 4, c.S5);
            }
            p.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            }
            c.S6 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(22, 5, c.S6);
            }
            p.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 6, c.S2);
            }
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 7, c.S0);
            }
            // RA is saved because each call sequence below loads RA with a new value.
            p.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            }
            p.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            // Only words 0 and 8 of each record feed the angle. Word 4 is used only later, with no
            // offset added.
            c.A0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0, c.A0);
            }
            c.A1 = p.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
            }
            // The sixth argument, at the caller's SP+20, goes to S4. S4 becomes the first operand
            // of both fixedmult calls.
            c.S4 = p.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 68u, c.S4);
            }
            c.V1 = p.ReadU32(c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3, c.V1);
            }
            c.V0 = p.ReadU32(c.S3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
            }
            // Unsigned wrap-around gives the same bits as signed subtraction. For example, a
            // second-record word 0 of 1000 and a first-record word 0 of 400 give A0 = 600.
            lhs = c.V1;
            rhs = c.A0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
            }
            lhs = c.V0;
            rhs = c.A1;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
            }
            // Each call is a direct C# call. RA is only loaded with the return address a MIPS jal
            // would leave, and its value is recorded as a constant for PGXP.
            c.RA = 2148397912u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            intatan(c, m);
            // The value intatan returns in V0 is kept in S1 so it survives func_800F2618 and can
            // be passed to intsin later.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 2, c.S1);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2148397924u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800F2618(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 20, c.A0);
            }
            // Negates the result of func_800F2618 so fixedmult receives (S4, -V0). For example, V0
            // = 2048 gives A1 = 0xFFFFF800.
            lhs = 0u;
            rhs = c.V0;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(5, 0, 2, c.A1, lhs, rhs);
            }
            c.RA = 2148397936u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            // A0 must take the angle from S1 before S1 is overwritten with the halved product. In
            // the other order, intsin would receive the product.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            src = c.V0;
            // The shift is arithmetic, so halving rounds toward negative infinity: 301 gives 150
            // and -301 gives -151. S1 is the offset added to and subtracted from word 0.
            c.S1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(17, 2, 1, c.S1, src);
            }
            c.RA = 2148397948u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            intsin(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 20, c.A0);
            }
            // The second fixedmult multiplies S4 by intsin's result. Its V0 is halved later, after
            // the first corner's word-0 store.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 2, c.A1);
            }
            c.RA = 2148397960u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            // First corner of the A0 record, word 0: (first.w0 + S1 - ref.w0) >> 6. For example,
            // 6400 + 640 - 0 = 7040, and 7040 >> 6 = 110.
            c.V1 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0, c.V1);
            }
            c.A0 = p.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            // WriteU16 keeps only the low 16 bits. A shifted value outside -32768..32767 is stored
            // with its high bits lost.
            p.WriteU16(c.S5, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S5, c.V1);
            }
            // The middle coordinate gets no offset; only the reference is subtracted. The same
            // form is repeated for all four corners.
            c.V1 = p.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            }
            src = c.V0;
            // The second product is halved once here and reused: it is added for the +0 corners
            // and subtracted for the +8 corners.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 1, c.V0, src);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S5 + 2u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S5 + 2u, c.V1);
            }
            // Word 8 of the first corner adds the halved second product, matching the + sign used
            // for word 0.
            c.V1 = p.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 8u, c.A0);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S5 + 4u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S5 + 4u, c.V1);
            }
            // The second corner of the A0 record, at offsets 8 to 12, uses the opposite signs.
            // Offset 6 is written in neither output record.
            c.V1 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0, c.V1);
            }
            c.A0 = p.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 17, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S5 + 8u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S5 + 8u, c.V1);
            }
            c.V1 = p.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S5 + 10u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S5 + 10u, c.V1);
            }
            c.V1 = p.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 8u, c.A0);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S5 + 12u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S5 + 12u, c.V1);
            }
            // The A1 record is filled from the second input record. Its minus-side corner is
            // written first at offsets 8 to 12, then its plus-side corner at 0 to 4, giving the
            // same layout as the A0 record.
            c.V1 = p.ReadU32(c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3, c.V1);
            }
            c.A0 = p.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 17, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S6 + 8u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S6 + 8u, c.V1);
            }
            c.V1 = p.ReadU32(c.S3 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S6 + 10u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S6 + 10u, c.V1);
            }
            c.V1 = p.ReadU32(c.S3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3 + 8u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 8u, c.A0);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S6 + 12u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S6 + 12u, c.V1);
            }
            // Plus-side corner of the second record at offset 0: word 0 plus S1, then minus the
            // reference, then the same shift by 6.
            c.V1 = p.ReadU32(c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3, c.V1);
            }
            c.A0 = p.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S6, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S6, c.V1);
            }
            c.V1 = p.ReadU32(c.S3 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S6 + 2u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S6 + 2u, c.V1);
            }
            c.V1 = p.ReadU32(c.S3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3 + 8u, c.V1);
            }
            c.A0 = p.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S2 + 8u, c.A0);
            }
            // Word 8 adds the halved second product, mirroring the + side of the A0 record at
            // offset 4.
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 6, c.V1, src);
            }
            p.WriteU16(c.S6 + 4u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S6 + 4u, c.V1);
            }
            // The saved registers are restored from the same frame slots. The method ends by
            // returning from C#, with no jump through RA.
            c.RA = p.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            }
            c.S6 = p.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            }
            c.S5 = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            }
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            // SP returns to its entry value, which releases the 48-byte frame that the two stack
            // arguments were read across.
            oldSp = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)48, c.SP, oldSp);
            }
        }
        
        /// <summary>
        /// Hook entry. A delegate in __HookSlots[1599] replaces the _Orig body entirely, and
        /// receives the same CpuContext and IMemory.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(1599)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook stored or cleared at run time applies from
            // the next call on.
            var __h = __HookSlots[1599];
            // When a hook runs, the _Orig body is skipped. Any use of it is then up to the hook.
            if (__h != null) { __h(c, m); return; }
            CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i_Orig(c, m);
        }
    }
}
