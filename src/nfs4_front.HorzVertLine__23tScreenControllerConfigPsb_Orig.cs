/*
 * Draws an axis-aligned line segment as one or two PSXDrawTransSquare calls, as a translation of a
 * MIPS routine running on an emulated CPU context and memory. A1 points at signed 16-bit
 * coordinates. A zero A2 takes the segment from the pair at +4/+6 to the pair at +8/+10, and a
 * non-zero A2 takes it from +0/+2 to +4/+6. The object in A0 supplies halfwords at +168 and +170
 * for an optional CalcFadeVal call, and a scale in 64ths at +180. Different x values give a
 * horizontal draw and equal x values a vertical one; a scale other than 64 first adds a piece one
 * eighth of the scaled length, drawn with a fixed first argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HorzVertLine__23tScreenControllerConfigPsb_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            var mem = (PSMemory)m;

            // tmp keeps the old SP only so that the Pgxp tracker is given the value from before
            // the addi.
            uint tmp = c.SP;
            uint lhs, rhs;
            long product;
            // Opens a 64-byte frame. Callee-saved S0–S7 and RA go to offsets 24–56, and offsets 16
            // and 20 carry the fifth and sixth arguments of PSXDrawTransSquare, following the MIPS
            // O32 layout that reserves 0–15 for the first four.
            c.SP = c.SP - 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, tmp);
            // When Pgxp.CpuTracking is on, each emulated step is followed by a PgxpCpu call with
            // the register numbers and the new value, so the tracker mirrors register and memory
            // state.
            mem.WriteU32(c.SP + 48, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
            // S6 holds the object pointer across the calls, because A0 is reused for arguments.
            c.S6 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            mem.WriteU32(c.SP + 44, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
            // S5 keeps the A2 selector, which is tested again in the vertical path.
            c.S5 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            mem.WriteU32(c.SP + 56, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
            mem.WriteU32(c.SP + 52, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);
            mem.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            mem.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            mem.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // For a zero selector these loads give the start point (S0,S2) from +4/+6 and the end
            // point (S1,S3) from +8/+10.
            c.S1 = (uint)(short)mem.ReadU16(c.A1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.A1 + 8, c.S1);
            c.V0 = mem.ReadU16(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4, c.V0);
            c.S3 = (uint)(short)mem.ReadU16(c.A1 + 10); if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.A1 + 10, c.S3);
            // The +4 and +6 halfwords are read zero-extended and then sign-extended by shifting
            // left 16 and arithmetically right 16, which matches the direct signed loads.
            lhs = c.V0; c.V1 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 16, c.V1, lhs);
            c.V0 = mem.ReadU16(c.A1 + 6); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 6, c.V0);
            lhs = c.V1; c.S0 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 16, c.S0, lhs);
            lhs = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, lhs);
            // Both arms finish sign-extending S2. A non-zero selector then moves the points one
            // pair earlier: the old start becomes the end, and the start is reloaded from +0/+2.
            if (c.S5 == 0) {
                lhs = c.V0; c.S2 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 16, c.S2, lhs);
            } else {
                lhs = c.V0; c.S2 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 16, c.S2, lhs);
                c.S1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                c.S3 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 18, c.S3);
                c.S0 = (uint)(short)mem.ReadU16(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.A1, c.S0);
                c.S2 = (uint)(short)mem.ReadU16(c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.A1 + 2, c.S2);
            }
            // S7 defaults to a constant built from a lui/ori pair and becomes the first argument
            // of the final draw unless a fade value replaces it.
            c.S7 = 1966080; if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 170); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 170, c.V0);
            lhs = c.S7; c.S7 = c.S7 | 7710; if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, 7710, c.S7, lhs);
            // Only a positive halfword at +170 calls CalcFadeVal, with the same constant in A0 and
            // the +168 halfword in A1; its V0 result then replaces S7. Zero or a negative value
            // keeps the constant.
            if ((int)c.V0 > 0) {
                c.A0 = 1966080; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = (uint)(short)mem.ReadU16(c.S6 + 168); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 168, c.A1);
                lhs = c.A0; c.A0 = c.A0 | 7710; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 7710, c.A0, lhs);
                // RA gets the return address the emulated call instruction would store. The
                // routine's own return address is the copy saved on the stack.
                c.RA = 2147766116; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                c.S7 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
            }
            // drawLast gates the shared final PSXDrawTransSquare call and is cleared only when a
            // horizontal length check fails.
            bool drawLast = true;
            // Different x coordinates take the horizontal path; equal x coordinates take the
            // vertical one.
            if (c.S0 != c.S1) {
                lhs = c.S1; rhs = c.S0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 16, c.V1, lhs, rhs);
                // S0 stops being the start x and becomes a pad: 2 when the end x is not less than
                // the start x, otherwise 0. Both horizontal draws are placed relative to S1.
                lhs = c.S1; rhs = c.S0; c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 16, c.V0, lhs, rhs);
                lhs = c.V0; c.V0 = c.V0 ^ 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, lhs);
                lhs = c.V0; c.S0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, lhs);
                // The halfword at +180 scales the length in 64ths. A value of 64 means a factor of
                // 1, so the multiply is skipped and S4 keeps the raw length.
                c.A0 = (uint)(short)mem.ReadU16(c.S6 + 180); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S6 + 180, c.A0);
                c.V0 = 64; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                if (c.A0 != c.V0) {
                    lhs = c.V1; c.V0 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, lhs);
                    lhs = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, lhs);
                    // Scaled length = length × scale >> 6, using an arithmetic shift that rounds
                    // toward negative infinity. For example, 100 × 32 >> 6 = 50 and −100 × 32 >> 6
                    // = −50.
                    lhs = c.V0; rhs = c.A0; product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    lhs = c.T0; c.V0 = (uint)((int)c.T0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 6, c.V0, lhs);
                    c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    // A3 keeps the scaled length in its upper halfword for the later >>19. A1 gets
                    // the sign-extended length, and V0 becomes its absolute value.
                    lhs = c.V0; c.A3 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 16, c.A3, lhs);
                    lhs = c.A3; c.A1 = (uint)((int)c.A3 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 7, 16, c.A1, lhs);
                    c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    if ((int)c.A1 < 0) {
                        lhs = 0; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    }
                    // If the absolute scaled length does not exceed the pad (0 or 2), drawLast is
                    // cleared and neither horizontal draw happens.
                    lhs = c.S0; rhs = c.V0; c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
                    c.A0 = 16711680; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    if (c.V0 == 0) {
                        drawLast = false;
                    } else {
                        // For the first piece, len/8 comes from (len<<16)>>19. The x argument is
                        // S1 − (len − len/8) + pad, y is S2, and the fourth argument is −(len/8 +
                        // pad), with 1 and 2 on the stack. For start 10, end 110 and scale 32: len
                        // is 50, len/8 is 6, x is 68 and the fourth argument is −8.
                        lhs = c.A0; c.A0 = c.A0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, lhs);
                        lhs = c.A3; c.A3 = (uint)((int)c.A3 >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 19, c.A3, lhs);
                        lhs = c.A1; rhs = c.A3; c.A1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 7, c.A1, lhs, rhs);
                        lhs = c.S1; rhs = c.A1; c.A1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 17, 5, c.A1, lhs, rhs);
                        lhs = c.A1; rhs = c.S0; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, lhs, rhs);
                        c.A2 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        lhs = c.A3; rhs = c.S0; c.A3 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, lhs, rhs);
                        lhs = 0; rhs = c.A3; c.A3 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, lhs, rhs);
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        c.RA = 2147766456; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        PSXDrawTransSquare__Fiiiiis(c, m);
                    }
                }
                // This is reached with the raw length when the scale is 64, or after the first
                // piece; the same absolute-length-versus-pad check is repeated on S4.
                if (drawLast) {
                    lhs = c.S4; c.V0 = c.S4 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 16, c.V0, lhs);
                    lhs = c.V0; c.A3 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, lhs);
                    c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                    if ((int)c.A3 < 0) {
                        lhs = 0; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    }
                    lhs = c.S0; rhs = c.V0; c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
                    c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                    if (c.V0 == 0) {
                        drawLast = false;
                    } else {
                        // The main piece has x = S1 + pad, y = S3, fourth argument −(len + pad)
                        // and first argument S7. The fifth argument is stored here, and the sixth
                        // (2, left in V0) is stored at the shared call. In the example above, x is
                        // 112 and the fourth argument is −52. Going leftward from 110 to 10 at
                        // scale 64 gives pad 0, x 10 and fourth argument 100.
                        lhs = c.S1; rhs = c.S0; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 16, c.A1, lhs, rhs);
                        c.A2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        lhs = c.A3; rhs = c.S0; c.A3 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, lhs, rhs);
                        lhs = 0; rhs = c.A3; c.A3 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, lhs, rhs);
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            } else {
                // In the vertical path, S4 becomes 1 only for selector 0 and S0 becomes 1 only for
                // selector 1, each only when the end y is not less than the start y. Any other
                // selector leaves both at 0.
                lhs = c.S1; rhs = c.S0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 16, c.V1, lhs, rhs);
                c.S4 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                if (c.S5 == 0) {
                    lhs = c.S3; rhs = c.S2; c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 18, c.V0, lhs, rhs);
                    lhs = c.V0; c.S4 = c.V0 ^ 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 2, 1, c.S4, lhs);
                }
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                if (c.S5 == c.V0) {
                    lhs = c.S3; rhs = c.S2; c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 18, c.V0, lhs, rhs);
                    lhs = c.V0; c.S0 = c.V0 ^ 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 2, 1, c.S0, lhs);
                }
                // A2 and S2 get the signed y length, end minus start.
                lhs = c.S3; rhs = c.S2; c.A2 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 19, 18, c.A2, lhs, rhs);
                c.A0 = (uint)(short)mem.ReadU16(c.S6 + 180); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S6 + 180, c.A0);
                c.V0 = 64; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S2 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                // This uses the same 64ths scaling as the horizontal path. No length check guards
                // the vertical draws, so a zero length still reaches both calls.
                if (c.A0 != c.V0) {
                    lhs = c.A2; c.V0 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, lhs);
                    lhs = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, lhs);
                    lhs = c.V0; rhs = c.A0; product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                    // The first vertical piece has x = S1, y = S3 − (len − len/8 − S4 + S0),
                    // fourth argument 2, fifth argument −(len/8) and sixth 2. For y from 20 to 100
                    // with selector 0 and scale 32: len is 40, len/8 is 5, y is 66 and the fifth
                    // argument is −5.
                    c.A0 = 16711680; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    lhs = c.A0; c.A0 = c.A0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, lhs);
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                    mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    // LO still holds the product from the multiply above, because nothing in
                    // between writes it.
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    lhs = c.T0; c.V0 = (uint)((int)c.T0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 6, c.V0, lhs);
                    c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                    lhs = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, lhs);
                    lhs = c.V0; c.A2 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, lhs);
                    lhs = c.V0; c.V0 = (uint)((int)c.V0 >> 19); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 19, c.V0, lhs);
                    lhs = c.A2; rhs = c.V0; c.A2 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
                    lhs = c.A2; rhs = c.S4; c.A2 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 20, c.A2, lhs, rhs);
                    lhs = c.A2; rhs = c.S0; c.A2 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 16, c.A2, lhs, rhs);
                    lhs = c.S3; rhs = c.A2; c.A2 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 19, 6, c.A2, lhs, rhs);
                    lhs = 0; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.RA = 2147766272; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PSXDrawTransSquare__Fiiiiis(c, m);
                }
                // The main vertical piece has first argument S7, x = S1, y = S3 + S0, fourth
                // argument 2 and fifth −(len − S4 + S0), using the scaled length when scaling
                // applied; −39 in the example. The sixth argument is written at the shared call.
                c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                lhs = c.S3; rhs = c.S0; c.A2 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 19, 16, c.A2, lhs, rhs);
                c.A3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                lhs = c.S2; c.V0 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, lhs);
                lhs = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, lhs);
                lhs = c.V0; rhs = c.S4; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, lhs, rhs);
                lhs = c.V0; rhs = c.S0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                lhs = 0; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            }
            // This call is shared by both paths, and V0 holds 2 in every path that reaches it with
            // drawLast set.
            if (drawLast) {
                mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.RA = 2147766524; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawTransSquare__Fiiiiis(c, m);
            }
            // Restores RA and S0–S7 from the frame and then pops the 64 bytes, so the caller gets
            // its saved registers back.
            c.RA = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
            c.S7 = mem.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);
            c.S6 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
            c.S5 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, tmp);
        }
    }
}
