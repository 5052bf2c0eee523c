/*
 * Draws one 20-byte record from a table whose base address is the word at c.A0+100. c.A1 picks the
 * record, c.A2 acts as a flag and c.A3 is a position value handed to every draw call. If the
 * record's word at offset 16 is negative, nothing is drawn. Otherwise a nonzero flag first adds a
 * Flare_2DHalo__Fiiiii call and a DrawShapeExtended call. Then four FETextRender_FullText calls
 * draw the record's own bytes, a word looked up from its offset-8 value, a string built from
 * offset 12 and a time string built from offset 16. Arguments pass through the register context c
 * and the stack slots from SP+16, and the stack area from SP+32 up to the saved registers at
 * SP+112 is the text buffer shared by the last two string builders and renders.
 */
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Arguments arrive in c.A0 through c.A3. On exit, RA, SP and S0 through S6 are back to
        /// their entry values, whichever path runs. m must be a PSMemory, because the explicit cast
        /// throws InvalidCastException for any other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80042AE0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
            // The entry SP is kept only so the tracker call can be given the register's old value
            // alongside the new one.
            uint a14 = c.SP;
            // The 144-byte frame holds outgoing stack arguments at SP+16, SP+20 and SP+24, the
            // text buffer from SP+32, and the saved registers from SP+112 to SP+143.
            c.SP = c.SP - 144;
            // Each tracker call is made only while CpuTracking is on and receives plain values,
            // not c. Its register numbers are MIPS numbers: 29 is SP, 31 is RA, 16 to 22 are S0 to
            // S6, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1, and 0 is the zero register.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-144), c.SP, a14);
            // S4 is saved before A0 overwrites it, so the caller's value can be restored in the
            // epilogue.
            b.WriteU32(c.SP + 128, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 128, c.S4);
            // S4 keeps the incoming object pointer for the whole call, because A0 is reused for
            // every callee's first argument.
            c.S4 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
            b.WriteU32(c.SP + 120, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 120, c.S2);
            // S2 keeps the record index, which is used later both for addressing and as a state
            // condition.
            c.S2 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
            b.WriteU32(c.SP + 136, c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 136, c.S6);
            // S6 keeps the flag that selects the halo and shape drawing and changes several state
            // arguments.
            c.S6 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 6, c.S6);
            b.WriteU32(c.SP + 132, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 132, c.S5);
            // S5 keeps the position value, which is narrowed to 16 bits for each text render.
            c.S5 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 7, c.S5);
            // An unsigned test of 0 < S6 is true exactly when S6 is nonzero, so A0 becomes 1 for
            // any nonzero flag and 0 otherwise.
            uint u0 = 0;
            uint v22 = c.S6;
            bool x0 = u0 < v22;
            c.A0 = x0 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(4, 0, 22, c.A0, u0, v22);
            uint v23 = c.S2;
            // The shift and add compute V0 = 5 × index. For example, index 3 gives 12 + 3 = 15.
            c.V0 = c.S2 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 2, c.V0, v23);
            uint v24 = c.V0;
            uint v25 = c.S2;
            c.V0 = v24 + v25;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 18, c.V0, v24, v25);
            // RA and the remaining saved registers go to their own slots, which don't overlap, so
            // the order of these stores doesn't matter.
            b.WriteU32(c.SP + 140, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 140, c.RA);
            b.WriteU32(c.SP + 124, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 124, c.S3);
            b.WriteU32(c.SP + 116, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 116, c.S1);
            b.WriteU32(c.SP + 112, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 112, c.S0);
            // This reads the table base pointer from offset 100 of the object.
            c.V1 = b.ReadU32(c.S4 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S4 + 100, c.V1);
            uint v26 = c.V0;
            // S0 = 4 × (5 × index), the byte offset of a 20-byte record. Index 3 gives 60, so V1
            // becomes base + 60.
            c.S0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 2, c.S0, v26);
            uint v27 = c.S0;
            uint v28 = c.V1;
            c.V1 = v27 + v28;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 3, c.V1, v27, v28);
            // This reads the record's word at offset 16, which later also feeds the time string.
            c.V0 = b.ReadU32(c.V1 + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 16, c.V0);
            // The test is signed: a value with the top bit set skips all drawing and goes straight
            // to the epilogue.
            if ((int)c.V0 < 0) {
                uint v29 = c.A0;
                // S3 = 2 × (flag != 0), so it is only ever 0 or 2. It is computed in both arms,
                // and this one drawing-free.
                c.S3 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 4, 1, c.S3, v29);
            } else {
                uint v30 = c.A0;
                c.S3 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 4, 1, c.S3, v30);
                // This block runs only with a nonzero flag and draws the halo and shape before the
                // text.
                if (c.S6 != 0) {
                    // The value returned in V0 by this call, plus 3, becomes the halo's first
                    // argument.
                    c.A0 = 584;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2147756876;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F58(c, m);
                    // The upper and lower halves build the multiplier 0x55555556 for the signed
                    // multiply below.
                    c.V1 = 1431633920;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    // This reads the word at offset 104 of the object. It is used halved and as
                    // two-thirds of its double.
                    c.A2 = b.ReadU32(c.S4 + 104);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S4 + 104, c.A2);
                    uint v31 = c.V1;
                    c.V1 = c.V1 | 21846;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, 21846, c.V1, v31);
                    uint v32 = c.A2;
                    // A3 = 2 × w, the multiplicand.
                    c.A3 = c.A2 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 6, 1, c.A3, v32);
                    uint v33 = c.A3;
                    uint v34 = c.V1;
                    // The signed 64-bit product is split into HI and LO as a MIPS mult does. Only
                    // HI is used.
                    long p0 = (long)(int)v33 * (long)(int)v34;
                    c.LO = (uint)p0;
                    c.HI = (uint)(p0 >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 3, c.HI, c.LO, v33, v34, true);
                    uint v35 = c.V0;
                    // Argument one is the returned value plus 3.
                    c.A0 = c.V0 + 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, 3, c.A0, v35);
                    uint v36 = c.S5;
                    // Argument two is the position plus 4.
                    c.A1 = c.S5 + 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 21, 4, c.A1, v36);
                    // The fifth argument, 23, goes in the first stack-argument slot at SP+16.
                    c.V0 = 23u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 16, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    uint v37 = c.A2;
                    // Adding the sign bit before the arithmetic shift makes A2 = w / 2 rounded
                    // toward zero. For example, -5 gives (-5 + 1) >> 1 = -2, and 5 gives 2.
                    c.V0 = c.A2 >> 31;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 6, 31, c.V0, v37);
                    uint v38 = c.A2;
                    uint v39 = c.V0;
                    c.A2 = v38 + v39;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, c.A2, v38, v39);
                    uint v40 = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 1, c.A2, v40);
                    uint v41 = c.A3;
                    // A3 becomes HI minus the sign of 2w, which is 2w / 3 truncated toward zero.
                    // For w = 30, 60 × 0x55555556 has HI 20, minus 0, giving 20. For w = -30, HI
                    // is -21, minus -1, giving -20.
                    c.A3 = (uint)((int)c.A3 >> 31);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 31, c.A3, v41);
                    c.T0 = c.HI;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint v42 = c.T0;
                    uint v43 = c.A3;
                    c.A3 = v42 - v43;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 8, 7, c.A3, v42, v43);
                    // RA is loaded with a fixed return-site constant before each call, as a
                    // jump-and-link would set it. Each constant differs per call site.
                    c.RA = 2147756940;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.Flare_2DHalo__Fiiiii(c, m);
                    // A second call with the same constant supplies V0, which is passed as
                    // DrawShapeExtended's third argument.
                    c.A0 = 584;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2147756948;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F58(c, m);
                    // A0 and A1 are zero and A3 is the position.
                    c.A0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.A0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
                    c.A2 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 2, c.A2);
                    c.A3 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 21, c.A3);
                    // Stack arguments five to seven are set to zero, replacing the 23 left in
                    // SP+16 for the halo call.
                    b.WriteU32(c.SP + 16, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16, 0u);
                    b.WriteU32(c.SP + 20, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20, 0u);
                    b.WriteU32(c.SP + 24, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24, 0u);
                    c.RA = 2147756980;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
                // The common path starts here. It runs with or without the flag once the offset-16
                // check has passed.
                c.A0 = 588;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147756988;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                uint v44 = c.V0;
                // The shift pair narrows V0 to a signed 16-bit value. For example, 0x00018000
                // becomes 0xFFFF8000, which is -32768. Each text render gets its first
                // coordinate-like argument this way.
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, v44);
                // The base pointer is read again because V1 is not preserved across calls.
                c.V1 = b.ReadU32(c.S4 + 100);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S4 + 100, c.V1);
                uint v45 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 16, c.A1, v45);
                uint v46 = c.S5;
                // The position in S5 is narrowed to signed 16 bits in the same way, for A2.
                c.V0 = c.S5 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 21, 16, c.V0, v46);
                uint v47 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, v47);
                // Both arms set A0 to the record's address, so its first bytes are rendered as
                // text. They differ only in the state stored next: 1 without the flag, 2 with it.
                if (c.S6 == 0) {
                    uint v48 = c.V1;
                    uint v49 = c.S0;
                    c.A0 = v48 + v49;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 3, 16, c.A0, v48, v49);
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    uint v50 = c.V1;
                    uint v51 = c.S0;
                    c.A0 = v50 + v51;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 3, 16, c.A0, v50, v51);
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // The state is the fifth argument, A3 is always 11 and the sixth argument is zero
                // for this render.
                b.WriteU32(c.SP + 16, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.A3 = 11u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                b.WriteU32(c.SP + 20, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20, 0u);
                c.RA = 2147757044;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m);
                uint v52 = c.S2;
                // S0 again becomes 20 × index, and V0 becomes the record address from a fresh read
                // of the base.
                c.S0 = c.S2 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 18, 2, c.S0, v52);
                uint v53 = c.S0;
                uint v54 = c.S2;
                c.S0 = v53 + v54;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 18, c.S0, v53, v54);
                c.V0 = b.ReadU32(c.S4 + 100);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 100, c.V0);
                uint v55 = c.S0;
                c.S0 = c.S0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 2, c.S0, v55);
                uint v56 = c.S0;
                uint v57 = c.V0;
                c.V0 = v56 + v57;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, v56, v57);
                // The record's offset-8 word plus 340 is the argument to TextSys_Word__Fi.
                c.A0 = b.ReadU32(c.V0 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 8, c.A0);
                uint v58 = c.A0;
                c.A0 = c.A0 + 340;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 340, c.A0, v58);
                c.RA = 2147757076;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // The TextSys_Word__Fi result is parked in S1 before this call, because the call
                // returns its own value in V0.
                c.A0 = 589;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.S1 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
                c.RA = 2147757088;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                // The looked-up text pointer from S1 becomes the render's first argument.
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                uint v59 = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, v59);
                uint v60 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 16, c.A1, v60);
                uint v61 = c.S5;
                c.A2 = c.S5 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 21, 16, c.A2, v61);
                uint v62 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, v62);
                c.A3 = 11u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                // The state is S3, so it is 0 without the flag and 2 with it.
                b.WriteU32(c.SP + 16, c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 16, c.S3);
                b.WriteU32(c.SP + 20, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20, 0u);
                c.RA = 2147757124;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m);
                // S0 still holds 20 × index. Adding the reread base gives the record address,
                // which S0 keeps from here.
                c.V0 = b.ReadU32(c.S4 + 100);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 100, c.V0);
                uint v63 = c.S0;
                uint v64 = c.V0;
                c.S0 = v63 + v64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 2, c.S0, v63, v64);
                // The record's offset-12 word chooses how the shared buffer at SP+32 is filled.
                c.A0 = b.ReadU32(c.S0 + 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 12, c.A0);
                // A nonzero value is passed with the buffer address to Stattool_ParseTime__FiPc.
                if (c.A0 != 0) {
                    uint v65 = c.SP;
                    c.A1 = c.SP + 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 32, c.A1, v65);
                    c.RA = 2147757160;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    Stattool_ParseTime__FiPc(c, m);
                } else {
                    // A zero value instead looks up word 610 and uses sprintf to copy it into the
                    // buffer as a format string, with no further arguments.
                    c.A0 = 610;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2147757176;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    uint v66 = c.SP;
                    c.A0 = c.SP + 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, v66);
                    c.A1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 2147757188;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.sprintf(c, m);
                }
                // This position value for the buffer render comes from a call with constant 590.
                c.A0 = 590;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147757196;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                uint v67 = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, v67);
                uint v68 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 16, c.A1, v68);
                uint v69 = c.S5;
                c.V0 = c.S5 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 21, 16, c.V0, v69);
                // Both arms narrow the position identically, so the flag does not affect A2 here.
                if (c.S6 != 0) {
                    uint v70 = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, v70);
                } else {
                    uint v71 = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, v71);
                }
                // The state is 2 when either the flag or the index is nonzero, so only index 0
                // without the flag gets 0.
                if (c.S6 != 0 || c.S2 != 0) {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 16, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                } else {
                    b.WriteU32(c.SP + 16, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16, 0u);
                }
                // The buffer filled above is rendered.
                uint v72 = c.SP;
                c.A0 = c.SP + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, v72);
                c.A3 = 11u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                b.WriteU32(c.SP + 20, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20, 0u);
                c.RA = 2147757256;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m);
                uint v73 = c.S2;
                // The record address is recomputed into V0 as base + 20 × index, because V0 and V1
                // were not preserved across the calls.
                c.V0 = c.S2 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 2, c.V0, v73);
                uint v74 = c.V0;
                uint v75 = c.S2;
                c.V0 = v74 + v75;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 18, c.V0, v74, v75);
                c.V1 = b.ReadU32(c.S4 + 100);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S4 + 100, c.V1);
                uint v76 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v76);
                uint v77 = c.V0;
                uint v78 = c.V1;
                c.V0 = v77 + v78;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v77, v78);
                // The offset-16 word, already known to be non-negative, is written as time text
                // into the same buffer, replacing the previous string.
                c.A0 = b.ReadU32(c.V0 + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 16, c.A0);
                uint v79 = c.SP;
                c.A1 = c.SP + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 32, c.A1, v79);
                c.RA = 2147757288;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Stattool_ParseTime__FiPc(c, m);
                // This position value for the final render comes from a call with constant 591.
                c.A0 = 591;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147757296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                uint v80 = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, v80);
                uint v81 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 16, c.A1, v81);
                uint v82 = c.S5;
                c.V0 = c.S5 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 21, 16, c.V0, v82);
                // A nonzero index stores S3 (0 or 2). For index 0, S3 as set above is 0 or 2, so
                // the inner choice stores 2 either way.
                if (c.S2 != 0) {
                    uint v83 = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, v83);
                    b.WriteU32(c.SP + 16, c.S3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 16, c.S3);
                } else {
                    uint v84 = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, v84);
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.S3 == 0) {
                        b.WriteU32(c.SP + 16, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    } else {
                        b.WriteU32(c.SP + 16, c.S3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 16, c.S3);
                    }
                }
                // The sixth argument is zero, and A3 is again 11 for this last render.
                b.WriteU32(c.SP + 20, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20, 0u);
                uint v85 = c.SP;
                c.A0 = c.SP + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, v85);
                c.A3 = 11u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                c.RA = 2147757352;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m);
            }
            // Both the drawing path and the negative offset-16 path reach this epilogue, which
            // reloads RA and S0 through S6 from the slots written at entry.
            c.RA = b.ReadU32(c.SP + 140);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 140, c.RA);
            c.S6 = b.ReadU32(c.SP + 136);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 136, c.S6);
            c.S5 = b.ReadU32(c.SP + 132);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 132, c.S5);
            c.S4 = b.ReadU32(c.SP + 128);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 128, c.S4);
            c.S3 = b.ReadU32(c.SP + 124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 124, c.S3);
            c.S2 = b.ReadU32(c.SP + 120);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 120, c.S2);
            c.S1 = b.ReadU32(c.SP + 116);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 116, c.S1);
            c.S0 = b.ReadU32(c.SP + 112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 112, c.S0);
            uint a49 = c.SP;
            // Popping the 144-byte frame returns SP to its entry value, matching the subtraction
            // at entry.
            c.SP = c.SP + 144;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 144, c.SP, a49);
        }
    }
}
