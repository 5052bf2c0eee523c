/*
 * Updates the record whose address arrives in A0 by working on emulated CPU registers and memory,
 * and repeats each register operation into the PGXP tracker when tracking is on. It first adds a
 * scaled spline-distance gap into an accumulator at offset 12. It turns that accumulator into a
 * count, adds the count to a halfword of the object at offset 4, wraps the sum once against a
 * global limit and stores it at offset 16. It then repeats one update pattern for the words at
 * 160, 164, 168, 1396 and 1380 of the objects the record points to: the gap between a target and a
 * stored value goes to fixedmult with the word at offset 0, and the returned V0 is added to the
 * stored value. Sums at offsets 32 to 48 are rebuilt from the object at offset 4 plus the updated
 * values, and a lane-index call on offsets 16 and 48 fills offset 52. S0 holds the record address
 * throughout, so every call must leave S0 intact.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update__10AIDelayCar_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory; the
            // typed reference is used for every read and write below.
            PSMemory mem = (PSMemory)m;
            // lhs and rhs capture the operands before an instruction overwrites one of its own
            // sources, as the subtraction into A0 below does, so the tracker receives the values
            // that were actually combined.
            uint lhs, rhs;
            // Function prologue - save registers to stack
            uint sp_save = c.SP;
            // The frame is 56 bytes. S0 and RA are saved at its top (offsets 48 and 52), and
            // offsets 16 to 40 are scratch for the differences and gaps computed later.
            c.SP = c.SP - 56;
            // Each Pgxp.CpuTracking line passes the preceding operation to the tracker using MIPS
            // register numbers (29 SP, 16 S0, 31 RA, 2 V0, 3 V1, 4 to 7 A0 to A3), matching the
            // registers written by the line above it.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, sp_save);
            mem.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
            // S0 keeps the record address for the whole method: every field access below is
            // relative to it, and it is read again right after each call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 52, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
            // The pointers at record offsets 8 and 4 are passed as the call's two arguments, and
            // its result comes back in V0.
            c.A0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8, c.A0);
            c.A1 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
            // RA is loaded with a fixed value before each call, as a jump-and-link would leave it;
            // the caller's own RA is safe in the frame and restored at the end.
            c.RA = 0x8005b354;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
            c.A0 = mem.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            // The returned value minus the accumulator at offset 12 becomes the first fixedmult
            // argument, and the word at offset 0 the second; that second argument is reloaded
            // before every later fixedmult call.
            lhs = c.V0; rhs = c.A0;
            c.A0 = (uint)(c.V0 - c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
            c.RA = 0x8005b364;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The multiplier is built in two steps, upper half 0x2aaa then OR with 0xaaab, giving
            // 0x2aaaaaab.
            c.A0 = 0x2aaa0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = mem.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
            {
                uint _tmp = c.A0;
                c.A0 = c.A0 | 0xaaab;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0xaaab, c.A0, _tmp);
            }
            lhs = c.V1; rhs = c.V0;
            // The accumulator at offset 12 gains fixedmult's result and is written back before the
            // multiply result is used.
            c.V1 = (uint)(c.V1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            // This is a signed 64-bit product split into LO and HI; only HI is read below.
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.A0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.A0) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true);
            mem.WriteU32(c.S0 + 12, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 12, c.V1);
            lhs = c.V1;
            // V1 becomes 0 for a non-negative accumulator and -1 for a negative one.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, lhs);
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
            // The count is HI shifted right arithmetically by 16, minus that sign word, so a
            // negative accumulator gets one added. For example, HI 0x00030000 with a positive
            // accumulator gives 3, and HI 0xFFFC0000 with a negative accumulator gives -4 + 1 =
            // -3.
            c.V0 = (uint)((int)c.A3 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 16, c.V0, c.A3);
            lhs = c.V0; rhs = c.V1;
            c.V1 = (uint)(c.V0 - c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
            // A non-negative count tests only the upper limit, and a negative count tests only
            // below zero. Each side applies the limit at most once.
            if ((int)c.V1 >= 0)
            {
                c.V0 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                // The base the count is added to is the sign-extended halfword at offset 8 of the
                // object at record offset 4.
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8, c.V0);
                c.A0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The limit is a global word read from the fixed address 0x80140000 - 9540.
                c.A0 = mem.ReadU32(c.A0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540, c.A0);
                lhs = c.V0; rhs = c.V1;
                c.V1 = (uint)(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
                // The compare is signed, and a sum equal to the limit also wraps. For example,
                // base 10, count 5 and limit 12 give 15, which is not below 12, so 3 is kept.
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0);
                if (c.V0 == 0)
                {
                    lhs = c.V1; rhs = c.A0;
                    // The (int) cast makes this long arithmetic; truncating back to uint gives the
                    // same 32 bits as a wrapping subtraction.
                    c.V1 = (uint)(c.V1 - (int)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                }
            }
            else
            {
                c.V0 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8, c.V0);
                lhs = c.V0; rhs = c.V1;
                c.V1 = (uint)(c.V0 + (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
                // For example, base 2 and count -5 give -3, and adding a limit of 12 yields 9.
                if ((int)c.V1 < 0)
                {
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 9540);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                    lhs = c.V1; rhs = c.V0;
                    c.V1 = (uint)(c.V1 + (int)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
            }
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            // The wrapped value goes to offset 16, where the lane-index call later reads it as its
            // first argument.
            mem.WriteU32(c.S0 + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16, c.V1);
            c.V1 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            // The next three blocks compute, for each of offsets 160, 164 and 168, the object at
            // record offset 8 minus the object at record offset 4, and save each difference to
            // stack slots 16, 20 and 24.
            c.A0 = mem.ReadU32(c.V0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 160, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 160, c.V0);
            lhs = c.A0; rhs = c.V0;
            c.A0 = (uint)(c.A0 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
            mem.WriteU32(c.SP + 16, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            c.A2 = mem.ReadU32(c.V0 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 164, c.A2);
            c.V0 = mem.ReadU32(c.V1 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 164, c.V0);
            lhs = c.A2; rhs = c.V0;
            c.A2 = (uint)(c.A2 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
            mem.WriteU32(c.SP + 20, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 20, c.A2);
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            c.A1 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
            c.V1 = mem.ReadU32(c.V0 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 168, c.V1);
            c.V0 = mem.ReadU32(c.A1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 168, c.V0);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.SP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
            // Each difference minus the stored value at record offset 20, 24 or 28 gives a gap,
            // held in A0, A2 and V1 and saved to stack slots 32, 36 and 40.
            lhs = c.A0; rhs = c.V0;
            c.A0 = (uint)(c.A0 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
            mem.WriteU32(c.SP + 32, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 32, c.A0);
            c.V0 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24, c.V0);
            lhs = c.A2; rhs = c.V0;
            c.A2 = (uint)(c.A2 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
            mem.WriteU32(c.SP + 36, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 36, c.A2);
            c.V0 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.SP + 40, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
            // This is the first of three identical updates: fixedmult on the gap and the word at
            // offset 0, with the result added to the stored value. A0 still holds the first gap
            // here.
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            c.RA = 0x8005b480;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.S0 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20, c.V1);
            // The second and third gaps are reloaded from the stack rather than taken from A2 and
            // V1, which the code does not rely on across a call.
            c.A0 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36, c.A0);
            c.RA = 0x8005b49c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.S0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24, c.V1);
            c.A0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40, c.A0);
            c.RA = 0x8005b4b8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
            // A0 takes the pointer at offset 4 so the three sums below share one base.
            c.A0 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.S0 + 28, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 28, c.V1);
            // Offsets 32, 36 and 40 receive that object's words at 160, 164 and 168 plus the
            // just-updated values at 20, 24 and 28. The updates must come first, or the sums would
            // use the values left by the previous run.
            c.V0 = mem.ReadU32(c.A0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
            lhs = c.V0; rhs = c.V1;
            c.V0 = (uint)(c.V0 + (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU32(c.S0 + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
            lhs = c.V0; rhs = c.V1;
            c.V0 = (uint)(c.V0 + (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU32(c.S0 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 168, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
            // A1 is set here for the fixedmult call that follows.
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            lhs = c.V0; rhs = c.V1;
            c.V0 = (uint)(c.V0 + (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU32(c.S0 + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            // V1 keeps the pointer from offset 4 so that A0 can be reused for the first operand.
            c.V1 = (uint)c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            c.A0 = mem.ReadU32(c.V0 + 1396);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 1396, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 1396);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1396, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
            // The gap for the word at 1396 is the difference between the two objects minus the
            // stored value at offset 44, following the same pattern as the three components above.
            lhs = c.A0; rhs = c.V0;
            c.A0 = (uint)(c.A0 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
            lhs = c.A0; rhs = c.V1;
            c.A0 = (uint)(c.A0 - (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
            c.RA = 0x8005b524;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = mem.ReadU32(c.S0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
            c.A0 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.S0 + 44, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 44, c.V1);
            // Offset 48 gets the 1396 word of the object at offset 4 plus the updated value at 44,
            // built the same way as offsets 32 to 40.
            c.A1 = mem.ReadU32(c.A0 + 1396);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 1396, c.A1);
            c.A0 = mem.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16, c.A0);
            lhs = c.A1; rhs = c.V1;
            c.A1 = (uint)(c.A1 + (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
            mem.WriteU32(c.S0 + 48, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 48, c.A1);
            c.RA = 0x8005b548;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The call receives A0 = offset 16 and A1 = offset 48, and its V0 result is stored at
            // offset 52.
            AIWorld_LaneIndex__Fii(c, m);
            c.V1 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
            // The last update uses the 1380 word of the object at offset 8 alone, with no
            // subtraction of the other object, minus the stored value at 56. It goes to fixedmult,
            // and the result is added into offset 56.
            c.A0 = mem.ReadU32(c.S0 + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 56, c.A0);
            mem.WriteU32(c.S0 + 52, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 52, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 1380);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1380, c.V0);
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            lhs = c.V0; rhs = c.A0;
            c.A0 = (uint)(c.V0 - c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
            c.RA = 0x8005b564;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.V1 = mem.ReadU32(c.S0 + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 56, c.V1);
            lhs = c.V1; rhs = c.V0;
            c.V1 = (uint)(c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.S0 + 56, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 56, c.V1);
            // Function epilogue - restore registers from stack
            c.RA = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
            // The epilogue restores RA and S0 from the frame and releases the same 56 bytes, so
            // SP, S0 and RA are back to their values on entry.
            c.S0 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
            sp_save = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, sp_save);
            return;
        }
    }
}
