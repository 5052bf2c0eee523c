/*
 * Updates the nine-word block at A0 in place over four passes, built only from calls to transpose,
 * transmult, submatrix, scalematrix and addmatrix on scratch areas in a 256-byte stack frame. In
 * each pass, transpose and transmult combine the block with itself into SP+0x10. submatrix then
 * combines that result with a 36-byte constant at 0x80124AE0 into SP+0x60. An inner loop builds a
 * running total at SP+0xB0 from repeated transmult products, each scaled by one of three words
 * read from 0x80124B08 onward. The total is finally combined with a copy of the current block and
 * written back through the pointer in S4, which the next pass reads.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Runtime.ExceptionServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Guest-style routine: arguments and results travel only through the CpuContext registers
        /// and guest memory, and every callee-saved register is stored in the frame and reloaded
        /// before the frame is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void reorthogonalize_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is some other IMemory implementation; the
            // ReadU32 and WriteU32 calls below need the PSMemory type.
            PSMemory b = (PSMemory)m;
            uint prev;
            prev = c.SP;
            // 0xFF00 read as a short is -256, so this lowers SP by 256 bytes with wraparound.
            // Example: SP 0x801FFF00 becomes 0x801FFE00, giving scratch space at SP+0x10..SP+0xD4
            // and save slots at SP+216..SP+252.
            c.SP = (uint)(c.SP + unchecked((uint)(short)((ushort)(0xFF00))));
            // Each Pgxp-guarded call repeats the operation just above it into shadow tracking,
            // using the register's index (29 for SP, 20 for S4 and so on). These calls must stay
            // paired with their operations and in the same order.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((ushort)(0xFF00))), c.SP, prev);
            // Each callee-saved register is stored before its first overwrite, so moving an
            // assignment such as the one to S4 above its store would lose the caller's value.
            b.WriteU32((uint)(c.SP + 232), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 232), c.S4);
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            b.WriteU32((uint)(c.SP + 240), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 240), c.S6);
            // S6 counts finished outer passes; the test at the bottom of the loop stops after
            // four.
            c.S6 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            b.WriteU32((uint)(c.SP + 228), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 228), c.S3);
            prev = c.SP;
            // S3 = SP+0x38, a 36-byte scratch area used first as transpose output, then as
            // transmult output in the inner loop, then as a copy of the argument block.
            c.S3 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x38))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, unchecked((short)((ushort)(0x38))), c.S3, prev);
            // 2148663296 is 0x80120000; adding 0x4AE0 gives 0x80124AE0, the start of the 36-byte
            // constant data this method reads.
            c.A3 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            prev = c.A3;
            c.A3 = (uint)(c.A3 + unchecked((uint)(short)((ushort)(0x4AE0))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)((ushort)(0x4AE0))), c.A3, prev);
            b.WriteU32((uint)(c.SP + 248), c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (uint)(c.SP + 248), c.FP);
            prev = c.A3;
            // FP = 0x80124B00 marks the end of the constant-copy loops: two 16-byte blocks
            // (0x80124AE0 and 0x80124AF0) are copied before V0 reaches it, then the word at FP
            // itself is copied, giving 36 bytes.
            c.FP = (uint)(c.A3 + unchecked((uint)(short)((ushort)(0x20))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 7, unchecked((short)((ushort)(0x20))), c.FP, prev);
            b.WriteU32((uint)(c.SP + 236), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 236), c.S5);
            prev = c.SP;
            // S5 = SP+0x88 holds the running product in the inner loop and first receives a copy
            // of the constant block.
            c.S5 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x88))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, unchecked((short)((ushort)(0x88))), c.S5, prev);
            b.WriteU32((uint)(c.SP + 244), c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 244), c.S7);
            prev = c.SP;
            // S7 = SP+0x58 = S3+0x20 is the end marker for copying the 36 bytes at S3 into S5.
            c.S7 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x58))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 29, unchecked((short)((ushort)(0x58))), c.S7, prev);
            b.WriteU32((uint)(c.SP + 252), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 252), c.RA);
            b.WriteU32((uint)(c.SP + 224), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 224), c.S2);
            b.WriteU32((uint)(c.SP + 220), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 220), c.S1);
            b.WriteU32((uint)(c.SP + 216), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 216), c.S0);
            // A0 carries the argument pointer into the first transpose call; it is reset to S4 at
            // the bottom of each pass because the calls and copies in between reuse A0.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            // Outer loop: runs exactly four times, driven by S6.
            while (true) {
                // Interrupts are polled at the head of every loop, including each copy loop, so
                // long runs of this method still let pending interrupts through.
                Interrupts.Poll(c, m);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // RA is set to the guest return address of the call site before each call, so a
                // callee that saves or reads RA sees a consistent value; the caller's RA was
                // already saved at SP+252.
                c.RA = 0x800F1070u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // transpose gets the argument block (A0 = S4) and the scratch area SP+0x38 (A1).
                transpose(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                prev = c.SP;
                c.A2 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x10))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)((ushort)(0x10))), c.A2, prev);
                c.RA = 0x800F1080u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // transmult gets SP+0x38, the argument block and SP+0x10; SP+0x10 is what the next
                // call reads.
                transmult(c, m);
                prev = c.SP;
                c.A0 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x10))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)((ushort)(0x10))), c.A0, prev);
                c.A1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 = (uint)(c.A1 + unchecked((uint)(short)((ushort)(0x4AE0))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)((ushort)(0x4AE0))), c.A1, prev);
                prev = c.SP;
                c.A2 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x60))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)((ushort)(0x60))), c.A2, prev);
                c.RA = 0x800F1094u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // submatrix gets SP+0x10, the constant block at 0x80124AE0 and SP+0x60. The inner
                // loop then reads SP+0x60 as the second argument to every transmult call.
                submatrix(c, m);
                prev = c.SP;
                c.V1 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x88))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)((ushort)(0x88))), c.V1, prev);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x4AE0))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)(0x4AE0))), c.V0, prev);
                // Copies the constant block into SP+0x88 to seed the running product. V0 steps by
                // 16 and exits when it equals FP, so the loop body runs twice and leaves V1 on the
                // second destination block.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T0 = b.ReadU32((uint)(c.V0 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.V0 + 0), c.T0);
                    c.T1 = b.ReadU32((uint)(c.V0 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.V0 + 4), c.T1);
                    c.T2 = b.ReadU32((uint)(c.V0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.V0 + 8), c.T2);
                    c.A3 = b.ReadU32((uint)(c.V0 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V0 + 12), c.A3);
                    b.WriteU32((uint)(c.V1 + 0), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.V1 + 0), c.T0);
                    b.WriteU32((uint)(c.V1 + 4), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 4), c.T1);
                    b.WriteU32((uint)(c.V1 + 8), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.V1 + 8), c.T2);
                    b.WriteU32((uint)(c.V1 + 12), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.V1 + 12), c.A3);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)(0x10))), c.V0, prev);
                    // The exit test comes before V1 advances, so on exit V1 still points at
                    // SP+0x98, the last block written.
                    if (c.V0 == c.FP) {
                        break;
                    }
                    prev = c.V1;
                    c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                }
                // Advances V1 to SP+0xA8 for the ninth word, read from 0x80124B00. The whole copy
                // therefore covers SP+0x88..SP+0xAB.
                prev = c.V1;
                c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                c.T0 = b.ReadU32((uint)(c.FP + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.FP, c.T0);
                b.WriteU32((uint)(c.V1 + 0), c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.V1 + 0), c.T0);
                prev = c.SP;
                // A second 36-byte copy of the same constant goes to SP+0xB0..SP+0xD3, which
                // serves as the accumulator that addmatrix updates in place.
                c.V1 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0xB0))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)((ushort)(0xB0))), c.V1, prev);
                c.T0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                prev = c.T0;
                c.V0 = (uint)(c.T0 + unchecked((uint)(short)((ushort)(0x4AE0))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, unchecked((short)((ushort)(0x4AE0))), c.V0, prev);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T1 = b.ReadU32((uint)(c.V0 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.V0 + 0), c.T1);
                    c.T2 = b.ReadU32((uint)(c.V0 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.V0 + 4), c.T2);
                    c.A3 = b.ReadU32((uint)(c.V0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V0 + 8), c.A3);
                    c.T0 = b.ReadU32((uint)(c.V0 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.V0 + 12), c.T0);
                    b.WriteU32((uint)(c.V1 + 0), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 0), c.T1);
                    b.WriteU32((uint)(c.V1 + 4), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.V1 + 4), c.T2);
                    b.WriteU32((uint)(c.V1 + 8), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.V1 + 8), c.A3);
                    b.WriteU32((uint)(c.V1 + 12), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.V1 + 12), c.T0);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)(0x10))), c.V0, prev);
                    if (c.V0 == c.FP) {
                        break;
                    }
                    prev = c.V1;
                    c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                }
                prev = c.V1;
                c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                c.T1 = b.ReadU32((uint)(c.V0 + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
                b.WriteU32((uint)(c.V1 + 0), c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 0), c.T1);
                // S1 counts terms of the inner sum. It starts at 1 and is raised before the loop
                // test, so the body runs for S1 = 1, 2 and 3.
                c.S1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                prev = c.SP;
                c.S2 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0xB0))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, unchecked((short)((ushort)(0xB0))), c.S2, prev);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                // V0 = 0x80124B04 and S0 = V0+4 = 0x80124B08. The inner loop reads its three
                // factors from 0x80124B08, 0x80124B0C and 0x80124B10; this method never reads the
                // word at 0x80124B04.
                c.V0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x4B04))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)(0x4B04))), c.V0, prev);
                prev = c.V0;
                c.S0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x4))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)((ushort)(0x4))), c.S0, prev);
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                // Inner loop: multiplies the running product by SP+0x60, scales a copy by the next
                // factor and adds it into the accumulator at SP+0xB0.
                while (true) {
                    Interrupts.Poll(c, m);
                    prev = c.SP;
                    c.A1 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x60))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)((ushort)(0x60))), c.A1, prev);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.RA = 0x800F1140u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // transmult gets the running product (SP+0x88), SP+0x60 and S3 (SP+0x38); the
                    // copy loop that follows moves SP+0x38 back over SP+0x88.
                    transmult(c, m);
                    c.V1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 21, c.V1);
                    c.V0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                    // Copies the 36 bytes at S3 into S5 so the next transmult call starts from the
                    // new product. It stops when V0 reaches S7 after two 16-byte blocks, then the
                    // last word is copied below.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.T1 = b.ReadU32((uint)(c.V0 + 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.V0 + 0), c.T1);
                        c.T2 = b.ReadU32((uint)(c.V0 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.V0 + 4), c.T2);
                        c.A3 = b.ReadU32((uint)(c.V0 + 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V0 + 8), c.A3);
                        c.T0 = b.ReadU32((uint)(c.V0 + 12));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.V0 + 12), c.T0);
                        b.WriteU32((uint)(c.V1 + 0), c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 0), c.T1);
                        b.WriteU32((uint)(c.V1 + 4), c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.V1 + 4), c.T2);
                        b.WriteU32((uint)(c.V1 + 8), c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.V1 + 8), c.A3);
                        b.WriteU32((uint)(c.V1 + 12), c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.V1 + 12), c.T0);
                        prev = c.V0;
                        c.V0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x10))));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)(0x10))), c.V0, prev);
                        if (c.V0 == c.S7) {
                            break;
                        }
                        prev = c.V1;
                        c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                    }
                    // As in the other copy loops, V1 is still on the last block written, so it
                    // must advance by 16 before the ninth word is stored at SP+0xA8.
                    prev = c.V1;
                    c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                    prev = c.SP;
                    c.A0 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x88))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)((ushort)(0x88))), c.A0, prev);
                    prev = c.SP;
                    c.A2 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)((ushort)(0x10))), c.A2, prev);
                    c.T1 = b.ReadU32((uint)(c.V0 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
                    b.WriteU32((uint)(c.V1 + 0), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 0), c.T1);
                    // A1 takes the factor at S0, and S0 then moves forward one word. Example: the
                    // first pass reads 0x80124B08 and leaves S0 at 0x80124B0C.
                    c.A1 = b.ReadU32((uint)(c.S0 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    prev = c.S0;
                    c.S0 = (uint)(c.S0 + unchecked((uint)(short)((ushort)(0x4))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)((ushort)(0x4))), c.S0, prev);
                    prev = c.S1;
                    // S1 goes up before the calls, so the test after addmatrix sees the new count;
                    // moving this increment after the test would add a fourth term.
                    c.S1 = (uint)(c.S1 + unchecked((uint)(short)((ushort)(0x1))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)((ushort)(0x1))), c.S1, prev);
                    c.RA = 0x800F1198u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // scalematrix gets the product at SP+0x88, the factor in A1 and SP+0x10.
                    // SP+0x10 is free to reuse here because the submatrix call for this pass has
                    // already read it.
                    scalematrix(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    prev = c.SP;
                    c.A1 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)((ushort)(0x10))), c.A1, prev);
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 0x800F11A8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // addmatrix gets SP+0xB0, SP+0x10 and SP+0xB0 again, so the scaled term is
                    // added into the accumulator in place.
                    addmatrix(c, m);
                    // Signed compare of S1 with 4. After the third term S1 is 4, V0 becomes 0 and
                    // the loop ends; with S1 at 2 or 3 it runs again.
                    c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)((ushort)(0x4))), c.V0, c.S1);
                    if (c.V0 == 0u) {
                        break;
                    }
                    // transmult and the copies reuse A0, so it is reset to the running product
                    // before the next iteration.
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                prev = c.SP;
                c.V1 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x38))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)((ushort)(0x38))), c.V1, prev);
                // Copies the 36 bytes at the argument pointer into SP+0x38; A0 = S4+0x20 marks the
                // end, with the ninth word copied after the loop.
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                prev = c.S4;
                c.A0 = (uint)(c.S4 + unchecked((uint)(short)((ushort)(0x20))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)((ushort)(0x20))), c.A0, prev);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T1 = b.ReadU32((uint)(c.V0 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.V0 + 0), c.T1);
                    c.T2 = b.ReadU32((uint)(c.V0 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.V0 + 4), c.T2);
                    c.A3 = b.ReadU32((uint)(c.V0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V0 + 8), c.A3);
                    c.T0 = b.ReadU32((uint)(c.V0 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.V0 + 12), c.T0);
                    b.WriteU32((uint)(c.V1 + 0), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 0), c.T1);
                    b.WriteU32((uint)(c.V1 + 4), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.V1 + 4), c.T2);
                    b.WriteU32((uint)(c.V1 + 8), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.V1 + 8), c.A3);
                    b.WriteU32((uint)(c.V1 + 12), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.V1 + 12), c.T0);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)(0x10))), c.V0, prev);
                    // Exits after the blocks at S4 and S4+0x10, leaving the word at S4+0x20 for
                    // the single copy that follows.
                    if (c.V0 == c.A0) {
                        break;
                    }
                    prev = c.V1;
                    c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                }
                prev = c.V1;
                c.V1 = (uint)(c.V1 + unchecked((uint)(short)((ushort)(0x10))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((ushort)(0x10))), c.V1, prev);
                c.T1 = b.ReadU32((uint)(c.V0 + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
                b.WriteU32((uint)(c.V1 + 0), c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V1 + 0), c.T1);
                prev = c.SP;
                c.A0 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x38))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)((ushort)(0x38))), c.A0, prev);
                prev = c.SP;
                c.A1 = (uint)(c.SP + unchecked((uint)(short)((ushort)(0xB0))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)((ushort)(0xB0))), c.A1, prev);
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                c.RA = 0x800F1208u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // transmult gets the copy at SP+0x38, the accumulator at SP+0xB0 and the argument
                // block S4. S4 sits in the third position, the one whose buffer this method reads
                // back after its other transmult calls, so the next pass's transpose starts from
                // this call's output.
                transmult(c, m);
                prev = c.S6;
                // S6 goes 1, 2, 3, 4 across the passes; the signed compare with 4 ends the outer
                // loop after the fourth pass.
                c.S6 = (uint)(c.S6 + unchecked((uint)(short)((ushort)(0x1))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)((ushort)(0x1))), c.S6, prev);
                c.V0 = (uint)((int)c.S6 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, unchecked((short)((ushort)(0x4))), c.V0, c.S6);
                if (c.V0 == 0u) {
                    break;
                }
                // Resets A0 to the argument block for the next pass's transpose, since the copy
                // loop above left A0 at S4+0x20.
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            }
            // On return A0 again holds the argument pointer.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            // Reloads RA, FP and S0–S7 from the same slots the prologue used. Every one of these
            // registers was reassigned in the body, so skipping any reload would hand the caller a
            // changed register.
            c.RA = b.ReadU32((uint)(c.SP + 252));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 252), c.RA);
            c.FP = b.ReadU32((uint)(c.SP + 248));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 248), c.FP);
            c.S7 = b.ReadU32((uint)(c.SP + 244));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 244), c.S7);
            c.S6 = b.ReadU32((uint)(c.SP + 240));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 240), c.S6);
            c.S5 = b.ReadU32((uint)(c.SP + 236));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 236), c.S5);
            c.S4 = b.ReadU32((uint)(c.SP + 232));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 232), c.S4);
            c.S3 = b.ReadU32((uint)(c.SP + 228));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 228), c.S3);
            c.S2 = b.ReadU32((uint)(c.SP + 224));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 224), c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 220));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 220), c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 216));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 216), c.S0);
            prev = c.SP;
            // Adds 256 back to SP, releasing the frame set up by the prologue so SP matches its
            // value on entry.
            c.SP = (uint)(c.SP + unchecked((uint)(short)((ushort)(0x100))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((ushort)(0x100))), c.SP, prev);
        }
    }
}
