/*
 * Computes per-object values for the object whose base address arrives in A0, writing the results
 * back into that object's memory. It forms six sums of three fixedmult results: the vectors at
 * 0xAC..0xB4 and 0x114..0x11C are each combined with the rows at 0xF0, 0xFC and 0x108, and the
 * results go to 0x418..0x42C. It then sets a flag at 0x478 from the first of those sums. Next it
 * stores two intatan angles at 0x6F8 and 0x6FC, with AIPhysic_GetDesiredVector__FP8Car_tObj called
 * between them. It also stores their difference, folded into -512..512, at 0x6DC.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works on the MIPS register file in CpuContext: A0 must hold the object base address, and
        /// SP must leave room for a 0x30-byte frame. S0, S1, S2 and RA are saved at SP+0x20..0x2C
        /// and restored before returning, so the caller sees them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_Preperation__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if m is not a PSMemory, so every caller
            // must pass that concrete type.
            var b = (PSMemory)m;
            // lhs and rhs keep each operation's inputs as they were before the destination
            // register is overwritten, so the PGXP calls can report both inputs and the result.
            uint lhs, rhs;

            lhs = c.SP;
            c.SP -= 0x30;
            // Each Pgxp.CpuTracking branch mirrors the step just done to PgxpCpu, using MIPS
            // register numbers: 29 SP, 31 RA, 16-18 S0-S2, 2-3 V0-V1, 4-7 A0-A3 and 8 T0.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x30), c.SP, lhs);
            b.WriteU32(c.SP + 0x28, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
            // The object base is kept in S2 because every later field access and call needs it,
            // and A0 is overwritten by each call's arguments.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 0x2C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x2C, c.RA);
            b.WriteU32(c.SP + 0x24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
            b.WriteU32(c.SP + 0x20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);

            // The first group sums fixedmult([0xAC],[0xF0]), fixedmult([0xB0],[0xF4]) and
            // fixedmult([0xB4],[0xF8]) and stores the total at 0x418.
            c.A0 = b.ReadU32(c.S2 + 0xAC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xAC, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xF0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xF0, c.A1);
            // RA is set to the return address a jal would leave, so any callee that saves or
            // inspects RA sees the expected value.
            c.RA = 0x8006B0DC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0xB0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB0, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xF4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xF4, c.A1);
            // The previous call's result is taken from V0 only after the next arguments are
            // loaded; this is safe because loading A0 and A1 does not touch V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006B0EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0xB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB4, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xF8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xF8, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006B0FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // S0 and S1 hold partial sums across calls because, as saved registers, callees are
            // expected to preserve them, while V0 is overwritten by every call.
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            c.A0 = b.ReadU32(c.S2 + 0xAC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xAC, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xFC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xFC, c.A1);
            // The third product is added only after the next group's first arguments (0xAC, 0xFC)
            // are already loaded, so each group overlaps the next.
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            // Wrapping int addition means an overflowing sum is stored truncated to 32 bits, not
            // clamped.
            b.WriteU32(c.S2 + 0x418, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x418, c.S0);
            c.RA = 0x8006B114;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The second group forms the same kind of sum against the row at 0xFC, 0x100, 0x104,
            // and the result is stored at 0x41C.
            c.A0 = b.ReadU32(c.S2 + 0xB0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB0, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x100, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006B124;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0xB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB4, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x104, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006B134;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            c.A0 = b.ReadU32(c.S2 + 0xAC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xAC, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x108, c.A1);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            b.WriteU32(c.S2 + 0x41C, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x41C, c.S0);
            c.RA = 0x8006B14C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The third group uses the row at 0x108, 0x10C, 0x110, and the result is stored at
            // 0x420.
            c.A0 = b.ReadU32(c.S2 + 0xB0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB0, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x10C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x10C, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006B15C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0xB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB4, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x110);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x110, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006B16C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            // From here the first operand is the vector at 0x114, 0x118, 0x11C. It is combined
            // with the same three rows, and the results go to 0x424, 0x428 and 0x42C.
            c.A0 = b.ReadU32(c.S2 + 0x114);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x114, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xF0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xF0, c.A1);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            b.WriteU32(c.S2 + 0x420, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x420, c.S0);
            c.RA = 0x8006B184;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x118);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x118, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xF4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xF4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006B194;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x11C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x11C, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xF8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xF8, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006B1A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            c.A0 = b.ReadU32(c.S2 + 0x114);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x114, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0xFC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0xFC, c.A1);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            b.WriteU32(c.S2 + 0x424, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x424, c.S0);
            c.RA = 0x8006B1BC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x118);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x118, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x100, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006B1CC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x11C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x11C, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x104, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006B1DC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            c.A0 = b.ReadU32(c.S2 + 0x114);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x114, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x108, c.A1);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            b.WriteU32(c.S2 + 0x428, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x428, c.S0);
            c.RA = 0x8006B1F4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x118);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x118, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x10C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x10C, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006B204;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x11C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x11C, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x110);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x110, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006B214;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            // The sum at 0x418 is read back now so that it is ready for the magnitude test below.
            c.V1 = b.ReadU32(c.S2 + 0x418);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x418, c.V1);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            b.WriteU32(c.S2 + 0x42C, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x42C, c.S0);

            // A0 becomes the absolute value of the 0x418 sum. For example, -1000 becomes 1000.
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            if ((int)c.V1 < 0)
            {
                lhs = 0;
                rhs = c.A0;
                c.A0 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
            }
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            // A0 can still be negative only for int.MinValue, whose negation wraps. Adding 0xFF
            // then makes the arithmetic shift round toward zero, as a signed division by 256
            // would.
            if ((int)c.A0 < 0)
            {
                lhs = c.A0;
                c.V1 = unchecked(c.A0 + 0xFF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)0xFF, c.V1, lhs);
            }
            lhs = c.V1;
            // These steps compute 25 * (|x| >> 8) using shifts and adds: v*2, plus v gives v*3,
            // times 8 gives v*24, plus v gives v*25.
            c.V1 = unchecked((uint)((int)c.V1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, lhs);
            lhs = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            lhs = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, lhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = unchecked((uint)((int)lhs + (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A0;
            // V0 is 1 when 25*(|x|>>8) is less than |x|. For x = -1000: 1000>>8 = 3, and 75 < 1000
            // gives 1. For x = 0: 0 < 0 gives 0.
            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
            // When the comparison fails (for example x = 0), 0 is stored at 0x478. Otherwise
            // 0x8000 is stored. Both branches load 0x8000 into V0.
            if (c.V0 == 0)
            {
                c.V0 = 0x8000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0x8000, c.V0, 0u);
                b.WriteU32(c.S2 + 0x478, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x478, 0u);
            }
            else
            {
                c.V0 = 0x8000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0x8000, c.V0, 0u);
                b.WriteU32(c.S2 + 0x478, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x478, c.V0);
            }

            // The three words of the row at 0x108 are copied to SP+0x10..0x18, and the first and
            // third are read back from the frame as the intatan arguments.
            c.A2 = b.ReadU32(c.S2 + 0x108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 0x108, c.A2);
            c.A3 = b.ReadU32(c.S2 + 0x10C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 0x10C, c.A3);
            c.T0 = b.ReadU32(c.S2 + 0x110);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 0x110, c.T0);
            b.WriteU32(c.SP + 0x10, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x10, c.A2);
            b.WriteU32(c.SP + 0x14, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x14, c.A3);
            b.WriteU32(c.SP + 0x18, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x18, c.T0);
            c.V1 = b.ReadU32(c.S2 + 0x6F0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x6F0, c.V1);
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = b.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
            c.A1 = b.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x18, c.A1);
            // Unless the word at 0x6F0 equals exactly 1, both arguments are negated before
            // intatan. For example, (300, -40) becomes (-300, 40).
            if (c.V1 != c.V0)
            {
                lhs = 0;
                rhs = c.A0;
                c.A0 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
                lhs = 0;
                rhs = c.A1;
                c.A1 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
            }
            c.RA = 0x8006B2B8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            intatan(c, m);
            // The first angle stays in S0, which the next two calls are expected to preserve, and
            // is also stored at 0x6F8. A0 is reset to the object base for the next call.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            b.WriteU32(c.S2 + 0x6F8, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x6F8, c.S0);
            c.RA = 0x8006B2C8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The values at 0x6D0 and 0x6D8 are read after this call returns, so the call must
            // come before those loads.
            AIPhysic_GetDesiredVector__FP8Car_tObj(c, m);
            c.A0 = b.ReadU32(c.S2 + 0x6D0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x6D0, c.A0);
            c.A1 = b.ReadU32(c.S2 + 0x6D8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x6D8, c.A1);
            c.RA = 0x8006B2D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            intatan(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // V1 is the first angle minus the second. It is folded by 0x400 so that the value
            // stored at 0x6DC lies in -512..512, with both ends kept as they are.
            lhs = c.S0;
            rhs = c.A0;
            c.V1 = unchecked((uint)((int)lhs - (int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 4, c.V1, lhs, rhs);
            lhs = c.V1;
            c.V0 = (uint)(((int)c.V1 < -512) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(-512), c.V0, lhs);
            // Below -512, 0x400 is added. For example, 100 - 900 = -800 becomes 224.
            if (c.V0 != 0)
            {
                lhs = c.V1;
                c.V0 = unchecked(c.V1 + 0x400);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x400, c.V0, lhs);
                b.WriteU32(c.S2 + 0x6DC, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x6DC, c.V0);
            }
            else
            {
                lhs = c.V1;
                c.V0 = unchecked(c.V1 + 0x400);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x400, c.V0, lhs);
                lhs = c.V1;
                c.V0 = (uint)(((int)c.V1 < 513) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)513, c.V0, lhs);
                // From -512 through 512 the difference is stored unchanged. For example, 300 - 100
                // = 200 stays 200.
                if (c.V0 != 0)
                {
                    b.WriteU32(c.S2 + 0x6DC, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x6DC, c.V1);
                }
                else
                {
                    // Above 512, the raw difference is written first and then overwritten with V1
                    // - 0x400. For example, 900 - 100 = 800 ends as -224.
                    b.WriteU32(c.S2 + 0x6DC, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x6DC, c.V1);
                    lhs = c.V1;
                    c.V0 = unchecked(c.V1 - 0x400);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-0x400), c.V0, lhs);
                    b.WriteU32(c.S2 + 0x6DC, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x6DC, c.V0);
                }
            }
            // The second intatan result, not the difference, is stored at 0x6FC.
            b.WriteU32(c.S2 + 0x6FC, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 0x6FC, c.A0);
            // The saved RA and S0-S2 are restored from the same offsets they were written to, and
            // the frame is released last so those reads still use the method's own frame.
            c.RA = b.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x2C, c.RA);
            c.S2 = b.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
            c.S1 = b.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
            lhs = c.SP;
            c.SP = unchecked((uint)((int)c.SP + 0x30));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, c.SP, lhs);
        }
    }
}
