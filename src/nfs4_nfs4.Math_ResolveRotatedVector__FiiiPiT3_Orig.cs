/*
 * Rotates a two-component fixed-point vector by an angle, in MIPS-style code run over the shared
 * CpuContext registers and the emulated memory. Math_ResolveRotatedVector__FiiiPiT3_Orig takes x
 * in A0, y in A1, the angle in A2 and an output address in A3, plus a second output address on the
 * caller's stack. It scales the angle down by 256 and uses fixedsin, fixedcos and fixedmult to
 * compute x·cos − y·sin and x·sin + y·cos. Callee-saved registers are spilled to a 48-byte frame
 * and restored before return, and each step is echoed to PgxpCpu while Pgxp.CpuTracking is on.
 * Math_VectorLength__FP8coorddef runs either a hook from slot 939 or its _Orig routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Math_ResolveRotatedVector__FiiiPiT3_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            PSMemory b = (PSMemory)m;
            uint prevAngle = 0u;
            uint s = c.SP;
            // Reserves a 48-byte frame; the saves at offsets 16 to 40 and the read at SP+64 depend
            // on this size.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -48, c.SP, s);
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // x, y and the first output address move into S3, S4 and S5 so they survive the calls
            // below, which may overwrite the argument registers.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(19, 4, c.S3);
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(20, 5, c.S4);
            b.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            c.S5 = c.A3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 7, c.S5);
            b.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // Both branches save S0. A negative angle first gets 255 added, so the shift rounds
            // toward zero: -1 becomes 254 and shifts to 0, whereas -1 >> 8 alone gives -1; -256
            // becomes -1 and still shifts to -1.
            if ((int)c.A2 >= 0)
            {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            else
            {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                prevAngle = c.A2;
                c.A2 = c.A2 + 255u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 6, 255, c.A2, prevAngle);
            }
            uint angle = c.A2;
            // The arithmetic shift keeps the sign; S0 holds this value as the argument to both
            // fixedsin and fixedcos until it is reused at the first product.
            c.S0 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(16, 6, 8, c.S0, angle);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            // RA is loaded with a constant return address before each call, as a jal would do; the
            // caller's RA comes back from the stack at the end.
            c.RA = 2148131116u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedsin(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            // sin goes to S1 and cos to S2, and each is used twice across the four
            // multiplications.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 2, c.S1);
            c.RA = 2148131128u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedcos(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(18, 2, c.S2);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2148131144u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // First product is cos·x; its V0 is moved into S0 only after the next call's arguments
            // are set.
            fixedmult(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 20, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148131160u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 19, c.A1);
            // cos·x − sin·y, with uint wraparound, is the first component, stored through the
            // address that arrived in A3.
            uint minuend = c.S0;
            uint subtrahend = c.V0;
            c.S0 = minuend - subtrahend;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(16, 16, 2, c.S0, minuend, subtrahend);
            b.WriteU32(c.S5, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.S5, c.S0);
            c.RA = 2148131180u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 20, c.A1);
            // sin·x is held in S0 while the last product, cos·y, is computed.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148131196u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            uint addend1 = c.S0;
            uint addend2 = c.V0;
            // The second component is sin·x + cos·y.
            c.S0 = addend1 + addend2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 16, 2, c.S0, addend1, addend2);
            // SP+64 is the caller's SP+16, where the MIPS O32 convention places a fifth argument;
            // here it is the second output address.
            c.V0 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 64u, c.V0);
            b.WriteU32(c.V0, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.V0, c.S0);
            // The saved registers are reloaded; RA must be restored because every nested call
            // overwrote it.
            c.RA = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S5 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spEnd = c.SP;
            // Releases the frame, so SP returns to its value on entry.
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 48, c.SP, spEnd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(939)]
        public static void Math_VectorLength__FP8coorddef(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 939 replaces the routine entirely, and the _Orig version
            // is not run.
            System.Action<CpuContext, IMemory> hook = __HookSlots[939];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Math_VectorLength__FP8coorddef_Orig(c, m);
        }
    }
}
