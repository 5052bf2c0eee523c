/*
 * Sets up and queues a flare for one anchor point by driving emulated CPU registers, stack memory
 * and the Gte coprocessor, and returns early without drawing when a record check or a view test
 * fails. From the three argument points it measures two edge vectors and their cross product,
 * projects the first point with whatever rotation and translation the caller left in the Gte, and
 * copies a 16-byte table entry chosen by the low seven flag bits. From those it derives a size in
 * the global word at GP+4896, optional rotation angles and an optional facing factor, then builds
 * a combined rotation-and-scale matrix in the Gte. Flag bit 256 and the projected depth pick which
 * Flare_ or func_ helper receives the screen position and the sixth argument. The method ends by
 * linking a 12-byte packet into the list slot given by that sixth argument and calling
 * SetDrawMode_nfs4 on it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes flag bits in A0 and pointers to three points of three 16-bit coordinates in A1, A2
        /// and A3. Three more arguments sit at SP+248, SP+252 and SP+256 once the 232-byte frame is
        /// reserved: a 16-bit value whose sign picks an edge, an index kept in FP for the helpers
        /// and the list slot, and a pointer to a record whose words at +4 and +8 are compared. The
        /// first point's y can be rewritten in place. No result register is set on purpose; only
        /// S0-S7, FP, RA and SP are restored on exit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Flare_CarShapedHalo__FiP7COORD16N21siP15Draw_FlareCache_Orig(CpuContext c, IMemory m) {
            // All memory access goes through PSMemory. The cast throws InvalidCastException if any
            // other IMemory is passed. PSMemory supplies the ReadWordLeft/ReadWordRight and
            // WriteWordLeft/WriteWordRight pairs used below to copy four bytes without assuming
            // alignment.
            var b = (PSMemory)m;
            // Kept only so the Pgxp record of the frame adjustment can see the stack pointer from
            // before the 232-byte decrement.
            uint savedSp = c.SP;
            // lhs and rhs capture the source operands of each step for the Pgxp report. product
            // holds the full signed 64-bit result that is split into HI and LO. Only LO is read
            // back in this method, so every product is effectively cut to its low 32 bits.
            uint lhs, rhs, value;
            long product;
            // Reserves a 232-byte frame. Offsets used: 16 for the outgoing fifth argument of
            // SetDrawMode_nfs4, 24-35 for the first point in view space, 40-47 for the copied
            // table bytes, 48-51 for its screen XY, 56-61 and 64-69 for the two edge vectors, and
            // 72-77 for their cross product. 80-171 are matrix and vector work areas that
            // different paths reuse, 184 holds the fifth argument and 192-228 the saved registers.
            // Every path leaves through the common epilogue.
            c.SP = c.SP - 232u;
            // When Pgxp.CpuTracking is on, each emulated register or memory step is also reported
            // to PgxpCpu with the register numbers and values involved. The Gte transfer reports
            // (Lwc2, Swc2) are made without that check. A change to any step needs its matching
            // report changed with it.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-232), c.SP, savedSp); }
            // Callee-saved registers are stored before any of them is reused, and the epilogue
            // reloads the same slots. A new use of another S register therefore needs a matching
            // save and restore.
            b.WriteU32(c.SP + 220u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 220u, c.S7); }
            // The flags move from A0 to S7 because A0 is reused for call arguments. Bits 0-6, 128
            // and 256 are read from S7 long after fixedatan, isqrt and VectorNormal have run,
            // which only works because S registers survive calls.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
            // T1, T5 and T6 hold the first, second and third point pointers. T registers are not
            // kept across calls, and every read through these three happens before the first call.
            // T5 and T6 are later reused as scratch for matrix words.
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
            // Fifth argument, read from the caller's outgoing slot at SP+16, which is now SP+248.
            // Only its low 16 bits matter, as the store to SP+184 shows.
            c.T7 = b.ReadU32(c.SP + 248u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 248u, c.T7); }
            // Seventh argument: a pointer to the record whose words at +4 and +8 decide whether
            // anything happens at all.
            c.V0 = b.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 256u, c.V0); }
            c.T5 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(13, 6, c.T5); }
            // The caller's FP is saved before it is overwritten with the sixth argument; swapping
            // these two steps would lose it. From here FP is an index: it is passed as A1 to every
            // drawing helper and scaled by four to pick the list slot.
            b.WriteU32(c.SP + 224u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 224u, c.FP); }
            c.FP = b.ReadU32(c.SP + 252u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 252u, c.FP); }
            b.WriteU32(c.SP + 228u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 228u, c.RA); }
            b.WriteU32(c.SP + 216u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 216u, c.S6); }
            b.WriteU32(c.SP + 212u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 212u, c.S5); }
            b.WriteU32(c.SP + 208u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 208u, c.S4); }
            b.WriteU32(c.SP + 204u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 204u, c.S3); }
            b.WriteU32(c.SP + 200u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 200u, c.S2); }
            b.WriteU32(c.SP + 196u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 196u, c.S1); }
            b.WriteU32(c.SP + 192u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 192u, c.S0); }
            // The low half of the fifth argument is stored so it survives the calls. It is
            // reloaded from SP+184 and its bit 15 chooses which edge's length becomes the size.
            b.WriteU16(c.SP + 184u, (ushort)c.T7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(15, c.SP + 184u, c.T7); }
            // Work continues only if the +4 word is below the +8 word minus 1024, compared as
            // unsigned values. Example: +4 = 5000 and +8 = 7000 give 5976, and 5000 < 5976, so it
            // goes on; +4 = 6500 stops. If +8 is below 1024, the subtraction wraps to a value near
            // 2^32, so the test passes for almost any +4.
            c.V1 = b.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
            c.V0 = b.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4u, c.V0); }
            lhs = c.V1;
            c.V1 = c.V1 - 1024u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-1024), c.V1, lhs); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
            // Failing the record test only copies A3 into T6 and falls to the epilogue. Nothing is
            // read through the point pointers, and no memory is written except the saved-register
            // slots.
            if (c.V0 == 0u) {
                c.T6 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 7, c.T6); }
            } else {
                c.T6 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 7, c.T6); }
                // d1 = second point minus first point, component by component, stored as halfwords
                // at SP+56, 58 and 60. These differences use the first point's y from before the
                // bit-256 step below can rewrite it.
                c.T0 = b.ReadU16(c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.T5, c.T0); }
                c.V0 = b.ReadU16(c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1, c.V0); }
                lhs = c.T0;
                rhs = c.V0;
                c.T0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 2, c.T0, lhs, rhs); }
                b.WriteU16(c.SP + 56u, (ushort)c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 56u, c.T0); }
                c.A3 = b.ReadU16(c.T5 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.T5 + 2u, c.A3); }
                c.V0 = b.ReadU16(c.T1 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1 + 2u, c.V0); }
                lhs = c.A3;
                rhs = c.V0;
                c.A3 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs); }
                b.WriteU16(c.SP + 58u, (ushort)c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 58u, c.A3); }
                c.A2 = b.ReadU16(c.T5 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.T5 + 4u, c.A2); }
                c.V0 = b.ReadU16(c.T1 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1 + 4u, c.V0); }
                lhs = c.A2;
                rhs = c.V0;
                c.A2 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs); }
                b.WriteU16(c.SP + 60u, (ushort)c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.SP + 60u, c.A2); }
                // d2 = third point minus first point, stored at SP+64, 66 and 68. A1, A0 and V1
                // keep its x, y and z for the products that follow.
                c.A1 = b.ReadU16(c.T6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.T6, c.A1); }
                c.V0 = b.ReadU16(c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1, c.V0); }
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs); }
                b.WriteU16(c.SP + 64u, (ushort)c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 64u, c.A1); }
                c.A0 = b.ReadU16(c.T6 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.T6 + 2u, c.A0); }
                c.V0 = b.ReadU16(c.T1 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1 + 2u, c.V0); }
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
                // Six signed products form the cross product d2 x d1. T4, S0, S1, V0, S2 and the
                // final LO each take one product, in this order: d2.y*d1.z, d2.z*d1.y, d2.z*d1.x,
                // d2.x*d1.y, d2.y*d1.x and d2.x*d1.z. The multiply started here is read by mflo
                // only after the loads that follow it.
                lhs = c.A0;
                rhs = c.A2;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 6, c.HI, c.LO, lhs, rhs, true); }
                b.WriteU16(c.SP + 66u, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 66u, c.A0); }
                c.V1 = b.ReadU16(c.T6 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T6 + 4u, c.V1); }
                c.V0 = b.ReadU16(c.T1 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1 + 4u, c.V0); }
                c.T4 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
                lhs = c.V1;
                rhs = c.A3;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 7, c.HI, c.LO, lhs, rhs, true); }
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(16, c.S0, c.LO); }
                lhs = c.V1;
                rhs = c.T0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 8, c.HI, c.LO, lhs, rhs, true); }
                c.S1 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(17, c.S1, c.LO); }
                lhs = c.A1;
                rhs = c.A3;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 7, c.HI, c.LO, lhs, rhs, true); }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                lhs = c.A0;
                rhs = c.T0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 8, c.HI, c.LO, lhs, rhs, true); }
                c.S2 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(18, c.S2, c.LO); }
                lhs = c.A1;
                rhs = c.A2;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 6, c.HI, c.LO, lhs, rhs, true); }
                // d2.z reaches SP+68 only now, once V1 has fed its two products.
                b.WriteU16(c.SP + 68u, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 68u, c.V1); }
                // The cross product lands at SP+72 (x = d2.y*d1.z - d2.z*d1.y), SP+74 (y =
                // d2.z*d1.x - d2.x*d1.z) and SP+76 (z = d2.x*d1.y - d2.y*d1.x), each cut to 16
                // bits. Example: d1 = (10,0,0) and d2 = (0,10,0) give (0,0,-100). It is read again
                // only when option bit 1 is set.
                lhs = c.V0;
                rhs = c.S2;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 18, c.V0, lhs, rhs); }
                b.WriteU16(c.SP + 76u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 76u, c.V0); }
                lhs = c.T4;
                rhs = c.S0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 12, 16, c.V0, lhs, rhs); }
                b.WriteU16(c.SP + 72u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 72u, c.V0); }
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                lhs = c.S1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 17, 4, c.V0, lhs, rhs); }
                b.WriteU16(c.SP + 74u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 74u, c.V0); }
                // Shifting the fifth argument left 16 moves its bit 15 into the sign bit. A
                // negative result picks the second point, otherwise the third, for the second
                // projection in the option-bit-4 branch. The later size step tests the same bit
                // but measures d2 when it is set and d1 when it is clear.
                lhs = c.T7;
                c.V0 = c.T7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 15, 16, c.V0, lhs); }
                if ((int)c.V0 < 0) {
                    c.A2 = c.T5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 13, c.A2); }
                } else {
                    c.A2 = c.T5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 13, c.A2); }
                    c.A2 = c.T6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 14, c.A2); }
                }
                // A global word at a fixed address picks the index offset. Zero gives (flags &
                // 127) + 11; non-zero gives (flags & 127) + 1. Example: flags whose low seven bits
                // are 5 give index 16 or 6.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 - 6648u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6648u, c.V0); }
                if (c.V0 == 0u) {
                    lhs = c.S7;
                    c.V1 = c.S7 & 127u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 23, (ushort)127, c.V1, lhs); }
                    lhs = c.V1;
                    c.A0 = c.V1 + 11u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, (short)11, c.A0, lhs); }
                } else {
                    lhs = c.S7;
                    c.V1 = c.S7 & 127u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 23, (ushort)127, c.V1, lhs); }
                    lhs = c.V1;
                    c.A0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, (short)1, c.A0, lhs); }
                }
                // With bit 256 set, the first point's y is replaced in the caller's memory by
                // minus a global halfword minus the old y, and the change persists after return.
                // Example: global 100 and y 30 give -130. The projection just below uses the
                // rewritten y, while d1 and d2 were already taken from the old one.
                lhs = c.S7;
                c.V0 = c.S7 & 256u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 23, (ushort)256, c.V0, lhs); }
                if (c.V0 != 0u) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU16(c.V0 - 5380u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 5380u, c.V0); }
                    c.V1 = b.ReadU16(c.T1 + 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T1 + 2u, c.V1); }
                    lhs = 0u;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
                    b.WriteU16(c.T1 + 2u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T1 + 2u, c.V0); }
                }
                // Loads the first point into Gte data registers 0 and 1 (x and y in the first
                // word, z in the low half of the second) and runs Rtps with a shift of 12. Rtps
                // uses the rotation and translation already in the Gte control registers; nothing
                // on this path sets them first, so the caller must.
                value = b.ReadU32(c.T1);
                Gte.Write(0, value);
                PgxpCpu.Lwc2(0, c.T1, value);
                value = b.ReadU32(c.T1 + 4u);
                Gte.Write(1, value);
                PgxpCpu.Lwc2(1, c.T1 + 4u, value);
                Gte.Rtps(12, false);
                // Entry address = table base + index * 16. Example: index 16 is 256 bytes in.
                // Words 0 and 1 are copied to SP+40 and SP+44. Word 2 becomes S3, a shift count
                // applied to the size. Word 3 becomes S4, whose option bits 1, 2, 4, 8 and 64 are
                // each tested below.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                lhs = c.V0;
                c.V0 = c.V0 + 4696u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4696, c.V0, lhs); }
                lhs = c.A0;
                c.V1 = c.A0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 4, c.V1, lhs); }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                // Only the stack copy of the first eight entry bytes is halved by bit 128 and then
                // published; the table itself is not written.
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                b.WriteU32(c.SP + 40u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 40u, c.V0); }
                c.V0 = b.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                b.WriteU32(c.SP + 44u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44u, c.V0); }
                // Flag bit 128 is tested here, but the branch comes only after S3 and S4 are
                // loaded, so both paths have them.
                lhs = c.S7;
                c.V0 = c.S7 & 128u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 23, (ushort)128, c.V0, lhs); }
                c.S3 = b.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.V1 + 8u, c.S3); }
                c.S4 = b.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.V1 + 12u, c.S4); }
                // V0 = SP+24 on both sides because it is the destination for the Gte results
                // stored right after the branch.
                if (c.V0 == 0u) {
                    lhs = c.SP;
                    c.V0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)24, c.V0, lhs); }
                } else {
                    lhs = c.SP;
                    c.V0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)24, c.V0, lhs); }
                    // Bit 128 halves six bytes of the stack copy, at SP+40, 41, 42, 44, 45 and 46,
                    // using unsigned shifts; bytes 43 and 47 are kept. Loads and stores are
                    // interleaved so each byte is read before its neighbour is rewritten. Example:
                    // 255 becomes 127.
                    c.V0 = b.ReadU8(c.SP + 40u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.V1 = b.ReadU8(c.SP + 41u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    lhs = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, lhs); }
                    b.WriteU8(c.SP + 40u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 40u, c.V0); }
                    c.V0 = b.ReadU8(c.SP + 42u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    lhs = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, lhs); }
                    b.WriteU8(c.SP + 41u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 41u, c.V1); }
                    c.V1 = b.ReadU8(c.SP + 44u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    lhs = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, lhs); }
                    b.WriteU8(c.SP + 42u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 42u, c.V0); }
                    c.V0 = b.ReadU8(c.SP + 45u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    lhs = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, lhs); }
                    b.WriteU8(c.SP + 44u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 44u, c.V1); }
                    c.V1 = b.ReadU8(c.SP + 46u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    lhs = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, lhs); }
                    lhs = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, lhs); }
                    b.WriteU8(c.SP + 45u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 45u, c.V0); }
                    b.WriteU8(c.SP + 46u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 46u, c.V1); }
                    lhs = c.SP;
                    c.V0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)24, c.V0, lhs); }
                }
                // Stores Gte registers 25-27 (MAC1-3, the first point after rotation and
                // translation) to SP+24, 28 and 32. SP+24 is x and SP+32 is depth. This block
                // later becomes the Gte translation vector for the chosen helper.
                value = Gte.Read(25);
                b.WriteU32(c.V0, value);
                PgxpCpu.Swc2(25, c.V0, value);
                value = Gte.Read(26);
                b.WriteU32(c.V0 + 4u, value);
                PgxpCpu.Swc2(26, c.V0 + 4u, value);
                value = Gte.Read(27);
                b.WriteU32(c.V0 + 8u, value);
                PgxpCpu.Swc2(27, c.V0 + 8u, value);
                // View test: drawing goes on only when depth >= x, depth >= -x and depth >= 128,
                // all compared as signed values. Example: x = 300 and depth = 500 pass; x = 600
                // and depth = 500 stop at the first test; x = 0 and depth = 100 stop at the 128
                // test.
                c.A0 = b.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24u, c.A0); }
                c.V1 = b.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32u, c.V1); }
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs); }
                // Each failing branch of the view test only sets V0 and falls to the epilogue, so
                // no global, helper or packet list is touched.
                if (c.V0 != 0u) {
                    lhs = 0u;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 4, c.V0, lhs, rhs); }
                } else {
                    lhs = 0u;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 4, c.V0, lhs, rhs); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs); }
                    if (c.V0 != 0u) {
                        lhs = c.V1;
                        c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)128, c.V0, lhs); }
                    } else {
                        lhs = c.V1;
                        c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)128, c.V0, lhs); }
                        if (c.V0 != 0u) {
                            lhs = c.SP;
                            c.V0 = c.SP + 48u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)48, c.V0, lhs); }
                        } else {
                            lhs = c.SP;
                            c.V0 = c.SP + 48u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)48, c.V0, lhs); }
                            // Register 14 (SXY2) holds the projected screen XY from the Rtps
                            // above. SP+48 keeps it as two halfwords and is the address passed in
                            // A0 to every drawing helper.
                            value = Gte.Read(14);
                            b.WriteU32(c.V0, value);
                            PgxpCpu.Swc2(14, c.V0, value);
                            // Option bit 8 sets S6, the first rotation angle, to (screen x +
                            // screen y) * 4 from signed halfwords. Example: x 100 and y 50 give
                            // 600. Without the bit S6 stays 0. S6 is read only on the
                            // bit-256-clear path.
                            lhs = c.S4;
                            c.V0 = c.S4 & 8u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 20, (ushort)8, c.V0, lhs); }
                            if (c.V0 == 0u) {
                                c.S6 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
                            } else {
                                c.S6 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 48u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 48u, c.V0); }
                                c.V1 = (uint)(short)b.ReadU16(c.SP + 50u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 50u, c.V1); }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                                lhs = c.V0;
                                c.S6 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(22, 2, 2, c.S6, lhs); }
                            }
                            // With option bit 4 off, S5 (the second angle) and S2 (the extra
                            // width) both stay 0.
                            lhs = c.S4;
                            c.V0 = c.S4 & 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 20, (ushort)4, c.V0, lhs); }
                            if (c.V0 == 0u) {
                                c.S5 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
                                c.S2 = c.S5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 21, c.S2); }
                            } else {
                                c.S5 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
                                // With option bit 4 on, the point chosen from the fifth argument's
                                // sign is projected the same way, and its screen XY goes to SP+96.
                                value = b.ReadU32(c.A2);
                                Gte.Write(0, value);
                                PgxpCpu.Lwc2(0, c.A2, value);
                                value = b.ReadU32(c.A2 + 4u);
                                Gte.Write(1, value);
                                PgxpCpu.Lwc2(1, c.A2 + 4u, value);
                                Gte.Rtps(12, false);
                                lhs = c.SP;
                                c.V0 = c.SP + 80u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)80, c.V0, lhs); }
                                value = Gte.Read(25);
                                b.WriteU32(c.V0, value);
                                PgxpCpu.Swc2(25, c.V0, value);
                                value = Gte.Read(26);
                                b.WriteU32(c.V0 + 4u, value);
                                PgxpCpu.Swc2(26, c.V0 + 4u, value);
                                value = Gte.Read(27);
                                b.WriteU32(c.V0 + 8u, value);
                                PgxpCpu.Swc2(27, c.V0 + 8u, value);
                                lhs = c.SP;
                                c.V0 = c.SP + 96u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)96, c.V0, lhs); }
                                value = Gte.Read(14);
                                b.WriteU32(c.V0, value);
                                PgxpCpu.Swc2(14, c.V0, value);
                                // dy = second screen y - first screen y goes to S1 and A0; dx =
                                // second x - first x goes to S0 and A1. These are the two
                                // arguments to fixedatan. S0 and S1 survive the call as S
                                // registers and are squared afterwards.
                                c.S1 = (uint)(short)b.ReadU16(c.SP + 98u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(17, c.SP + 98u, c.S1); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 50u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 50u, c.V0); }
                                c.S0 = (uint)(short)b.ReadU16(c.SP + 96u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(16, c.SP + 96u, c.S0); }
                                lhs = c.S1;
                                rhs = c.V0;
                                c.S1 = lhs - rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 17, 2, c.S1, lhs, rhs); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 48u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 48u, c.V0); }
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                lhs = c.S0;
                                rhs = c.V0;
                                c.S0 = lhs - rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs); }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                                // Before each call RA is loaded with a fixed link value the callee
                                // may save. Control comes back to the next C# line after the call
                                // in any case.
                                c.RA = 2148326304u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                fixedatan(c, m);
                                // After fixedatan, S5 = its V0 result shifted right 4 with sign.
                                // dx*dx + dy*dy is passed to isqrt, and S2 = isqrt's V0 result
                                // times the depth reloaded from SP+32, since V1 is not kept across
                                // the call. Example: dx = 30 and dy = 40 pass 2500. S2 later
                                // widens the scale by S2>>5 on one path and S2>>7 on the other.
                                lhs = c.S0;
                                rhs = c.S0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(16, 16, c.HI, c.LO, lhs, rhs, true); }
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                                lhs = c.S1;
                                rhs = c.S1;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(17, 17, c.HI, c.LO, lhs, rhs, true); }
                                lhs = c.V0;
                                c.S5 = (uint)((int)c.V0 >> 4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(21, 2, 4, c.S5, lhs); }
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                                lhs = c.V1;
                                rhs = c.T0;
                                c.A0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 8, c.A0, lhs, rhs); }
                                c.RA = 2148326340u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                isqrt(c, m);
                                c.V1 = b.ReadU32(c.SP + 32u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32u, c.V1); }
                                lhs = c.V0;
                                rhs = c.V1;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true); }
                                c.S2 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(18, c.S2, c.LO); }
                            }
                            // Publishes the eight bytes at SP+40 and SP+44 (halved if bit 128 was
                            // set) to two global words four bytes apart. Each word is copied with
                            // a left/right pair so no alignment is assumed. Every path that passed
                            // the view test writes these words.
                            c.T9 = 2148794368u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
                            lhs = c.T9;
                            c.T9 = c.T9 - 5292u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, (short)(-5292), c.T9, lhs); }
                            c.T2 = b.ReadWordLeft(c.T2, c.SP + 43u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                            c.T2 = b.ReadWordRight(c.T2, c.SP + 40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                            b.WriteWordLeft(c.T9 + 3u, c.T2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T9 + 3u, c.T2); }
                            b.WriteWordRight(c.T9, c.T2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T9, c.T2); }
                            c.T9 = 2148794368u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
                            lhs = c.T9;
                            c.T9 = c.T9 - 5288u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, (short)(-5288), c.T9, lhs); }
                            c.T2 = b.ReadWordLeft(c.T2, c.SP + 47u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                            c.T2 = b.ReadWordRight(c.T2, c.SP + 44u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                            b.WriteWordLeft(c.T9 + 3u, c.T2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T9 + 3u, c.T2); }
                            b.WriteWordRight(c.T9, c.T2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T9, c.T2); }
                            // Size source: a fifth argument with bit 15 clear uses d1 (SP+56..60);
                            // with it set, d2 (SP+64..68). Each component is read back as a signed
                            // halfword and squared, and the sum is halved with an arithmetic
                            // shift. Example: (3,4,5) gives 9+16+25 = 50, then 25.
                            c.T2 = b.ReadU16(c.SP + 184u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.SP + 184u, c.T2); }
                            lhs = c.T2;
                            c.V0 = c.T2 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 16, c.V0, lhs); }
                            if ((int)c.V0 >= 0) {
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 56u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, lhs, rhs, true); }
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 58u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 58u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, lhs, rhs, true); }
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 60u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, lhs, rhs, true); }
                            } else {
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 64u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 64u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, lhs, rhs, true); }
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 66u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 66u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, lhs, rhs, true); }
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 68u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 68u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V0;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, lhs, rhs, true); }
                            }
                            // The third square stays in LO until here; A0 and V1 hold the first
                            // two.
                            lhs = c.A0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs); }
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                            lhs = c.V0;
                            rhs = c.T0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs); }
                            lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, lhs); }
                            // The size is kept in the global word at GP+4896, read back and
                            // shifted left by S3, of which only the low five bits count. Example:
                            // 25 << 3 = 200. S3 then holds this shifted size. The bit-256 path
                            // uses S3 directly, while the other path rereads GP+4896 after any
                            // option-bit-1 scaling.
                            b.WriteU32(c.GP + 4896u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 4896u, c.V0); }
                            c.V0 = b.ReadU32(c.GP + 4896u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4896u, c.V0); }
                            lhs = c.S3;
                            rhs = c.V0;
                            c.V0 = rhs << ((int)lhs & 31);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)lhs & 31, c.V0, rhs); }
                            c.S3 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                            // Option bit 1 scales the size by how much the rotated cross product
                            // faces the view. Both sides of the branch end with V0 = flags & 256,
                            // so the path test that follows is the same either way.
                            lhs = c.S4;
                            c.V0 = c.S4 & 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 20, (ushort)1, c.V0, lhs); }
                            b.WriteU32(c.GP + 4896u, c.S3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.GP + 4896u, c.S3); }
                            if (c.V0 == 0u) {
                                lhs = c.S7;
                                c.V0 = c.S7 & 256u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 23, (ushort)256, c.V0, lhs); }
                            } else {
                                lhs = c.S7;
                                c.V0 = c.S7 & 256u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 23, (ushort)256, c.V0, lhs); }
                                // Clears the Gte translation so Rtps only rotates the cross
                                // product. Both later paths set the translation again from SP+24
                                // before any helper is called.
                                Gte.WriteControl(5, 0u);
                                Gte.WriteControl(6, 0u);
                                Gte.WriteControl(7, 0u);
                                lhs = c.SP;
                                c.V0 = c.SP + 72u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)72, c.V0, lhs); }
                                // Loads the cross product as two words into Gte data registers
                                // 0-1: x and y from SP+72, and z from the low half of the word at
                                // SP+76.
                                value = b.ReadU32(c.V0);
                                Gte.Write(0, value);
                                PgxpCpu.Lwc2(0, c.V0, value);
                                value = b.ReadU32(c.V0 + 4u);
                                Gte.Write(1, value);
                                PgxpCpu.Lwc2(1, c.V0 + 4u, value);
                                Gte.Rtps(12, false);
                                lhs = c.SP;
                                // The rotated cross product from MAC1-3 is stored at SP+80 and
                                // passed to VectorNormal in A0, with SP+104 in A1 for its output.
                                c.A0 = c.SP + 80u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)80, c.A0, lhs); }
                                value = Gte.Read(25);
                                b.WriteU32(c.A0, value);
                                PgxpCpu.Swc2(25, c.A0, value);
                                value = Gte.Read(26);
                                b.WriteU32(c.A0 + 4u, value);
                                PgxpCpu.Swc2(26, c.A0 + 4u, value);
                                value = Gte.Read(27);
                                b.WriteU32(c.A0 + 8u, value);
                                PgxpCpu.Swc2(27, c.A0 + 8u, value);
                                lhs = c.SP;
                                c.A1 = c.SP + 104u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)104, c.A1, lhs); }
                                c.RA = 2148326644u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                VectorNormal(c, m);
                                lhs = c.S4;
                                c.V0 = c.S4 & 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 20, (ushort)2, c.V0, lhs); }
                                // Option bit 2 remaps w, the word 8 bytes into that output
                                // (SP+112), to (w - 3891) * 20. The code builds this as shift by
                                // 2, add, shift by 2. Example: w = 4000 gives 109 * 20 = 2180.
                                if (c.V0 != 0u) {
                                    c.V1 = b.ReadU32(c.SP + 112u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 112u, c.V1); }
                                    lhs = c.V1;
                                    c.V1 = c.V1 - 3891u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-3891), c.V1, lhs); }
                                    lhs = c.V1;
                                    c.V0 = c.V1 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, lhs); }
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                                    lhs = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, lhs); }
                                    b.WriteU32(c.SP + 112u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 112u, c.V0); }
                                }
                                // Facing factor f = w - 600, clamped to 0 when negative, and f is
                                // stored back at SP+112. The size becomes (size * f) >> 11 with
                                // sign. Example: size 200 and w 2180 give f 1580; 200 * 1580 =
                                // 316000, and >> 11 gives 154. A value of w at or below 600 makes
                                // the size 0.
                                c.V0 = b.ReadU32(c.SP + 112u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 112u, c.V0); }
                                lhs = c.V0;
                                c.V1 = c.V0 - 600u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)(-600), c.V1, lhs); }
                                if ((int)c.V1 < 0) {
                                    c.V1 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                                }
                                c.V0 = b.ReadU32(c.GP + 4896u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4896u, c.V0); }
                                lhs = c.V0;
                                rhs = c.V1;
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true); }
                                b.WriteU32(c.SP + 112u, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 112u, c.V1); }
                                c.T2 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
                                lhs = c.T2;
                                c.V0 = (uint)((int)c.T2 >> 11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 10, 11, c.V0, lhs); }
                                b.WriteU32(c.GP + 4896u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 4896u, c.V0); }
                                // Recomputed here so this branch reaches the path test with the
                                // same V0 as the bit-1-clear branch.
                                lhs = c.S7;
                                c.V0 = c.S7 & 256u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 23, (ushort)256, c.V0, lhs); }
                            }
                            // Flag bit 256 clear: the scaled variant using both angles and a
                            // helper chosen by depth. Set: the fixed-angle variant through
                            // func_800CD5C8.
                            if (c.V0 == 0u) {
                                lhs = c.SP;
                                c.S0 = c.SP + 152u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)152, c.S0, lhs); }
                                lhs = c.SP;
                                c.S1 = c.SP + 80u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)80, c.S1, lhs); }
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                // Builds a scale matrix at SP+144 with word stores. The first
                                // diagonal entry is size + (S2 >> 5), the second is size, and
                                // every other entry, including the third diagonal, is 0. This
                                // holds only while each value fits in 16 bits, because the high
                                // half of each word lands in the neighbouring entry. Example: size
                                // 154 and S2 1280 give 194 and 154. S0 is set to SP+152 here but
                                // replaced before use.
                                c.V1 = b.ReadU32(c.GP + 4896u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 4896u, c.V1); }
                                lhs = c.S2;
                                c.V0 = (uint)((int)c.S2 >> 5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 18, 5, c.V0, lhs); }
                                // The zero words at SP+148, 156 and 160 cover the off-diagonal
                                // entries, the third diagonal entry and the padding after it.
                                b.WriteU32(c.SP + 160u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 160u, 0u); }
                                b.WriteU32(c.SP + 148u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 148u, 0u); }
                                b.WriteU32(c.SP + 156u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 156u, 0u); }
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs); }
                                b.WriteU32(c.SP + 144u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 144u, c.V0); }
                                b.WriteU32(c.SP + 152u, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 152u, c.V1); }
                                c.RA = 2148327260u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // SP+80 and SP+112 are reset with Flare_IdentMatrix. RotMatrixZ
                                // then applies angle S6 to SP+80 and angle S5 to SP+112.
                                Flare_IdentMatrix__FP6MATRIX(c, m);
                                lhs = c.SP;
                                c.S0 = c.SP + 112u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)112, c.S0, lhs); }
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148327272u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Flare_IdentMatrix__FP6MATRIX(c, m);
                                lhs = c.SP;
                                c.V0 = c.SP + 24u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)24, c.V0, lhs); }
                                c.T4 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0, c.T4); }
                                c.T5 = b.ReadU32(c.V0 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V0 + 4u, c.T5); }
                                c.T6 = b.ReadU32(c.V0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V0 + 8u, c.T6); }
                                // The Gte translation becomes the first point's view-space
                                // position from SP+24.
                                Gte.WriteControl(5, c.T4);
                                Gte.WriteControl(6, c.T5);
                                Gte.WriteControl(7, c.T6);
                                c.A0 = c.S6;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                                c.RA = 2148327312u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                RotMatrixZ(c, m);
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                                c.RA = 2148327324u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                RotMatrixZ(c, m);
                                // Loads SP+112 into Gte control registers 0-4 as nine halfwords in
                                // five words. Each of the next three blocks reads one column of
                                // the matrix at SP+144 (entries 6 bytes apart) into data registers
                                // 9-11. MvmvaOp multiplies it by the loaded matrix, with no
                                // translation and a shift of 12, and the result is written back.
                                // SP+144 thus becomes the SP+112 matrix times the scale matrix.
                                c.T4 = b.ReadU32(c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S0, c.T4); }
                                c.T5 = b.ReadU32(c.S0 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S0 + 4u, c.T5); }
                                Gte.WriteControl(0, c.T4);
                                Gte.WriteControl(1, c.T5);
                                c.T4 = b.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S0 + 8u, c.T4); }
                                c.T5 = b.ReadU32(c.S0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S0 + 12u, c.T5); }
                                c.T6 = b.ReadU32(c.S0 + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.S0 + 16u, c.T6); }
                                Gte.WriteControl(2, c.T4);
                                Gte.WriteControl(3, c.T5);
                                Gte.WriteControl(4, c.T6);
                                // Column 0 is the entries at +0, +6 and +12 from SP+144; the next
                                // two blocks start at SP+146 and SP+148 for columns 1 and 2.
                                lhs = c.SP;
                                c.V1 = c.SP + 144u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)144, c.V1, lhs); }
                                c.T4 = b.ReadU16(c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V1, c.T4); }
                                c.T5 = b.ReadU16(c.V1 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V1 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V1 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V1 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V1, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V1, c.T4); }
                                b.WriteU16(c.V1 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V1 + 6u, c.T5); }
                                b.WriteU16(c.V1 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V1 + 12u, c.T6); }
                                lhs = c.SP;
                                c.V0 = c.SP + 146u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)146, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V0, c.T4); }
                                b.WriteU16(c.V0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V0 + 6u, c.T5); }
                                b.WriteU16(c.V0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V0 + 12u, c.T6); }
                                lhs = c.SP;
                                c.V0 = c.SP + 148u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)148, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V0, c.T4); }
                                b.WriteU16(c.V0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V0 + 6u, c.T5); }
                                b.WriteU16(c.V0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V0 + 12u, c.T6); }
                                // Loads that product as the Gte rotation. The three columns of
                                // SP+80 are then multiplied by it the same way, so SP+80 ends up
                                // as SP+112 times scale times SP+80.
                                c.T4 = b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1, c.T4); }
                                c.T5 = b.ReadU32(c.V1 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1 + 4u, c.T5); }
                                Gte.WriteControl(0, c.T4);
                                Gte.WriteControl(1, c.T5);
                                c.T4 = b.ReadU32(c.V1 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 + 8u, c.T4); }
                                c.T5 = b.ReadU32(c.V1 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1 + 12u, c.T5); }
                                c.T6 = b.ReadU32(c.V1 + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V1 + 16u, c.T6); }
                                Gte.WriteControl(2, c.T4);
                                Gte.WriteControl(3, c.T5);
                                Gte.WriteControl(4, c.T6);
                                // The second stage transforms SP+80 in place, column by column,
                                // from S1, SP+82 and SP+84.
                                c.T4 = b.ReadU16(c.S1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.S1, c.T4); }
                                c.T5 = b.ReadU16(c.S1 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.S1 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.S1 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.S1 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.S1, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.S1, c.T4); }
                                b.WriteU16(c.S1 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.S1 + 6u, c.T5); }
                                b.WriteU16(c.S1 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.S1 + 12u, c.T6); }
                                lhs = c.SP;
                                c.V0 = c.SP + 82u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)82, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V0, c.T4); }
                                b.WriteU16(c.V0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V0 + 6u, c.T5); }
                                b.WriteU16(c.V0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V0 + 12u, c.T6); }
                                lhs = c.SP;
                                c.V0 = c.SP + 84u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)84, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V0, c.T4); }
                                b.WriteU16(c.V0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V0 + 6u, c.T5); }
                                b.WriteU16(c.V0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V0 + 12u, c.T6); }
                                // SP+80 now holds the combined matrix and becomes the Gte
                                // rotation. The helpers below run with this rotation and the
                                // translation from SP+24.
                                c.T4 = b.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S1, c.T4); }
                                c.T5 = b.ReadU32(c.S1 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S1 + 4u, c.T5); }
                                Gte.WriteControl(0, c.T4);
                                Gte.WriteControl(1, c.T5);
                                c.T4 = b.ReadU32(c.S1 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S1 + 8u, c.T4); }
                                c.T5 = b.ReadU32(c.S1 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S1 + 12u, c.T5); }
                                c.T6 = b.ReadU32(c.S1 + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.S1 + 16u, c.T6); }
                                Gte.WriteControl(2, c.T4);
                                Gte.WriteControl(3, c.T5);
                                Gte.WriteControl(4, c.T6);
                                // Depth at SP+32 picks the helper: below 3200,
                                // Flare_OctFlareSpikes; 3200 up to 7039, func_800CD3F4 then
                                // Flare_PreCalcHexLightBeam; 7040 or more, Flare_QuadFlare.
                                // Example: depth 5000 takes the middle pair. Each helper gets A0 =
                                // SP+48 and A1 = the sixth argument.
                                c.V1 = b.ReadU32(c.SP + 32u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32u, c.V1); }
                                lhs = c.V1;
                                c.V0 = (uint)((int)c.V1 < 3200 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)3200, c.V0, lhs); }
                                if (c.V0 == 0u) {
                                    lhs = c.SP;
                                    c.A0 = c.SP + 48u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)48, c.A0, lhs); }
                                    lhs = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 7040 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)7040, c.V0, lhs); }
                                    if (c.V0 == 0u) {
                                        lhs = c.SP;
                                        c.S0 = c.SP + 48u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)48, c.S0, lhs); }
                                        lhs = c.SP;
                                        c.A0 = c.SP + 48u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)48, c.A0, lhs); }
                                        // Farthest range, depth 7040 and beyond.
                                        c.A1 = c.FP;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
                                        c.RA = 2148327916u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        Flare_QuadFlare__FPli(c, m);
                                    } else {
                                        lhs = c.SP;
                                        c.S0 = c.SP + 48u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)48, c.S0, lhs); }
                                        // S0 holds SP+48 so A0 can be set again for the second
                                        // call, since A registers are not kept across calls.
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                        c.A1 = c.FP;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
                                        c.RA = 2148327884u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        func_800CD3F4(c, m);
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                        c.A1 = c.FP;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
                                        c.RA = 2148327896u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        Flare_PreCalcHexLightBeam__FPli(c, m);
                                    }
                                } else {
                                    // Closest range: after the view test, this covers depths 128
                                    // to 3199.
                                    lhs = c.SP;
                                    c.A0 = c.SP + 48u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)48, c.A0, lhs); }
                                    c.A1 = c.FP;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
                                    c.RA = 2148327852u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    Flare_OctFlareSpikes__FPli(c, m);
                                }
                            } else {
                                // Bit-256 path. It uses v = S3 + (S2 >> 7), where S3 is the
                                // shifted size from before any option-bit-1 scaling. Example: S3
                                // 200 and S2 6400 give 250. S5 and S6 are not read on this path.
                                lhs = c.SP;
                                c.S0 = c.SP + 152u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)152, c.S0, lhs); }
                                lhs = c.S2;
                                c.V0 = (uint)((int)c.S2 >> 7);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 18, 7, c.V0, lhs); }
                                c.V1 = b.ReadU8(c.GP + 4888u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                lhs = c.S3;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs); }
                                // Saves the first global word written from SP+40 into SP+80 before
                                // the three GP bytes are halved and the helper runs. It is written
                                // back after func_800CD5C8 returns.
                                c.T2 = 2148794368u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
                                lhs = c.T2;
                                c.T2 = c.T2 - 5292u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)(-5292), c.T2, lhs); }
                                c.T3 = b.ReadWordLeft(c.T3, c.T2 + 3u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                                c.T3 = b.ReadWordRight(c.T3, c.T2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                                b.WriteWordLeft(c.SP + 83u, c.T3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 83u, c.T3); }
                                b.WriteWordRight(c.SP + 80u, c.T3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 80u, c.T3); }
                                // Scale matrix at SP+120 built from word stores: diagonal (v, v,
                                // 0) and all other entries 0, provided v fits in 16 bits.
                                b.WriteU32(c.SP + 120u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 120u, c.V0); }
                                b.WriteU32(c.SP + 128u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 128u, c.V0); }
                                // The bytes at GP+4888, 4889 and 4890 are halved in place as
                                // unsigned values, so each call through this path halves them
                                // again. Example: 200 becomes 100.
                                c.V0 = b.ReadU8(c.GP + 4889u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                b.WriteU32(c.SP + 136u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 136u, 0u); }
                                b.WriteU32(c.SP + 124u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 124u, 0u); }
                                b.WriteU32(c.SP + 132u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 132u, 0u); }
                                lhs = c.V1;
                                c.V1 = c.V1 >> 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, lhs); }
                                b.WriteU8(c.GP + 4888u, (byte)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 4888u, c.V1); }
                                c.V1 = b.ReadU8(c.GP + 4890u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                lhs = c.V0;
                                c.V0 = c.V0 >> 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, lhs); }
                                b.WriteU8(c.GP + 4889u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 4889u, c.V0); }
                                lhs = c.V1;
                                c.V1 = c.V1 >> 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, lhs); }
                                b.WriteU8(c.GP + 4890u, (byte)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 4890u, c.V1); }
                                // SP+152 is reset with Flare_IdentMatrix, the translation is set
                                // from SP+24, and RotMatrixZ then rotates SP+152 by the fixed
                                // angle 2048 passed in A0.
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148326848u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Flare_IdentMatrix__FP6MATRIX(c, m);
                                lhs = c.SP;
                                c.V0 = c.SP + 24u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)24, c.V0, lhs); }
                                c.T4 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0, c.T4); }
                                c.T5 = b.ReadU32(c.V0 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V0 + 4u, c.T5); }
                                c.T6 = b.ReadU32(c.V0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V0 + 8u, c.T6); }
                                Gte.WriteControl(5, c.T4);
                                Gte.WriteControl(6, c.T5);
                                Gte.WriteControl(7, c.T6);
                                c.A0 = 2048u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                                c.RA = 2148326888u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                RotMatrixZ(c, m);
                                // Loads the rotated matrix into the Gte, then multiplies the three
                                // columns of the SP+120 scale matrix by it. The results go to
                                // SP+152, 154 and 156 rather than back in place. Overwriting
                                // SP+152 does not affect these steps because the Gte already holds
                                // the loaded copy.
                                c.T4 = b.ReadU32(c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S0, c.T4); }
                                c.T5 = b.ReadU32(c.S0 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S0 + 4u, c.T5); }
                                Gte.WriteControl(0, c.T4);
                                Gte.WriteControl(1, c.T5);
                                c.T4 = b.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S0 + 8u, c.T4); }
                                c.T5 = b.ReadU32(c.S0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S0 + 12u, c.T5); }
                                c.T6 = b.ReadU32(c.S0 + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.S0 + 16u, c.T6); }
                                Gte.WriteControl(2, c.T4);
                                Gte.WriteControl(3, c.T5);
                                Gte.WriteControl(4, c.T6);
                                lhs = c.SP;
                                c.V0 = c.SP + 120u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)120, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.S0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.S0, c.T4); }
                                b.WriteU16(c.S0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.S0 + 6u, c.T5); }
                                b.WriteU16(c.S0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.S0 + 12u, c.T6); }
                                lhs = c.SP;
                                c.V0 = c.SP + 122u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)122, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                // The destination moves with the source column: the column from
                                // SP+122 goes to SP+154, and the next one from SP+124 to SP+156.
                                lhs = c.SP;
                                c.V0 = c.SP + 154u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)154, c.V0, lhs); }
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V0, c.T4); }
                                b.WriteU16(c.V0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V0 + 6u, c.T5); }
                                b.WriteU16(c.V0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V0 + 12u, c.T6); }
                                lhs = c.SP;
                                c.V0 = c.SP + 124u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)124, c.V0, lhs); }
                                c.T4 = b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.V0, c.T4); }
                                c.T5 = b.ReadU16(c.V0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(13, c.V0 + 6u, c.T5); }
                                c.T6 = b.ReadU16(c.V0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(14, c.V0 + 12u, c.T6); }
                                Gte.Write(9, c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 12, c.T4); }
                                Gte.Write(10, c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 13, c.T5); }
                                Gte.Write(11, c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 14, c.T6); }
                                Gte.MvmvaOp(12, false, 0, 3, 3);
                                lhs = c.SP;
                                c.V0 = c.SP + 156u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)156, c.V0, lhs); }
                                c.T4 = Gte.Read(9);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 9, c.T4); }
                                c.T5 = Gte.Read(10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 10, c.T5); }
                                c.T6 = Gte.Read(11);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 11, c.T6); }
                                b.WriteU16(c.V0, (ushort)c.T4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(12, c.V0, c.T4); }
                                b.WriteU16(c.V0 + 6u, (ushort)c.T5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(13, c.V0 + 6u, c.T5); }
                                b.WriteU16(c.V0 + 12u, (ushort)c.T6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(14, c.V0 + 12u, c.T6); }
                                // The product at SP+152 becomes the Gte rotation. func_800CD5C8
                                // gets A0 = SP+48 and A1 = the sixth argument.
                                c.T4 = b.ReadU32(c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S0, c.T4); }
                                c.T5 = b.ReadU32(c.S0 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S0 + 4u, c.T5); }
                                Gte.WriteControl(0, c.T4);
                                Gte.WriteControl(1, c.T5);
                                c.T4 = b.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S0 + 8u, c.T4); }
                                c.T5 = b.ReadU32(c.S0 + 12u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.S0 + 12u, c.T5); }
                                c.T6 = b.ReadU32(c.S0 + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.S0 + 16u, c.T6); }
                                Gte.WriteControl(2, c.T4);
                                Gte.WriteControl(3, c.T5);
                                Gte.WriteControl(4, c.T6);
                                lhs = c.SP;
                                c.A0 = c.SP + 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)48, c.A0, lhs); }
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
                                c.RA = 2148327180u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_800CD5C8(c, m);
                                // Writes the four bytes saved at SP+80 back to the global word,
                                // undoing any change made to that word since it was saved.
                                c.T2 = 2148794368u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
                                lhs = c.T2;
                                c.T2 = c.T2 - 5292u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)(-5292), c.T2, lhs); }
                                c.T3 = b.ReadWordLeft(c.T3, c.SP + 83u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                                c.T3 = b.ReadWordRight(c.T3, c.SP + 80u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                                b.WriteWordLeft(c.T2 + 3u, c.T3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T2 + 3u, c.T3); }
                                b.WriteWordRight(c.T2, c.T3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T2, c.T3); }
                            }
                            // Queues a 12-byte packet. A fixed base word points at a table of link
                            // words, and the word after it, addressed by T1, points at free packet
                            // space. The slot is table + sixth argument * 4. Example: sixth
                            // argument 5 picks the entry 20 bytes in.
                            c.T1 = 528482304u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
                            lhs = c.T1;
                            c.T1 = c.T1 | 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, (ushort)4, c.T1, lhs); }
                            c.A3 = 16711680u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                            lhs = c.A3;
                            c.A3 = c.A3 | 65535u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, lhs); }
                            // A1 = 0 is the second argument for SetDrawMode_nfs4. A2 starts as the
                            // sixth argument times four and becomes the slot address.
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                            lhs = c.FP;
                            c.A2 = c.FP << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 30, 2, c.A2, lhs); }
                            c.T0 = 4278190080u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                            c.V0 = 528482304u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                            c.A0 = b.ReadU32(c.T1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1, c.A0); }
                            lhs = c.A2;
                            rhs = c.V0;
                            c.A2 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs); }
                            // The packet's low 24 bits take the slot's current low 24 bits while
                            // the packet keeps its top byte. The slot is then reread, and its low
                            // 24 bits become the packet address while it keeps its own top byte.
                            // This puts the packet at the head of that slot's chain. The masks
                            // come from the two constants built above.
                            c.V1 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                            c.V0 = b.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
                            lhs = c.V1;
                            rhs = c.T0;
                            c.V1 = lhs & rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs); }
                            lhs = c.V0;
                            rhs = c.A3;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs); }
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs | rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs); }
                            b.WriteU32(c.A0, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                            c.V0 = b.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
                            // The free-space pointer at base+4 advances by 12 bytes, the room
                            // reserved for this packet, so the next packet taken from it starts
                            // after this one.
                            lhs = c.A0;
                            c.V1 = c.A0 + 12u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, (short)12, c.V1, lhs); }
                            b.WriteU32(c.T1, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T1, c.V1); }
                            lhs = c.A0;
                            rhs = c.A3;
                            c.V1 = lhs & rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs); }
                            c.A3 = 288u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            lhs = c.V0;
                            rhs = c.T0;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs); }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs | rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                            b.WriteU32(c.A2, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
                            // SetDrawMode_nfs4 gets the packet in A0 (left there by the link
                            // step), 0 in A1, 288 in A3, and in A2 1 if option bit 64 is set, else
                            // 0.
                            lhs = c.S4;
                            c.A2 = c.S4 & 64u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 20, (ushort)64, c.A2, lhs); }
                            lhs = 0u;
                            rhs = c.A2;
                            c.A2 = (uint)(lhs < rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(6, 0, 6, c.A2, lhs, rhs); }
                            // The fifth argument of SetDrawMode_nfs4 is 0, placed in the outgoing
                            // slot at SP+16.
                            b.WriteU32(c.SP + 16u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
                            c.RA = 2148328032u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            SetDrawMode_nfs4(c, m);
                        }
                    }
                }
            }
            // Epilogue shared by every exit: it reloads RA, FP and S0-S7 from the slots written at
            // entry and releases the 232-byte frame. V0, V1 and the A and T registers keep
            // whatever the last step left in them.
            c.RA = b.ReadU32(c.SP + 228u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 228u, c.RA); }
            c.FP = b.ReadU32(c.SP + 224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 224u, c.FP); }
            c.S7 = b.ReadU32(c.SP + 220u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 220u, c.S7); }
            c.S6 = b.ReadU32(c.SP + 216u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 216u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 212u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 208u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 208u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 204u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 204u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 200u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 200u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 196u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 192u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 192u, c.S0); }
            lhs = c.SP;
            c.SP = c.SP + 232u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)232, c.SP, lhs); }
        }
    }
}
