/*
 * Converts a 3×3 matrix of nine 32-bit fixed-point words (byte offsets 0 to 32, address in A0)
 * into four 16-bit values written at offsets 0, 2, 4 and 6 of the buffer whose address is in A1.
 * It runs as an emulated MIPS routine on the shared CpuContext and memory. An exact identity
 * matrix is handled first and yields (0, 0, 0, 1<<14). Otherwise the sum of the three diagonal
 * words picks a positive-sum path or one of three paths keyed to a diagonal element. Each path
 * takes fixedsqrt of a sum, stores one component from that root, gets a factor from rdiv, and
 * scales three off-diagonal sums or differences through fixedmult. S0–S2 and RA are kept in a
 * 32-byte stack frame that one shared exit restores.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// The matrix address comes in A0 and the output address in A1. They are moved to S1 and S2
        /// so they survive the helper calls. The helpers are handed their operands in A0 and A1,
        /// and their results are read back from V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Quatern_MatToQuat__FP10matrixtdefP5tQuat_Orig(CpuContext c, IMemory m) {
            // The typed reads and writes below need PSMemory, so this cast throws
            // InvalidCastException if m is another IMemory; the helpers still receive the original
            // m.
            PSMemory b=(PSMemory)m;
            // t0–t9 hold operand values copied just before each arithmetic step, so the Pgxp calls
            // receive the inputs as they were before the result register is overwritten.
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            uint t4;
            uint t5;
            uint t6;
            uint t7;
            uint t8;
            uint t9;
            uint sp;
            // sp keeps the pre-adjustment stack pointer only so the Pgxp record of the frame
            // change can be given both values.
            sp = c.SP;
            // A 32-byte frame is opened; slots 16, 20, 24 and 28 hold S0, S1, S2 and RA until the
            // exit reloads them.
            c.SP = c.SP - 32;
            // Each Pgxp line repeats the preceding step for PgxpCpu, naming registers by MIPS
            // number (29 SP, 16–18 S0–S2, 31 RA, 2–6 V0 to A2) and passing the computed value and
            // operands; it runs only while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp); }
            // S1 must be saved before it is overwritten with the matrix address on the next step.
            b.WriteU32(c.SP + 20, c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = c.A0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            b.WriteU32(c.SP + 24, c.S2);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            b.WriteU32(c.SP + 28, c.RA);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            b.WriteU32(c.SP + 16, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // The identity test requires the word at offset 0 to equal 0x10000, the words at 16
            // and 32 to equal that same word, and the other six words to be zero; the first
            // mismatch jumps to the general path.
            c.A0 = b.ReadU32(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
            c.V0 =  unchecked((uint)(( 1) << 16));
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
            c.S2 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            if (c.A0 != c.V0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 4);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4, c.V0); }
            if (c.V0 != 0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 8);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }
            if (c.V0 != 0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 12);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
            if (c.V0 != 0) {goto L_00084544;}
            // V1 keeps the word at offset 16 so that the word at offset 32 can be compared against
            // it.
            c.V1 = b.ReadU32(c.S1 + 16);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 16, c.V1); }
            if (c.V1 != c.A0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 20);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 20, c.V0); }
            if (c.V0 != 0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 24);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 24, c.V0); }
            if (c.V0 != 0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 28);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 28, c.V0); }
            if (c.V0 != 0) {goto L_00084544;}
            c.V0 = b.ReadU32(c.S1 + 32);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 32, c.V0); }
            if (c.V0 != c.V1) {
                c.V0 =  unchecked((uint)(( 1) << 14));
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_00084544;
            }
            c.V0 =  unchecked((uint)(( 1) << 14));
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // For the identity matrix the value 0x4000 goes to offset 6 and zeros go to 0, 2 and
            // 4. The general path would produce the same 0x4000 if fixedsqrt of 0x40000 returned
            // 0x20000.
            b.WriteU16(c.S2 + 6, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 6, c.V0); }
            b.WriteU16(c.S2, (ushort)0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2, 0); }
            b.WriteU16(c.S2 + 2, (ushort)0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 2, 0); }
            b.WriteU16(c.S2 + 4, (ushort)0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 4, 0); }
            goto L_00084a10;
L_00084544:
            c.A1 = b.ReadU32(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
            c.A0 = b.ReadU32(c.S1 + 16);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 16, c.A0); }
            c.A2 = b.ReadU32(c.S1 + 32);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 32, c.A2); }
            t4 = c.A1;
            t5 = c.A0;
            c.V0 = t4 + t5;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 4, c.V0, t4, t5); }
            t7 = c.V0;
            t8 = c.A2;
            c.V0 = t7 + t8;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, t7, t8); }
            // The comparison is signed, so a sum of zero or a negative sum goes to the diagonal
            // selection.
            if (unchecked((int)c.V0 <= 0)) {goto L_00084588;}
            // fixedsqrt receives the diagonal sum plus 0x10000 in A0; its result is kept in S0
            // because S0 is preserved across the later calls.
            c.A0 =  unchecked((uint)(( 1) << 16));
if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0);  }
            t9 = c.V0;
            t3 = c.A0;
            c.A0 = t9 + t3;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t9, t3); }
            // RA gets a fixed value before each helper call, as a MIPS jal would set it; control
            // still returns through the C# call.
            c.RA = 2148197900;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedsqrt(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            t0 = 0;
            // rdiv's operands are set up here, 0x8000 in A0 and the root in A1, ahead of the
            // shift. The shift works only in V0, so these two registers are untouched until the
            // call.
            c.A0 = 0 | (uint)(        32768);
if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)32768), c.A0, t0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t1 = c.A1;
            // The sign bit (1 for a negative root, 0 otherwise) is added before an arithmetic
            // shift right by 3. For a root of 0x20000 this gives 0x4000; for -9 it gives (-9+1)>>3
            // = -1.
            c.V0 = c.A1 >> 31;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 31, c.V0, t1); }
            t2 = c.A1;
            t3 = c.V0;
            c.V0 = t2 + t3;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, t2, t3); }
            t4 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, t4); }
            // Only the low 16 bits of the result are stored, at offset 6.
            b.WriteU16(c.S2 + 6, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 6, c.V0); }
            c.RA = 2148197932;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The rdiv result replaces the root in S0 and becomes the factor for the three
            // fixedmult calls that follow.
            rdiv(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // The word at 28 minus the word at 20 is scaled by the factor and shifted right by 2,
            // then stored at offset 0.
            c.V0 = b.ReadU32(c.S1 + 28);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 28, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 20);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 20, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t5 = c.V0;
            t6 = c.A0;
            c.A0 = t5 - t6;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, t5, t6); }
            c.RA = 2148197956;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t7 = c.V0;
            // The shift is arithmetic because of the int cast, so negative products stay negative
            // before the 16-bit store.
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t7); }
            b.WriteU16(c.S2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
            // The word at 8 minus the word at 24 gives the value at offset 2, computed the same
            // way.
            c.V0 = b.ReadU32(c.S1 + 8);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 24);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 24, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t8 = c.V0;
            t9 = c.A0;
            c.A0 = t8 - t9;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, t8, t9); }
            c.RA = 2148197984;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t3); }
            b.WriteU16(c.S2 + 2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 2, c.V0); }
            // The word at 12 minus the word at 4 is prepared in A0, while the multiply and the
            // store at offset 4 happen in the shared tail at L_00084b64.
            c.V0 = b.ReadU32(c.S1 + 12);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 4);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t4 = c.V0;
            t5 = c.A0;
            c.A0 = t4 - t5;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, t4, t5); }
            goto L_00084b64;
L_00084588:
            t6 = c.A1;
            t7 = c.A0;
            c.V0 = (unchecked((int)t6 < (int)t7)) ? 1u : 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 4, c.V0, t6, t7); }
            if (c.V0 != 0) {goto L_000845b8;}
            c.V1 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            goto L_000845f0;
L_000845b8:
            c.V1 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            t8 = c.A0;
            t9 = c.A2;
            c.V0 = (unchecked((int)t8 < (int)t9)) ? 1u : 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 6, c.V0, t8, t9); }
            if (c.V0 != 0) {goto L_000845dc;}
            c.V1 = 1;
if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            goto L_000845f0;
L_000845dc:
            c.V1 = 1;
if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // Both writes run on this branch, so V1 ends at 2.
            c.V1 = 2;
if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
L_000845f0:
            c.A2 = b.ReadU32(c.S1 + 32);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 32, c.A2); }
            c.A1 = b.ReadU32(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
            t3 = c.A1;
            t4 = c.A2;
            c.V0 = (unchecked((int)t3 < (int)t4)) ? 1u : 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 6, c.V0, t3, t4); }
            if (c.V0 != 0) {goto L_00084628;}
            c.V0 = 1;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L_0008463c;
L_00084628:
            c.V0 = 1;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V1 = 2;
if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
L_0008463c:
            if (c.V1 != c.V0) {goto L_00084650;}
            t5 = c.V1;
            c.V0 = (unchecked((int)c.V1 < 2)) ? 1u : 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, t5); }
            goto L_000846c0;
L_00084650:
            t6 = c.V1;
            c.V0 = (unchecked((int)t6 < 2)) ? 1u : 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, t6); }
            if (c.V0 == 0) {goto L_00084670;}
            c.V0 = 2;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != 0) {goto L_000846f0;}
            c.V0 =  unchecked((uint)(( 1) << 16));
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
            goto L_0008467c;
L_00084670:
            c.V0 = 2;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {goto L_000846f0;}
            c.V0 =  unchecked((uint)(( 1) << 16));
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
            goto L_00084874;
L_000846f0:
            c.V0 =  unchecked((uint)(( 1) << 16));
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
            goto L_00084a10;
L_0008467c:
            c.A0 = b.ReadU32(c.S1 + 16);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 16, c.A0); }
            t7 = c.A0;
            t8 = c.A2;
            c.A0 = t7 + t8;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, t7, t8); }
            t9 = c.A1;
            t3 = c.A0;
            c.A0 = t9 - t3;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 5, 4, c.A0, t9, t3); }
            t4 = c.A0;
            t5 = c.V0;
            c.A0 = t4 + t5;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, t4, t5); }
            c.RA = 2148198140;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedsqrt(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            t6 = c.S0;
            c.V0 = c.S0 >> 31;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 31, c.V0, t6); }
            t7 = c.S0;
            t8 = c.V0;
            c.V0 = t7 + t8;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, t7, t8); }
            t9 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, t9); }
            // Both branches store the shifted root at offset 0. When the root is zero, rdiv is
            // skipped and S0 stays 0, so the three fixedmult calls below get 0 as their factor.
            if (c.S0 != 0) {goto L_00084714;}
            b.WriteU16(c.S2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
            goto L_00084718;
L_00084714:
            b.WriteU16(c.S2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
            t3 = 0;
            c.A0 = 0 | (uint)(        32768);
if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)32768), c.A0, t3); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148198176;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rdiv(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
L_00084718:
            c.V0 = b.ReadU32(c.S1 + 28);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 28, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 20);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 20, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t4 = c.V0;
            t5 = c.A0;
            c.A0 = t4 - t5;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, t4, t5); }
            c.RA = 2148198200;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t6 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t6); }
            b.WriteU16(c.S2 + 6, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 6, c.V0); }
            c.V0 = b.ReadU32(c.S1 + 12);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 4);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t7 = c.V0;
            t8 = c.A0;
            c.A0 = t7 + t8;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t7, t8); }
            c.RA = 2148198228;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t9 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t9); }
            b.WriteU16(c.S2 + 2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 2, c.V0); }
            // The words at 8 plus 24 are left in A0 for the shared tail, which writes offset 4.
            c.V0 = b.ReadU32(c.S1 + 8);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 24);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 24, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t3 = c.V0;
            t4 = c.A0;
            c.A0 = t3 + t4;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t3, t4); }
// This shared tail finishes both the positive-sum path and path 0: one fixedmult with the S0
// factor, an arithmetic shift by 2, and a store at offset 4.
L_00084b64:
            c.RA = 2148198260;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t5); }
            b.WriteU16(c.S2 + 4, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 4, c.V0); }
            goto L_00084a10;
L_000846c0:
            c.A0 = b.ReadU32(c.S1 + 16);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 16, c.A0); }
            t6 = c.A2;
            t7 = c.A1;
            c.V0 = t6 + t7;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 5, c.V0, t6, t7); }
            t8 = c.A0;
            t9 = c.V0;
            c.A0 = t8 - t9;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, t8, t9); }
            c.V0 =  unchecked((uint)(( 1) << 16));
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
            t3 = c.A0;
            t4 = c.V0;
            c.A0 = t3 + t4;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, t3, t4); }
            c.RA = 2148198296;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedsqrt(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            t5 = c.S0;
            c.V0 = c.S0 >> 31;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 31, c.V0, t5); }
            t6 = c.S0;
            t7 = c.V0;
            c.V0 = t6 + t7;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, t6, t7); }
            t8 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, t8); }
            // As in path 0, a zero root skips rdiv and leaves a zero factor in S0.
            if (c.S0 != 0) {goto L_000847a4;}
            b.WriteU16(c.S2 + 2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 2, c.V0); }
            goto L_000847ac;
L_000847a4:
            b.WriteU16(c.S2 + 2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 2, c.V0); }
            t9 = 0;
            c.A0 = 0 | (uint)(        32768);
if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)32768), c.A0, t9); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148198332;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rdiv(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
L_000847ac:
            c.V0 = b.ReadU32(c.S1 + 8);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 24);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 24, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t3 = c.V0;
            t4 = c.A0;
            c.A0 = t3 - t4;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, t3, t4); }
            c.RA = 2148198356;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t5); }
            b.WriteU16(c.S2 + 6, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 6, c.V0); }
            c.V0 = b.ReadU32(c.S1 + 28);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 28, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 20);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 20, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t6 = c.V0;
            t7 = c.A0;
            c.A0 = t6 + t7;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t6, t7); }
            c.RA = 2148198384;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t8 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t8); }
            b.WriteU16(c.S2 + 4, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 4, c.V0); }
            c.V0 = b.ReadU32(c.S1 + 12);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 4);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t9 = c.V0;
            t3 = c.A0;
            c.A0 = t9 + t3;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t9, t3); }
            c.RA = 2148198412;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t4 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t4); }
            b.WriteU16(c.S2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
            goto L_00084a10;
L_00084874:
            c.A0 = b.ReadU32(c.S1 + 16);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 16, c.A0); }
            t5 = c.A1;
            t6 = c.A0;
            c.A0 = t5 + t6;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 5, 4, c.A0, t5, t6); }
            t7 = c.A2;
            t8 = c.A0;
            c.A0 = t7 - t8;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 4, c.A0, t7, t8); }
            t9 = c.A0;
            t3 = c.V0;
            c.A0 = t9 + t3;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, t9, t3); }
            c.RA = 2148198448;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedsqrt(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            t4 = c.S0;
            c.V0 = c.S0 >> 31;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 31, c.V0, t4); }
            t5 = c.S0;
            t6 = c.V0;
            c.V0 = t5 + t6;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, t5, t6); }
            t7 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, t7); }
            // A zero root again skips rdiv, so the remaining products use a zero factor.
            if (c.S0 != 0) {goto L_000848fc;}
            b.WriteU16(c.S2 + 4, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 4, c.V0); }
            goto L_00084904;
L_000848fc:
            b.WriteU16(c.S2 + 4, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 4, c.V0); }
            t8 = 0;
            c.A0 = 0 | (uint)(        32768);
if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)32768), c.A0, t8); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148198484;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rdiv(c, m);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
L_00084904:
            c.V0 = b.ReadU32(c.S1 + 12);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 4);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t9 = c.V0;
            t3 = c.A0;
            c.A0 = t9 - t3;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, t9, t3); }
            c.RA = 2148198508;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t4 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t4); }
            b.WriteU16(c.S2 + 6, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 6, c.V0); }
            c.V0 = b.ReadU32(c.S1 + 8);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 24);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 24, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t5 = c.V0;
            t6 = c.A0;
            c.A0 = t5 + t6;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t5, t6); }
            c.RA = 2148198536;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t7 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t7); }
            b.WriteU16(c.S2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
            c.V0 = b.ReadU32(c.S1 + 20);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 20, c.V0); }
            c.A0 = b.ReadU32(c.S1 + 28);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 28, c.A0); }
            c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            t8 = c.V0;
            t9 = c.A0;
            c.A0 = t8 + t9;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, t8, t9); }
            c.RA = 2148198564;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            t3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, t3); }
            b.WriteU16(c.S2 + 2, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 2, c.V0); }
L_00084a10:
            c.RA = b.ReadU32(c.SP + 28);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = b.ReadU32(c.SP + 24);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, sp); }
        }
    }
}
