/*
 * Sets up a screen object whose pointer arrives in A0 and stays in S3 throughout. It runs
 * Initialize__7tScreen, prepares two 40-byte shape records, and derives two picks in 0..27 from
 * func_800EB430. It formats each pick into a name with sprintf and starts loading each shape file,
 * then spins until both records report loaded, uploading them as it goes. Afterwards it creates a
 * video object, fills fields, initializes 16 TV configs, sets state 1, clears a 16-word table and
 * writes 25 bytes of func_800EB430 output into a fixed global buffer. Callees share state only
 * through CpuContext registers, the stack argument slots and memory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003895C_Orig(CpuContext c, IMemory m) {
            // Every memory access below uses PSMemory's typed reads and writes, so m must be a
            // PSMemory or this cast throws InvalidCastException.
            PSMemory b = (PSMemory)m;
            // prev, lhs and rhs capture operand values before each step so the Pgxp mirror calls
            // receive inputs as well as results. product holds the full signed 64-bit multiply,
            // which is then split into HI and LO.
            uint prev, lhs, rhs;
            long product;
            prev = c.SP;
            // Opens an 88-byte frame. SP+16 and SP+20 hold the fifth and sixth call arguments,
            // SP+24 up to SP+55 is a scratch text buffer, and SP+56 to SP+83 keep the saved
            // registers.
            c.SP = c.SP - 88u;
            // When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu with its register
            // numbers (29 is SP, 31 is RA) and its values. These calls get values rather than the
            // context, so the registers here don't depend on them.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-88), c.SP, prev);
            // Saves callee-saved registers before they are reused; the reloads at the end must use
            // the same offsets. After this, S3 holds the object pointer and S4 starts at 0.
            b.WriteU32(c.SP + 68u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            b.WriteU32(c.SP + 72u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
            c.S4 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            b.WriteU32(c.SP + 80u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80u, c.RA);
            b.WriteU32(c.SP + 76u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
            b.WriteU32(c.SP + 64u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            b.WriteU32(c.SP + 60u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            b.WriteU32(c.SP + 56u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // Each RA constant is the return address a real jump-and-link would leave, so callees
            // that store or compare RA see a consistent value. A0 still holds the object here, so
            // it passes straight through.
            c.RA = 2147715464u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Initialize__7tScreen(c, m);
            // S2 is the loop counter. Shifting left 16 and then arithmetically right 16 reads it
            // as a signed 16-bit value, so every counter in this method behaves like a short.
            c.S2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
            prev = c.S2;
            c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
            while (true) {
                // Lets pending interrupts be handled once per iteration, as at the top of every
                // loop below.
                Interrupts.Poll(c, m);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                // The index times 5 and then times 8 gives a 40-byte stride, so record i sits at
                // S3+1368+40*i. For example, i=1 gives S3+1408, the second record checked in the
                // wait loop.
                c.A1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, prev);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                prev = c.A1;
                c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
                lhs = c.S3;
                rhs = c.A1;
                c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 5, c.V0, lhs, rhs);
                // Zeroes the record's first word, then calls InitializeShapes with the object, the
                // record address and 16.
                b.WriteU32(c.V0 + 1368u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 1368u, 0u);
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                prev = c.A1;
                c.A1 = c.A1 + 1368u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(1368), c.A1, prev);
                lhs = c.S3;
                rhs = c.A1;
                c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 5, c.A1, lhs, rhs);
                c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147715516u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                InitializeShapes__7tScreenR17tShapeInformationUi(c, m);
                prev = c.S2;
                c.V0 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(1), c.V0, prev);
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                prev = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                // The loop runs only for i = 0 and 1.
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(2), c.V0, prev);
                if (c.V0 == 0u) break;
                prev = c.S2;
                c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
            }
            prev = c.S2;
            c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
            // S0 gets its upper half before the call and its low half after it. The full constant
            // is reused for the later reduction by 28.
            c.S0 = 2454257664u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.RA = 2147715552u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The first raw value from func_800EB430 comes back in V0.
            nfs4_nfs4.func_800EB430(c, m);
            prev = c.S0;
            c.S0 = c.S0 | 9363u; if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)(9363), c.S0, prev);
            lhs = c.V0;
            rhs = c.S0;
            // Three steps divide by 28, truncating toward zero: take the multiply-high, add x,
            // shift right 4, and subtract the sign word (x>>31 is -1 for negatives). The next
            // steps build 28*q as (q*8-q)*4 and subtract it, leaving x mod 28 with x's sign. For
            // example, x=100 gives q=3 and 100-84=16.
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
            prev = c.V0;
            c.V1 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, c.V1, prev);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            lhs = c.T0;
            rhs = c.V0;
            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 2, c.A0, lhs, rhs);
            prev = c.A0;
            c.A0 = (uint)((int)c.A0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, prev);
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
            prev = c.A0;
            c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, prev);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            // Stores the first pick at S3+1452; it is read back below to build the second pick.
            b.WriteU32(c.S3 + 1452u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 1452u, c.V0);
            c.RA = 2147715604u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            // Same pattern with a new constant: the multiply-high, a shift right 3 and the sign
            // correction give q = y/27. Then (q*8-q)*4-q = 27q is subtracted, leaving y mod 27.
            // For example, y=60 gives q=2 and 60-54=6.
            c.V1 = 1272578048u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 | 4855u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(4855), c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
            prev = c.V0;
            c.V1 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, c.V1, prev);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            prev = c.T0;
            c.A0 = (uint)((int)c.T0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 3, c.A0, prev);
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
            prev = c.A0;
            c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, prev);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            c.A0 = b.ReadU32(c.S3 + 1452u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 1452u, c.A0);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            lhs = c.A0;
            rhs = c.V0;
            // The second pick is first + (y mod 27) + 1, reduced mod 28 with S0's constant and
            // stored at S3+1456. With non-negative inputs the offset is 1..27, so the two picks
            // differ. For example, first=16 and 6 give 23.
            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            prev = c.A0;
            c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(1), c.A0, prev);
            lhs = c.A0;
            rhs = c.S0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 16, c.HI, c.LO, lhs, rhs, true);
            c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // S5's upper half plus 6184 forms the address of the format string handed to sprintf.
            c.S5 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, prev);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            lhs = c.T0;
            rhs = c.A0;
            c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 4, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
            b.WriteU32(c.S3 + 1456u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3 + 1456u, c.A0);
            prev = c.SP;
            // A0 points at the stack text buffer. It is set again at the end of each pass because
            // the load call below sets A0 to the object.
            c.A0 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24), c.A0, prev);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.S2;
                c.S1 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 18, 16, c.S1, prev);
                prev = c.S1;
                c.S1 = (uint)((int)c.S1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, prev);
                prev = c.S1;
                c.S0 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 2, c.S0, prev);
                lhs = c.S3;
                rhs = c.S0;
                c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 16, c.V0, lhs, rhs);
                // A2 = the word at S3+1452+4*i, the first or second pick. The call is
                // sprintf(buffer, format, pick).
                c.A2 = b.ReadU32(c.V0 + 1452u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 1452u, c.A2);
                prev = c.S5;
                c.A1 = c.S5 + 6184u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 21, (short)(6184), c.A1, prev);
                c.RA = 2147715748u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                prev = c.SP;
                c.A1 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(24), c.A1, prev);
                lhs = c.S0;
                rhs = c.S1;
                // S0 held 4*i, so adding i and shifting by 3 gives 40*i. A2 is therefore the same
                // record that InitializeShapes prepared for this index.
                c.S0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
                prev = c.S0;
                c.S0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, prev);
                prev = c.S0;
                c.S0 = c.S0 + 1368u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(1368), c.S0, prev);
                lhs = c.S3;
                rhs = c.S0;
                c.A2 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 19, 16, c.A2, lhs, rhs);
                c.RA = 2147715776u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Calls AsyncLoadShapeFile with the object, the name buffer and record i. The
                // buffer is rewritten with the next name on the following pass.
                AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
                prev = c.S2;
                c.V0 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(1), c.V0, prev);
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                prev = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(2), c.V0, prev);
                if (c.V0 == 0u) break;
                prev = c.SP;
                c.A0 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24), c.A0, prev);
            }
            prev = c.SP;
            c.A0 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24), c.A0, prev);
            // The wait loop runs only while S4 is 0, which is its value from entry. Both branches
            // leave A0 = 80 for the video call.
            if (c.S4 != 0u) {
                c.A0 = 80u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 80u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                prev = c.S3;
                // S0 points at the first record, S3+1368. S1 = 16 is stored as the fifth argument
                // of each UploadShapes call.
                c.S0 = c.S3 + 1368u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, (short)(1368), c.S0, prev);
                c.S1 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147715828u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // FeAudio_systemtask(0) runs on every pass, so audio work continues while this
                    // loop waits.
                    FeAudio_systemtask__Fi(c, m);
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147715840u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The loaded status of the first record comes back in V0 and becomes S4 on
                    // both branches.
                    IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
                    // The word four bytes into the first record decides whether UploadShapes(S3,
                    // record, 0, 0, 16, 0) runs on this pass. It is tested each pass, so the
                    // upload repeats for as long as that word stays nonzero.
                    c.V1 = b.ReadU32(c.S3 + 1372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1372u, c.V1);
                    if (c.V1 == 0u) {
                        c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    } else {
                        c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                        b.WriteU32(c.SP + 16u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                        b.WriteU32(c.SP + 20u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                        c.RA = 2147715884u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        UploadShapes__7tScreenR17tShapeInformationssss(c, m);
                    }
                    // The second record, at S3+1408, is checked only once the first reports
                    // loaded. V1 becomes 1 if that IsShapeFileLoaded call returns nonzero and 0
                    // otherwise.
                    if (c.S4 == 0u) {
                        c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    } else {
                        c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        prev = c.S3;
                        c.A1 = c.S3 + 1408u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)(1408), c.A1, prev);
                        c.RA = 2147715904u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
                        lhs = 0u;
                        rhs = c.V0;
                        c.V1 = (uint)((lhs < rhs) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 0, 2, c.V1, lhs, rhs);
                    }
                    // The same upload test for the second record uses its word at S3+1412, and
                    // passes 166 as the third argument instead of 0.
                    c.V0 = b.ReadU32(c.S3 + 1412u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1412u, c.V0);
                    if (c.V0 == 0u) {
                        c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                    } else {
                        c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        prev = c.S3;
                        c.A1 = c.S3 + 1408u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)(1408), c.A1, prev);
                        c.A2 = 166u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        b.WriteU32(c.SP + 16u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                        b.WriteU32(c.SP + 20u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                        c.RA = 2147715952u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        UploadShapes__7tScreenR17tShapeInformationssss(c, m);
                    }
                    // S4 is nonzero only when both records reported loaded. Until then the loop
                    // repeats, with no timeout.
                    if (c.S4 != 0u) break;
                    c.A0 = 80u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.A0 = 80u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // VIDEO_create is called with 80, 80, 0xF0000, 0x20000 and a fifth argument of 16 in
            // the stack slot. Its V0 result is kept at S3+100.
            c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = 983040u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A3 = 131072u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Writes 0xFFFF, the low half of -1, as a halfword at S3+1356.
            b.WriteU16(c.S3 + 1356u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 1356u, c.V0);
            c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S3 + 104u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 104u, 0u);
            b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 2147715996u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_create__Fiiiii(c, m);
            c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            b.WriteU32(c.S3 + 100u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 100u, c.V0);
            // Reads one word from a fixed global address below 0x80720000 into two registers. One
            // copy goes to S3+108 and the other, minus 800, to S3+112; a read of 1000 stores 1000
            // and 200.
            c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = b.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 4212u, c.A0);
            c.V1 = b.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S3 + 1360u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 1360u, 0u);
            // Sets the byte at S3+1344 to 1. Byte writes have no matching Pgxp store call here, so
            // the mirror only invalidates that address.
            b.WriteU8(c.S3 + 1344u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 1344u, c.V0);
            b.WriteU32(c.S3 + 1348u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 1348u, 0u);
            b.WriteU16(c.S3 + 1354u, (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 1354u, 0u);
            b.WriteU32(c.S3 + 1460u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 1460u, 0u);
            // Zeroes S3+1448, which the next loop reads on every pass as a record index.
            b.WriteU32(c.S3 + 1448u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 1448u, 0u);
            prev = c.V1;
            c.V1 = c.V1 - 800u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-800), c.V1, prev);
            b.WriteU32(c.S3 + 108u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3 + 108u, c.A0);
            b.WriteU32(c.S3 + 112u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 112u, c.V1);
            prev = c.S2;
            c.A2 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 16, c.A2, prev);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
                prev = c.A2;
                // The index times 3 and then times 16 gives a 48-byte stride, so config i sits at
                // S3+124+48*i. For example, i=2 gives S3+220.
                c.A0 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 1, c.A0, prev);
                lhs = c.A0;
                rhs = c.A2;
                c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, lhs, rhs);
                prev = c.A0;
                c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, prev);
                // The record index at S3+1448 is scaled by 40 as above, and the first word of the
                // selected shape record is passed as the second argument.
                c.V1 = b.ReadU32(c.S3 + 1448u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1448u, c.V1);
                prev = c.A0;
                c.A0 = c.A0 + 124u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(124), c.A0, prev);
                prev = c.V1;
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                lhs = c.S3;
                rhs = c.V0;
                c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                c.A1 = b.ReadU32(c.V0 + 1368u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 1368u, c.A1);
                lhs = c.S3;
                rhs = c.A0;
                c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, lhs, rhs);
                c.RA = 2147716112u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Calls InitTV(config, record word, i), where A2 still holds the sign-extended
                // index from the top of the pass. This happens for i = 0..15.
                InitTV__FR9tTVConfigP18tTexture_ShapeInfos(c, m);
                prev = c.S2;
                c.V0 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(1), c.V0, prev);
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                prev = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(16), c.V0, prev);
                if (c.V0 == 0u) break;
                prev = c.S2;
                c.A2 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 16, c.A2, prev);
            }
            prev = c.S2;
            c.A2 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 16, c.A2, prev);
            // Zeroes S3+120 before calling SetState with the object and 1.
            b.WriteU32(c.S3 + 120u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 120u, 0u);
            c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147716156u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetState__11tScreenMain16tScreenMainState(c, m);
            c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            prev = c.S2;
            c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.V0;
                // Shifting the 16-bit value left 16 and then right 14 yields 4*i in one step. The
                // loop therefore zeroes 16 words, from S3+892 through S3+952.
                c.V0 = (uint)((int)c.V0 >> 14); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, prev);
                lhs = c.S3;
                rhs = c.V0;
                c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                b.WriteU32(c.V0 + 892u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 892u, 0u);
                prev = c.S2;
                c.V0 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(1), c.V0, prev);
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                prev = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(16), c.V0, prev);
                if (c.V0 == 0u) break;
                prev = c.S2;
                c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
            }
            prev = c.S2;
            c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
            c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // S0 is a fixed global address. The loop is a do-while, so the body runs before the
            // first test, and it stores one byte per call for i = 0..24.
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.S0 = c.V0 + 12320u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(12320), c.S0, prev);
            do {
                Interrupts.Poll(c, m);
                c.RA = 2147716224u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800EB430(c, m);
                prev = c.S2;
                c.V1 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 16, c.V1, prev);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                lhs = c.V1;
                rhs = c.S0;
                c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                // Only the low 8 bits of each func_800EB430 result are stored, at S0+i.
                b.WriteU8(c.V1, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                prev = c.S2;
                c.V0 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(1), c.V0, prev);
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                prev = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 25 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(25), c.V0, prev);
            } while (c.V0 != 0u);
            // Reloads the saved registers from the slots used at entry. Releasing the 88-byte
            // frame must come last, after every reload through SP.
            c.RA = b.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80u, c.RA);
            c.S5 = b.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);
            c.S4 = b.ReadU32(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
            c.S3 = b.ReadU32(c.SP + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            c.S2 = b.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            c.S1 = b.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            c.S0 = b.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(88), c.SP, prev);
        }
    }
}
