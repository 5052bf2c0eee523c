/*
 * Blends two records of four signed 16-bit fields one field at a time, then passes the third,
 * fourth and seventh arguments, with the same factor, to Quatern_VecInterpolate. All of this runs
 * on an emulated MIPS register file and stack. Seven arguments arrive, four in A0–A3 and three on
 * the caller's stack. They are moved into callee-saved S registers so they outlive each fixedmult
 * call. For each field the difference second minus first goes to fixedmult with the factor, and
 * its V0 result is added back to the first field and stored in the output record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Quatern_Interpolate__FP5tQuatT0P8coorddefT2iT0T2_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        {
            uint temp_sp = c.SP;
            // Opens a 48-byte frame. The S registers and RA saved from SP+16 to SP+44 are reloaded
            // and the frame popped after the last call, so the caller sees them unchanged.
            c.SP = c.SP - 48U;
            // Each Pgxp call repeats the operation just done using MIPS register numbers (29 is
            // SP, 31 is RA, 16–22 are S0–S6) and only runs when CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, temp_sp);
            mem.WriteU32((uint)(c.SP + 16U), (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            // S0 holds the first record's address, S2 the second's, S5 and S6 the third and fourth
            // arguments, because A0–A3 are reused as call arguments for fixedmult.
            c.S0 = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((uint)(c.SP + 24U), (uint)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            c.S2 = (uint)(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32((uint)(c.SP + 36U), (uint)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36U, c.S5);
            c.S5 = (uint)(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            mem.WriteU32((uint)(c.SP + 40U), (uint)c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40U, c.S6);
            c.S6 = (uint)(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
            // RA must be saved because it is overwritten with a constant before every call below.
            mem.WriteU32((uint)(c.SP + 44U), (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44U, c.RA);
            mem.WriteU32((uint)(c.SP + 32U), (uint)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32U, c.S4);
            mem.WriteU32((uint)(c.SP + 28U), (uint)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            mem.WriteU32((uint)(c.SP + 20U), (uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            // Both fields are read as signed halfwords, so the subtraction below yields a signed
            // 32-bit difference; for example, first 100 and second 300 give 200, and the reverse
            // gives -200.
            c.V0 = (uint)(short)(mem.ReadU16((uint)c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
            c.A0 = (uint)(short)(mem.ReadU16((uint)c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
            // With the 48-byte frame, SP+64, +68 and +72 are the caller's SP+16, +20 and +24, the
            // stack-passed fifth, sixth and seventh arguments: the factor (S1), the output record
            // (S3) and the last VecInterpolate pointer (S4).
            c.S1 = (uint)(mem.ReadU32((uint)(c.SP + 64U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 64U, c.S1);
            c.S3 = (uint)(mem.ReadU32((uint)(c.SP + 68U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68U, c.S3);
            c.S4 = (uint)(mem.ReadU32((uint)(c.SP + 72U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72U, c.S4);
            uint lhs1633230881 = c.V0;
            uint rhs1633230881 = c.A0;
            c.A0 = lhs1633230881 - rhs1633230881;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs1633230881, rhs1633230881);
            c.A1 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // RA gets a constant before each call in place of the return address a real
            // jump-and-link would write.
            c.RA = 2148197220U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // fixedmult takes the difference in A0 and the factor from S1 in A1, and its V0 result
            // is added back to the first field below.
            fixedmult(c, m);
            // This reload is zero-extended, unlike the signed read above, but only the low 16 bits
            // are stored, so the stored field is the same. For example, if fixedmult returns 50
            // for the 100/300 case, the output field becomes 150. Sums outside 16 bits wrap when
            // stored.
            c.V1 = (uint)(mem.ReadU16((uint)c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
            uint lhs506969647 = c.V1;
            uint rhs506969647 = c.V0;
            c.V1 = lhs506969647 + rhs506969647;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs506969647, rhs506969647);
            mem.WriteU16((uint)c.S3, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3, c.V1);
            // Fields at offsets 2, 4 and 6 repeat the same subtract, scale, add and store steps
            // into the matching output offsets.
            c.V0 = (uint)(short)(mem.ReadU16((uint)(c.S2 + 2U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 2U, c.V0);
            c.A0 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 2U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 2U, c.A0);
            c.A1 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint lhs992947666 = c.V0;
            uint rhs992947666 = c.A0;
            c.A0 = lhs992947666 - rhs992947666;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs992947666, rhs992947666);
            c.RA = 2148197256U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = (uint)(mem.ReadU16((uint)(c.S0 + 2U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2U, c.V1);
            uint lhs1841000835 = c.V1;
            uint rhs1841000835 = c.V0;
            c.V1 = lhs1841000835 + rhs1841000835;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs1841000835, rhs1841000835);
            mem.WriteU16((uint)(c.S3 + 2U), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 2U, c.V1);
            c.V0 = (uint)(short)(mem.ReadU16((uint)(c.S2 + 4U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 4U, c.V0);
            c.A0 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 4U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4U, c.A0);
            c.A1 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint lhs2137412590 = c.V0;
            uint rhs2137412590 = c.A0;
            c.A0 = lhs2137412590 - rhs2137412590;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs2137412590, rhs2137412590);
            c.RA = 2148197292U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = (uint)(mem.ReadU16((uint)(c.S0 + 4U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4U, c.V1);
            uint lhs3499878 = c.V1;
            uint rhs3499878 = c.V0;
            c.V1 = lhs3499878 + rhs3499878;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs3499878, rhs3499878);
            mem.WriteU16((uint)(c.S3 + 4U), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 4U, c.V1);
            c.V0 = (uint)(short)(mem.ReadU16((uint)(c.S2 + 6U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 6U, c.V0);
            c.A0 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 6U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 6U, c.A0);
            c.A1 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint lhs2238075363 = c.V0;
            uint rhs2238075363 = c.A0;
            c.A0 = lhs2238075363 - rhs2238075363;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs2238075363, rhs2238075363);
            c.RA = 2148197328U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The VecInterpolate arguments are loaded before the last field is stored because they
            // do not depend on it: A0 is the third argument, A1 the fourth, A2 the factor and A3
            // the seventh.
            c.A0 = (uint)(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = (uint)(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.V1 = (uint)(mem.ReadU16((uint)(c.S0 + 6U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6U, c.V1);
            c.A3 = (uint)(c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            uint lhs2674033996 = c.V1;
            uint rhs2674033996 = c.V0;
            c.V1 = lhs2674033996 + rhs2674033996;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs2674033996, rhs2674033996);
            mem.WriteU16((uint)(c.S3 + 6U), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 6U, c.V1);
            c.RA = 2148197360U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Quatern_VecInterpolate__FP8coorddefT0iT0(c, m);
        // return
            c.RA = (uint)(mem.ReadU32((uint)(c.SP + 44U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44U, c.RA);
            c.S6 = (uint)(mem.ReadU32((uint)(c.SP + 40U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40U, c.S6);
            c.S5 = (uint)(mem.ReadU32((uint)(c.SP + 36U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36U, c.S5);
            c.S4 = (uint)(mem.ReadU32((uint)(c.SP + 32U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            c.S3 = (uint)(mem.ReadU32((uint)(c.SP + 28U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            c.S2 = (uint)(mem.ReadU32((uint)(c.SP + 24U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            c.S1 = (uint)(mem.ReadU32((uint)(c.SP + 20U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = (uint)(mem.ReadU32((uint)(c.SP + 16U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            uint temp_sp2 = c.SP;
            // Pops the 48-byte frame so SP returns to the caller's value.
            c.SP = c.SP + 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, temp_sp2);
            return;
        }
    }
}
