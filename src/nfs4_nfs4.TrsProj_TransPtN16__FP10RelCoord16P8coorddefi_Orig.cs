/*
 * Two vertex routines and two weather entry points run MIPS-style code against a CPU register
 * context and emulated memory. Arguments come in through A0–A3 (and the stack), results go out in
 * V0 or memory, and each routine drops SP for its own scratch frame. The first routine sends
 * 16-bit point pairs through the GTE and copies three 32-bit results per point; the second calls
 * transform per vertex, adds an offset vector, divides by 1024 and packs 16-bit records. Public
 * entry points run a registered hook from the hook slot table when one is set and otherwise call
 * the _Orig body. With CPU tracking on, each register and memory step is mirrored into PgxpCpu
 * using the matching register numbers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Transforms A2 points. Each pass reads two halfwords from a 4-byte source entry at A0 and
        /// writes three words to a 12-byte destination record at A1. A zero count touches no
        /// memory; any nonzero count, taken as unsigned, runs exactly that many passes. On return
        /// A0, A1 and A3 are left past the data, and SP is back where it started.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TrsProj_TransPtN16__FP10RelCoord16P8coorddefi_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint s = c.SP;
            // 24-byte scratch frame: bytes 0–7 hold the two input words for the GTE, and bytes
            // 8–19 receive its three results.
            c.SP = c.SP - 24u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, s);
            // A3 walks each record's first word, while A1 (bumped by 8 below) walks its third
            // word. Both step by 12, so each record is filled through two pointers.
            c.A3 = c.A1; 
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            uint @as, by, @do, @if, @in, @is, on, @or, acc, @add, @and, cue, dir, emm;
            // With a zero count only V1 is set, to all ones; nothing is read or written.
            if (c.A2 == 0u)
            {
                @as = c.A2;
                c.V1 = c.A2 - 1u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)-1, c.V1, @as);
            }
            else
            {
                by = c.A2;
                c.V1 = c.A2 - 1u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)-1, c.V1, by);
                @do = c.SP;
                c.A2 = c.SP + 8u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)8, c.A2, @do);
                // T0 is the stop value. V1 starts at count-1 and drops once per pass, so for count
                // 3 it goes 2, 1, 0, -1 and the loop stops after the third pass.
                c.T0 = uint.MaxValue;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                @if = c.A1;
                c.A1 = c.A1 + 8u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)8, c.A1, @if);
                while (true)
                {
                    // Polled once per pass, before any of that pass's memory work.
                    Interrupts.Poll(c,m); 
                    c.V0 = b.ReadU16((uint)(c.A0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    // The first input word gets the source's first halfword in its low half and
                    // zero in its high half. The second halfword goes into the low half of the
                    // word at SP+4, whose high half is not written here.
                    b.WriteU16(c.SP + 2u, (ushort)(0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 2u, 0u);
                    b.WriteU16(c.SP, (ushort)(c.V0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP, c.V0);
                    c.V0 = b.ReadU16(c.A0 + 2u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2u, c.V0);
                    b.WriteU16(c.SP + 4u, (ushort)(c.V0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 4u, c.V0);
                    // The two scratch words go into GTE data registers 0 and 1 before MvmvaOp. The
                    // results are read back from registers 25–27 and stored at SP+8, SP+12 and
                    // SP+16.
                    @in = b.ReadU32((uint)(c.SP));
                    Gte.Write(0, @in);
                    PgxpCpu.Lwc2(0, c.SP, @in);
                    @is = b.ReadU32((uint)(c.SP + 4u));
                    Gte.Write(1, @is);
                    PgxpCpu.Lwc2(1, c.SP + 4u, @is);
                    Gte.MvmvaOp(12, false, 0, 0, 0);
                    on = Gte.Read(25); b.WriteU32(c.A2, on); PgxpCpu.Swc2(25, c.A2, on);
                    @or = Gte.Read(26); b.WriteU32(c.A2 + 4, @or); PgxpCpu.Swc2(26, c.A2 + 4, @or);
                    acc = Gte.Read(27); b.WriteU32(c.A2 + 8, acc); PgxpCpu.Swc2(27, c.A2 + 8, acc);
                    // Results move from scratch to the record: SP+8 to A3 (offset 0), SP+12 to
                    // A1-4 (offset 4), SP+16 to A1 (offset 8).
                    c.V0 = b.ReadU32(c.SP + 8u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8u, c.V0);
                    @add = c.A0;
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, @add);
                    b.WriteU32(c.A3, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                    c.V0 = b.ReadU32(c.SP + 12u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 12u, c.V0);
                    @and = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, @and);
                    b.WriteU32(c.A1 - 4u, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 4u, c.V0);
                    c.V0 = b.ReadU32(c.SP + 16u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                    cue = c.A3;
                    c.A3 = c.A3 + 12u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)12, c.A3, cue);
                    b.WriteU32(c.A1, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    // The exit test comes after the stores, so the last record is still written.
                    // A1 gets one more step after the loop, making up for the in-loop step that
                    // the break skips.
                    if (c.V1 == c.T0)
                    {
                        break;
                    }
                    dir = c.A1;
                    c.A1 = c.A1 + 12u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)12, c.A1, dir);
                }
                emm = c.A1;
                c.A1 = c.A1 + 12u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)12, c.A1, emm);
            }
            // Releases the 24-byte scratch frame; the scratch contents are left in memory.
            uint emn = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, emn);
        }

        /// <summary>
        /// If hook slot 0x680 holds a delegate, it runs instead of the built-in body and that body
        /// is skipped. A hook therefore has to produce every result itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(0x680)]
        public static void TrsProj_TransformProjectVertex__FP10matrixtdefP8coorddefiT1P12Draw_tVertex(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __h = __HookSlots[0x680]; if (__h != null) { __h(c, m); return; }
            TrsProj_TransformProjectVertex__FP10matrixtdefP8coorddefiT1P12Draw_tVertex_Orig(c, m);
        }

        /// <summary>
        /// For each vertex, calls transform with A3's current 12-byte entry and the A0 value, then
        /// adds the three words at A1 to its output. Each sum is shifted right by 10 and stored as
        /// one 8-byte record: three halfwords plus the constant 10, written to the buffer passed as
        /// the fifth argument. The count in A2 is compared as signed, so zero or a negative count
        /// writes nothing. S0–S7 and RA are saved in the 72-byte frame and restored before return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TrsProj_TransformProjectVertex__FP10matrixtdefP8coorddefiT1P12Draw_tVertex_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, s);
            b.WriteU32((uint)(c.SP + 40u), c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            // After the 72-byte drop, SP+88 is the caller's SP+16, which is the first argument
            // passed on the stack: the output buffer pointer.
            c.S2 = b.ReadU32((uint)(c.SP + 88u));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            b.WriteU32((uint)(c.SP + 60u), c.S7);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60u, c.S7);
            // The arguments are copied into saved registers because transform is called inside the
            // loop and may overwrite A0–A3.
            c.S7 = c.A0; 
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            b.WriteU32((uint)(c.SP + 48u), c.S4);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            c.S4 = c.A1; 
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            b.WriteU32((uint)(c.SP + 52u), c.S5);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
            c.S5 = c.A2; 
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            b.WriteU32((uint)(c.SP + 44u), c.S3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            c.S3 = c.A3; 
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            b.WriteU32((uint)(c.SP + 36u), c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            // S1 counts the vertices already done and is the loop index.
            c.S1 = 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            b.WriteU32((uint)(c.SP + 64u), c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            b.WriteU32((uint)(c.SP + 56u), c.S6);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56u, c.S6);
            // Signed test: a count of zero or any value with the top bit set skips the loop.
            if ((int)c.S5 > 0)
            {
                // S0 is saved on both paths because the shared exit code restores it either way.
                b.WriteU32((uint)(c.SP + 32u), c.S0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
                // S6 holds the constant 10, written into the fourth halfword of every record.
                c.S6 = 10u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                uint @as, by, @do, @if, @in, @is, on, @or, acc, @add, @and, cue, dir, emm, emn, emo, emp, emq;
                @as = c.S2;
                // S0 tracks S2+6, the last halfword of the current record. Both step by 8, so S0-4
                // and S0-2 point to the record's second and third halfwords.
                c.S0 = c.S2 + 6u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)6, c.S0, @as);
                while (true)
                {
                    Interrupts.Poll(c,m); 
                    c.A0 = c.S3;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.S7;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    by = c.SP;
                    // transform's third argument is the scratch block at SP+16. The words at
                    // SP+16, +20 and +24 are read back afterwards as its three outputs.
                    c.A2 = c.SP + 16u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, by);
                    // RA is loaded with a fixed return address, as a jump-and-link would set it.
                    // The saved RA is reloaded from the frame at exit.
                    c.RA = 0x800E2948u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    transform(c,m);
                    c.V0 = b.ReadU32((uint)(c.SP + 16));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                    c.V1 = b.ReadU32((uint)(c.S4));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4, c.V1);
                    @do = c.S3;
                    c.S3 = c.S3 + 12u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)12, c.S3, @do);
                    @if = c.V0;
                    @in = c.V1;
                    c.V0 = @if + @in;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, @if, @in);
                    @is = c.V0;
                    // The shift is arithmetic, so it keeps the sign and rounds toward minus
                    // infinity: a sum of 10240 gives 10, -1 gives -1, and -1536 gives -2. Only the
                    // low 16 bits are stored.
                    c.V0 = (uint)(((int)(c.V0)) >> 10);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, @is);
                    b.WriteU16((uint)(c.S2), (ushort)(c.V0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                    c.V0 = b.ReadU32((uint)(c.SP + 20));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                    c.V1 = b.ReadU32((uint)(c.S4 + 4));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 4u, c.V1);
                    on = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, on);
                    @or = c.V0;
                    acc = c.V1;
                    c.V0 = @or + acc;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, @or, acc);
                    @add = c.V0;
                    c.V0 = (uint)(((int)(c.V0)) >> 10);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, @add);
                    b.WriteU16((uint)(c.S0 - 4), (ushort)(c.V0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 - 4u, c.V0);
                    c.V0 = b.ReadU32((uint)(c.SP + 24));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                    c.V1 = b.ReadU32((uint)(c.S4 + 8));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 8u, c.V1);
                    @and = c.S2;
                    // S2 moves to the next record before this record's remaining halfwords are
                    // written, which is why those stores use S0-based addresses.
                    c.S2 = c.S2 + 8u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)8, c.S2, @and);
                    b.WriteU16((uint)(c.S0), (ushort)(c.S6));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0, c.S6);
                    cue = c.V0;
                    dir = c.V1;
                    c.V0 = cue + dir;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cue, dir);
                    emm = c.V0;
                    c.V0 = (uint)(((int)(c.V0)) >> 10);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, emm);
                    b.WriteU16((uint)(c.S0 - 2), (ushort)(c.V0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 - 2u, c.V0);
                    emn = c.S1;
                    emo = c.S5;
                    // The loop continues while the updated S1 is below the count, compared as
                    // signed. A count of 3 runs passes with S1 at 0, 1 and 2.
                    c.V0 = (uint)((int)(emn) < (int)(emo) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 21, c.V0, emn, emo);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    emp = c.S0;
                    c.S0 = c.S0 + 8u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, emp);
                }
                emq = c.S0;
                // This last step of S0 has no lasting effect, because S0 is reloaded from the
                // frame just below.
                c.S0 = c.S0 + 8u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, emq);
            }
            else
            {
                b.WriteU32((uint)(c.SP + 32u), c.S0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
            // Restores RA and S7 down to S0 from the frame in reverse order, so the caller gets
            // back its saved registers.
            c.RA = b.ReadU32((uint)(c.SP + 64));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            c.S7 = b.ReadU32((uint)(c.SP + 60));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
            c.S6 = b.ReadU32((uint)(c.SP + 56));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
            c.S5 = b.ReadU32((uint)(c.SP + 52));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
            c.S4 = b.ReadU32((uint)(c.SP + 48));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            c.S3 = b.ReadU32((uint)(c.SP + 44));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            c.S2 = b.ReadU32((uint)(c.SP + 40));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 36));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 32));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            uint emr = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, emr);
        }

        /// <summary>
        /// Same dispatch for hook slot 0x681: a registered delegate replaces the built-in body
        /// entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(0x681)]
        public static void Weather_GetNumParticles__Fi(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __h = __HookSlots[0x681]; if (__h != null) { __h(c, m); return; }
            Weather_GetNumParticles__Fi_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the 32-bit word at 0x801246F8, built as 0x80120000 plus offset 18168. A0
        /// is not read and no stack frame is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Weather_GetNumParticles__Fi_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80120000u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32((uint)(c.V0 + 18168u));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18168u, c.V0);
        }

        /// <summary>
        /// Same dispatch for hook slot 0x682: a registered delegate replaces the call; otherwise
        /// the built-in body runs with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(0x682)]
        public static void Weather_SetMatrix__FP10matrixtdef(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __h = __HookSlots[0x682]; if (__h != null) { __h(c, m); return; }
            Weather_SetMatrix__FP10matrixtdef_Orig(c, m);
        }
    }
}
