/*
 * Draws flare graphics for the signed 16-bit x,y point that the first argument points to, but only
 * when the words at +4 and +8 of the second argument pass a compare. The method first calls
 * func_800CF224 with a small box around the point. It then counts how many of 25 halfwords in a
 * fixed block read as full. That count, 0 to 25, scales two rotated matrices that are loaded into
 * the GTE for two Flare_Spikes calls. It also scales the colour of up to nine elements placed
 * along the line from the point through (160,120). The method ends by linking one 12-byte
 * primitive into ordering-table entry 0 and passing it to SetDrawMode_nfs4. A count of zero, or a
 * failed compare, skips all drawing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// The arguments arrive in c.A0, a pointer to the x,y halfword pair, and c.A1, a pointer to
        /// a block read only at +4 and +8. All results are memory writes and calls. On the normal
        /// exit, S0 to S7, FP and RA are restored from the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_LensFlare__FP7DVECTORP15Draw_FlareCache_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory. Every load and store
            // here goes through b, while the called methods get the original m.
            PSMemory b = (PSMemory)m;
            // A 184-byte frame. Saved registers sit at SP+144 to SP+180. SP+16 to SP+128 holds
            // stack arguments, the point and colour passed to the shape calls, the corner box, two
            // matrices and three derived values.
            var sp = c.SP;
            c.SP = c.SP - 184u;
            // sp keeps the old stack pointer so PgxpCpu can get both the new and old values of
            // register 29. Each following "if (Pgxp.CpuTracking)" line mirrors the step just
            // before it, using MIPS register numbers.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -184, c.SP, sp);
            // RA, FP and S7 to S0 are all overwritten below, so each is stored here and reloaded
            // from the same slot at the end.
            b.WriteU32(c.SP + 180u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 180u, c.RA);
            b.WriteU32(c.SP + 176u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 176u, c.FP);
            b.WriteU32(c.SP + 172u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 172u, c.S7);
            b.WriteU32(c.SP + 168u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 168u, c.S6);
            b.WriteU32(c.SP + 164u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 164u, c.S5);
            b.WriteU32(c.SP + 160u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 160u, c.S4);
            b.WriteU32(c.SP + 156u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 156u, c.S3);
            b.WriteU32(c.SP + 152u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152u, c.S2);
            b.WriteU32(c.SP + 148u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148u, c.S1);
            b.WriteU32(c.SP + 144u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144u, c.S0);
            // The first argument goes into SP+184, the slot just above this frame, because A0 is
            // reused for call arguments. It is reloaded three times: to read the point, and for
            // each Flare_Spikes call.
            b.WriteU32(c.SP + 184u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 184u, c.A0);
            // Gate test: the word at A1+4 is compared, unsigned, with the word at A1+8 minus 1024.
            // Only a strictly lower +4 word leads to any drawing or any write to the shared block.
            c.V0 = b.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
            c.V1 = b.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
            var v0s = c.V0;
            // unchecked wraps like the MIPS add. If the +8 word is below 1024, the result lands
            // near 2^32, so nearly any +4 word passes. Example: +8 = 3000 gives 1976, so +4 = 1975
            // passes and +4 = 1976 fails.
            c.V0 = unchecked(c.V0 - 1024u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1024, c.V0, v0s);
            var v1s = c.V1;
            var v0s2 = c.V0;
            c.V1 = v1s < v0s2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, v1s, v0s2);
            // A false compare jumps straight to the register restore. Nothing is drawn, and the
            // shared block at 2148663296+5480 is left untouched.
            if (c.V1 == 0u) {
                c.A3 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            } else {
                // A3 becomes 16711680 | 65535 = 16777215, a word with all of its low 24 bits set.
                // It is stored at SP+48, the word that A1 points to when func_800CF224 is called.
                c.A3 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                var a3s = c.A3;
                c.A3 = c.A3 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, c.A3, a3s);
                var spIn = c.SP;
                // A0 = SP+32, the corner box, and A1 = SP+48. Neither is changed again before
                // func_800CF224 is called, so they are its first two arguments.
                c.A0 = unchecked(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, spIn);
                var spIn2 = c.SP;
                c.A1 = unchecked(c.SP + 48u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 48, c.A1, spIn2);
                // S0 starts at 0. It is copied to S5 as the starting hit count and then serves as
                // the sample-loop counter.
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.T7 = b.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 184u, c.T7);
                // A2 is the word at 2148794368-5480, minus 2. That value is the third argument of
                // func_800CF224.
                c.A2 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = b.ReadU32(c.A2 - 5480u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 5480u, c.A2);
                // x and y are read as sign-extended halfwords. FP keeps x and S7 keeps y for the
                // rest of the method; both are read again after several calls.
                c.V0 = (uint)(short)b.ReadU16(c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T7, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.T7 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T7 + 2u, c.V1);
                var a2Base = c.A2;
                c.A2 = unchecked(c.A2 - 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -2, c.A2, a2Base);
                b.WriteU32(c.SP + 48u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 48u, c.A3);
                c.FP = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                var screenX = c.FP;
                // The halfwords at SP+32 to SP+46 become four corners: (x-2,y-2) at 32, (x+3,y-2)
                // at 36, (x-2,y+3) at 40 and (x+3,y+3) at 44. For x=100, y=50 these are 98/48,
                // 103/48, 98/53 and 103/53.
                c.A3 = unchecked(c.FP - 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 30, -2, c.A3, screenX);
                c.S7 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
                var screenY = c.S7;
                c.V0 = unchecked(c.S7 - 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, -2, c.V0, screenY);
                var rightX = c.FP;
                c.V1 = unchecked(c.FP + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 30, 3, c.V1, rightX);
                // The stores are interleaved with the arithmetic. Each halfword store keeps only
                // the low 16 bits of the register, so a negative x-2 or y-2 is stored as a 16-bit
                // two's-complement value.
                b.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                b.WriteU16(c.SP + 38u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38u, c.V0);
                var bottomY = c.S7;
                c.V0 = unchecked(c.S7 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 3, c.V0, bottomY);
                b.WriteU16(c.SP + 36u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 36u, c.V1);
                b.WriteU16(c.SP + 44u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 44u, c.V1);
                var curIn = c.FP;
                var dirIn = c.S7;
                // V1 = x+y feeds both spike angles. S1 = (x+y)*8 is the angle for the first
                // RotMatrixZ call, and SP+128 = (x+y)*6 is the angle for the second.
                c.V1 = curIn + dirIn;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 30, 23, c.V1, curIn, dirIn);
                var sumForShift = c.V1;
                c.S1 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, 3, c.S1, sumForShift);
                b.WriteU16(c.SP + 42u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                b.WriteU16(c.SP + 46u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46u, c.V0);
                var sumForDouble = c.V1;
                // (x+y)*6 is built as ((x+y)*2 + (x+y)) * 2. With x=100, y=50 this is 300+150 =
                // 450, then 900, while S1 holds 1200.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, sumForDouble);
                var doubled = c.V0;
                var sumForTriple = c.V1;
                c.V0 = doubled + sumForTriple;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubled, sumForTriple);
                var tripled = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tripled);
                b.WriteU16(c.SP + 32u, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 32u, c.A3);
                b.WriteU16(c.SP + 40u, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 40u, c.A3);
                // SP+128 is needed because S1 is overwritten with SP+92 during the first matrix
                // multiply. The second angle therefore has to be reloaded from the frame.
                b.WriteU32(c.SP + 128u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 128u, c.V0);
                // Before each call, c.RA is loaded with the fixed return address a MIPS jal would
                // leave there, so the callee sees that value in RA.
                c.RA = 2148333972u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with A0 = SP+32 (corner box), A1 = SP+48, A2 = the loaded word minus 2,
                // and A3 = x-2.
                func_800CF224(c, m);
                c.V0 = 320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var screenWidth = c.V0;
                var xForWidth = c.FP;
                // SP+120 = 320-x and SP+124 = 240-y are the far ends of the element blend. For
                // x=100, y=50 they are 220 and 190.
                c.V0 = screenWidth - xForWidth;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 30, c.V0, screenWidth, xForWidth);
                b.WriteU32(c.SP + 120u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 120u, c.V0);
                c.V0 = 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var screenHeight = c.V0;
                var yForHeight = c.S7;
                c.V0 = screenHeight - yForHeight;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 23, c.V0, screenHeight, yForHeight);
                // S5 = 0. It counts the samples whose low 15 bits are all set.
                c.S5 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);
                b.WriteU32(c.SP + 124u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 124u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var cacheBase = c.V0;
                // V1 points at the shared block at 2148663296+5480. S4 later points at the same
                // address, and the element pass reads its words at +116 and +120.
                c.V1 = unchecked(c.V0 + 5480u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 5480, c.V1, cacheBase);
                // ReadU16 zero-extends even though the step is mirrored as Lh. These values only
                // go back to memory through 16-bit stores, so their upper bits never matter.
                c.A0 = b.ReadU16(c.V0 + 5480u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 5480u, c.A0);
                c.A1 = b.ReadU16(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 2u, c.A1);
                c.A2 = 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // The block's first two halfwords take the new x,y, the old pair moves to +8 and
                // +10, and the byte at +124 is set to 1. The old pair was read before these
                // stores, so this order matters.
                b.WriteU16(c.V0 + 5480u, (ushort)c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.V0 + 5480u, c.FP);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU16(c.V1 + 2u, (ushort)c.S7);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.V1 + 2u, c.S7);
                b.WriteU8(c.V1 + 124u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 124u, c.V0);
                b.WriteU16(c.V1 + 8u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 8u, c.A0);
                b.WriteU16(c.V1 + 10u, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 10u, c.A1);
                // Over the 25 halfwords at block+16, +18, up to +64, this counts those whose low
                // 15 bits equal 32767. Bit 15 is ignored, so both 32767 and 65535 count.
                // Interrupts.Poll runs on every pass.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU16(c.V1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 16u, c.V0);
                    var sampleFlags = c.V0;
                    c.V0 = c.V0 & 32767u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32767, c.V0, sampleFlags);
                    if (c.V0 == c.A2) {
                        var hitCount = c.S5;
                        c.S5 = unchecked(c.S5 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, hitCount);
                    }
                    var sampleIndex = c.S0;
                    // S0 runs from 0 to 24. The exit test is a signed compare against 25, so
                    // exactly 25 samples are read and S5 ends between 0 and 25.
                    c.S0 = unchecked(c.S0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, sampleIndex);
                    var sampleIndexCheck = c.S0;
                    c.V0 = (int)c.S0 < 25 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 25, c.V0, sampleIndexCheck);
                    if (c.V0 == 0u) {
                        break;
                    }
                    // V1 moves to the next halfword only when another pass follows.
                    var samplePtr = c.V1;
                    c.V1 = unchecked(c.V1 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, samplePtr);
                }
                var samplePtrLast = c.V1;
                c.V1 = unchecked(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, samplePtrLast);
                var hitsMasked = c.S5;
                // Masking with 255 leaves a 0 to 25 count unchanged. S6 keeps it as the value that
                // scales both spike matrices and each element colour.
                c.S6 = c.S5 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 21, 255, c.S6, hitsMasked);
                // With no counted samples, the spikes, the elements and the primitive link are all
                // skipped, and control goes on to the restore.
                if (c.S6 == 0u) {
                    var spMatrixHidden = c.SP;
                    c.S0 = unchecked(c.SP + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 88, c.S0, spMatrixHidden);
                } else {
                    var spMatrix = c.SP;
                    // SP+88 holds a 3x3 matrix of halfwords with rows 6 bytes apart.
                    // Flare_IdentMatrix and RotMatrixZ receive it, and the GTE column steps below
                    // rewrite it in place.
                    c.S0 = unchecked(c.SP + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 88, c.S0, spMatrix);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    var visibilityForScale = c.S6;
                    // The five words at SP+56 to SP+75 form a diagonal matrix in the GTE's 16-bit
                    // layout. The first entry is S6*128 at SP+56, the second is S6*64 at SP+64,
                    // and every other entry, including the third diagonal, is 0. With a count of
                    // 25 these are 3200 and 1600.
                    c.V0 = c.S6 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 7, c.V0, visibilityForScale);
                    c.S3 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                    var visibilityForSpikes = c.S6;
                    c.S5 = c.S6 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 22, 6, c.S5, visibilityForSpikes);
                    b.WriteU32(c.SP + 56u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                    // The word at 2148663296+17956 is copied to GP+4892 before any drawing. S3
                    // then keeps pointing at that word, and S3+4 is read for the element pass.
                    c.V0 = b.ReadU32(c.S3 + 17956u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 17956u, c.V0);
                    b.WriteU32(c.SP + 64u, c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 64u, c.S5);
                    b.WriteU32(c.SP + 72u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 72u, 0u);
                    b.WriteU32(c.SP + 60u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 60u, 0u);
                    b.WriteU32(c.SP + 68u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 68u, 0u);
                    b.WriteU32(c.GP + 4892u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4892u, c.V0);
                    var flareTableBase = c.S3;
                    c.S3 = unchecked(c.S3 + 17956u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 17956, c.S3, flareTableBase);
                    c.RA = 2148334148u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Flare_IdentMatrix gets SP+88. RotMatrixZ then gets A0 = (x+y)*8 and A1 =
                    // SP+88, so that matrix is rotated about Z by an angle taken from the point.
                    Flare_IdentMatrix__FP6MATRIX(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2148334160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    RotMatrixZ(c, m);
                    var spScale = c.SP;
                    // The diagonal matrix at SP+56 goes into GTE control registers 0 to 4, the
                    // rotation-matrix slots. Each MVMVA that follows therefore multiplies by it.
                    c.S4 = unchecked(c.SP + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 56, c.S4, spScale);
                    c.T4 = b.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S4, c.T4);
                    c.T5 = b.ReadU32(c.S4 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S4 + 4u, c.T5);
                    Gte.WriteControl(0, c.T4);
                    Gte.WriteControl(1, c.T5);
                    c.T4 = b.ReadU32(c.S4 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S4 + 8u, c.T4);
                    c.T5 = b.ReadU32(c.S4 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S4 + 12u, c.T5);
                    c.T6 = b.ReadU32(c.S4 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S4 + 16u, c.T6);
                    Gte.WriteControl(2, c.T4);
                    Gte.WriteControl(3, c.T5);
                    Gte.WriteControl(4, c.T6);
                    // Column 0 of SP+88 (halfwords at +0, +6 and +12) goes into IR1 to IR3 (data
                    // registers 9 to 11). MVMVA runs with the SP+56 matrix loaded, and the result
                    // is written back to the same column.
                    c.T4 = b.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S0, c.T4);
                    c.T5 = b.ReadU16(c.S0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S0 + 6u, c.T5);
                    c.T6 = b.ReadU16(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S0 + 12u, c.T6);
                    Gte.Write(9, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                    Gte.Write(10, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                    Gte.Write(11, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                    // Doing this for all three columns replaces SP+88 with the SP+56 matrix times
                    // the rotation. Row 1 is scaled by S6*128, row 2 by S6*64, and row 3 becomes
                    // 0.
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = Gte.Read(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                    c.T5 = Gte.Read(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                    c.T6 = Gte.Read(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                    b.WriteU16(c.S0, (ushort)c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S0, c.T4);
                    b.WriteU16(c.S0 + 6u, (ushort)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S0 + 6u, c.T5);
                    b.WriteU16(c.S0 + 12u, (ushort)c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S0 + 12u, c.T6);
                    var spColumn2 = c.SP;
                    // The same step for column 1, whose entries start at SP+90.
                    c.S2 = unchecked(c.SP + 90u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 90, c.S2, spColumn2);
                    c.T4 = b.ReadU16(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S2, c.T4);
                    c.T5 = b.ReadU16(c.S2 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S2 + 6u, c.T5);
                    c.T6 = b.ReadU16(c.S2 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S2 + 12u, c.T6);
                    Gte.Write(9, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                    Gte.Write(10, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                    Gte.Write(11, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = Gte.Read(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                    c.T5 = Gte.Read(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                    c.T6 = Gte.Read(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                    b.WriteU16(c.S2, (ushort)c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S2, c.T4);
                    b.WriteU16(c.S2 + 6u, (ushort)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S2 + 6u, c.T5);
                    b.WriteU16(c.S2 + 12u, (ushort)c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S2 + 12u, c.T6);
                    var spColumn3 = c.SP;
                    // The same step for column 2 at SP+92. S1 now holds this address, which is why
                    // the second angle comes from SP+128.
                    c.S1 = unchecked(c.SP + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 92, c.S1, spColumn3);
                    c.T4 = b.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S1, c.T4);
                    c.T5 = b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S1 + 6u, c.T5);
                    c.T6 = b.ReadU16(c.S1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S1 + 12u, c.T6);
                    Gte.Write(9, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                    Gte.Write(10, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                    Gte.Write(11, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = Gte.Read(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                    c.T5 = Gte.Read(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                    c.T6 = Gte.Read(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                    b.WriteU16(c.S1, (ushort)c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S1, c.T4);
                    b.WriteU16(c.S1 + 6u, (ushort)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S1 + 6u, c.T5);
                    b.WriteU16(c.S1 + 12u, (ushort)c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S1 + 12u, c.T6);
                    // The combined matrix from SP+88 now replaces the diagonal matrix in GTE
                    // control registers 0 to 4. The Flare_Spikes call below runs while it is
                    // loaded.
                    c.T4 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0, c.T4);
                    c.T5 = b.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 4u, c.T5);
                    Gte.WriteControl(0, c.T4);
                    Gte.WriteControl(1, c.T5);
                    c.T4 = b.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0 + 8u, c.T4);
                    c.T5 = b.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 12u, c.T5);
                    c.T6 = b.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S0 + 16u, c.T6);
                    Gte.WriteControl(2, c.T4);
                    Gte.WriteControl(3, c.T5);
                    Gte.WriteControl(4, c.T6);
                    // Flare_Spikes gets A0 = the first argument, reloaded from SP+184, and A1 = 0.
                    c.A0 = b.ReadU32(c.SP + 184u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 184u, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2148334444u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_Spikes__FPli(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // Second spike pass. SP+56 now holds S6*64, so both nonzero diagonal entries
                    // are S6*64, which is 1600 at a count of 25.
                    b.WriteU32(c.SP + 56u, c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 56u, c.S5);
                    c.RA = 2148334456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_IdentMatrix__FP6MATRIX(c, m);
                    // The second angle is (x+y)*6 from SP+128: 900 for x=100, y=50.
                    c.A0 = b.ReadU32(c.SP + 128u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2148334468u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    RotMatrixZ(c, m);
                    // The updated diagonal matrix is loaded again, and the three-column multiply
                    // repeats on the newly rotated SP+88 matrix.
                    c.T4 = b.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S4, c.T4);
                    c.T5 = b.ReadU32(c.S4 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S4 + 4u, c.T5);
                    Gte.WriteControl(0, c.T4);
                    Gte.WriteControl(1, c.T5);
                    c.T4 = b.ReadU32(c.S4 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S4 + 8u, c.T4);
                    c.T5 = b.ReadU32(c.S4 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S4 + 12u, c.T5);
                    c.T6 = b.ReadU32(c.S4 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S4 + 16u, c.T6);
                    Gte.WriteControl(2, c.T4);
                    Gte.WriteControl(3, c.T5);
                    Gte.WriteControl(4, c.T6);
                    // Column 0 of the second rotation, multiplied in place as before.
                    c.T4 = b.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S0, c.T4);
                    c.T5 = b.ReadU16(c.S0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S0 + 6u, c.T5);
                    c.T6 = b.ReadU16(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S0 + 12u, c.T6);
                    Gte.Write(9, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                    Gte.Write(10, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                    Gte.Write(11, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = Gte.Read(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                    c.T5 = Gte.Read(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                    c.T6 = Gte.Read(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                    b.WriteU16(c.S0, (ushort)c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S0, c.T4);
                    b.WriteU16(c.S0 + 6u, (ushort)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S0 + 6u, c.T5);
                    b.WriteU16(c.S0 + 12u, (ushort)c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S0 + 12u, c.T6);
                    // Column 1 (S2 still holds SP+90), multiplied in place.
                    c.T4 = b.ReadU16(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S2, c.T4);
                    c.T5 = b.ReadU16(c.S2 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S2 + 6u, c.T5);
                    c.T6 = b.ReadU16(c.S2 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S2 + 12u, c.T6);
                    Gte.Write(9, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                    Gte.Write(10, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                    Gte.Write(11, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = Gte.Read(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                    c.T5 = Gte.Read(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                    c.T6 = Gte.Read(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                    b.WriteU16(c.S2, (ushort)c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S2, c.T4);
                    b.WriteU16(c.S2 + 6u, (ushort)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S2 + 6u, c.T5);
                    b.WriteU16(c.S2 + 12u, (ushort)c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S2 + 12u, c.T6);
                    // Column 2 (S1 still holds SP+92), multiplied in place.
                    c.T4 = b.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S1, c.T4);
                    c.T5 = b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S1 + 6u, c.T5);
                    c.T6 = b.ReadU16(c.S1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S1 + 12u, c.T6);
                    Gte.Write(9, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                    Gte.Write(10, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                    Gte.Write(11, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = Gte.Read(9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                    c.T5 = Gte.Read(10);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                    c.T6 = Gte.Read(11);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                    b.WriteU16(c.S1, (ushort)c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S1, c.T4);
                    b.WriteU16(c.S1 + 6u, (ushort)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S1 + 6u, c.T5);
                    b.WriteU16(c.S1 + 12u, (ushort)c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S1 + 12u, c.T6);
                    // The second combined matrix is loaded into the GTE for the second
                    // Flare_Spikes call.
                    c.T4 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0, c.T4);
                    c.T5 = b.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 4u, c.T5);
                    Gte.WriteControl(0, c.T4);
                    Gte.WriteControl(1, c.T5);
                    c.T4 = b.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0 + 8u, c.T4);
                    c.T5 = b.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 12u, c.T5);
                    c.T6 = b.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S0 + 16u, c.T6);
                    Gte.WriteControl(2, c.T4);
                    Gte.WriteControl(3, c.T5);
                    Gte.WriteControl(4, c.T6);
                    c.A0 = b.ReadU32(c.SP + 184u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 184u, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2148334740u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_Spikes__FPli(c, m);
                    // Element pass set-up. S0 counts elements, S4 = block, S2 = 65535 is the
                    // rounding term for the signed shifts, and S5 = the count.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var cacheBase2 = c.V0;
                    c.V0 = unchecked(c.V0 + 5480u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5480, c.V0, cacheBase2);
                    c.S4 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    var zeroReg = 0u;
                    c.S2 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, 65535, c.S2, zeroReg);
                    c.S5 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 22, c.S5);
                    // S1 = 1374355456 | 34079 = 1374389535. This is the multiplier whose high
                    // product word sets the element colours.
                    c.S1 = 1374355456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                    // The word at S3+4, just after the one copied to GP+4892, is written over
                    // bytes 8 to 11 of element 0. This replaces the three colour bytes the loop
                    // will read, before the loop reads them.
                    c.V1 = b.ReadU32(c.S4 + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 120u, c.V1);
                    c.V0 = b.ReadU32(c.S3 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
                    var divisorHigh = c.S1;
                    c.S1 = c.S1 | 34079u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 34079, c.S1, divisorHigh);
                    b.WriteU32(c.V1 + 8u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
                    // Walks nine 16-byte elements, reloading the table pointer from block+120 on
                    // each pass. Per element, +0 is a 16.16 position along the line, +4 is a size
                    // factor, +8 to +10 are colour bytes and +12 is a shape index.
                    while (true) {
                        Interrupts.Poll(c, m);
                        var elementIndex = c.S0;
                        // Signed compare: S0 = 0 to 8 are handled, and the loop leaves once S0
                        // reaches 9.
                        c.V0 = (int)c.S0 < 9 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 9, c.V0, elementIndex);
                        if (c.V0 == 0u) {
                            var elementIndexLast = c.S0;
                            c.V0 = c.S0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, elementIndexLast);
                            break;
                        }
                        var elementIndexShift = c.S0;
                        c.V0 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, elementIndexShift);
                        c.V1 = b.ReadU32(c.S4 + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 120u, c.V1);
                        var elementTable = c.V1;
                        var elementOffset = c.V0;
                        // T0 = table + S0*16. For example, element 3 starts 48 bytes in.
                        c.T0 = elementTable + elementOffset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, elementTable, elementOffset);
                        c.V1 = b.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                        c.T7 = 65536u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
                        var oneX = c.T7;
                        var positionX = c.V1;
                        // X = ((65536 - p)*x + p*(320 - x)) >> 16, with p the element's +0 word.
                        // This blends from x at p = 0 to 320-x at p = 65536. For x=100, p=32768:
                        // 3276800 + 7208960 = 10485760, which shifts to 160.
                        c.V0 = oneX - positionX;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 15, 3, c.V0, oneX, positionX);
                        var weightX = c.V0;
                        var startX = c.FP;
                        // Only LO, the low 32 bits of each product, is kept. A product outside the
                        // int range wraps.
                        var productX = (long)(int)weightX * (long)(int)startX;
                        c.LO = (uint)productX;
                        c.HI = (uint)(productX >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 30, c.HI, c.LO, weightX, startX, true);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        c.T7 = b.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 120u, c.T7);
                        var positionForWidth = c.V1;
                        var widthX = c.T7;
                        var productWidth = (long)(int)positionForWidth * (long)(int)widthX;
                        c.LO = (uint)productWidth;
                        c.HI = (uint)(productWidth >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 15, c.HI, c.LO, positionForWidth, widthX, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        var partStartX = c.V0;
                        var partWidthX = c.V1;
                        c.V0 = unchecked(partStartX + partWidthX);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, partStartX, partWidthX);
                        // Adding 65535 before the arithmetic shift rounds negative sums toward
                        // zero rather than down. A sum of -1 gives 0 instead of -1, and -65537
                        // gives -1 instead of -2.
                        if ((int)c.V0 < 0) {
                            var negativeX = c.V0;
                            var roundX = c.S2;
                            c.V0 = unchecked(negativeX + roundX);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, negativeX, roundX);
                        }
                        var fixedX = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, fixedX);
                        // The element's x goes to the halfword at SP+24 and its y to SP+26.
                        // Together they form the position pair passed by pointer to the shape
                        // calls.
                        b.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        // The position word is reloaded for the Y blend, which uses the same
                        // formula with y and 240-y. At p = 32768 it gives 120 for any y, just as X
                        // gives 160.
                        c.V1 = b.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                        c.T7 = 65536u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
                        var oneY = c.T7;
                        var positionY = c.V1;
                        c.V0 = oneY - positionY;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 15, 3, c.V0, oneY, positionY);
                        var weightY = c.V0;
                        var startY = c.S7;
                        var productY = (long)(int)weightY * (long)(int)startY;
                        c.LO = (uint)productY;
                        c.HI = (uint)(productY >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 23, c.HI, c.LO, weightY, startY, true);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        c.T7 = b.ReadU32(c.SP + 124u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 124u, c.T7);
                        var positionForHeight = c.V1;
                        var heightY = c.T7;
                        var productHeight = (long)(int)positionForHeight * (long)(int)heightY;
                        c.LO = (uint)productHeight;
                        c.HI = (uint)(productHeight >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 15, c.HI, c.LO, positionForHeight, heightY, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        var partStartY = c.V0;
                        var partHeightY = c.V1;
                        c.V0 = unchecked(partStartY + partHeightY);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, partStartY, partHeightY);
                        if ((int)c.V0 < 0) {
                            var negativeY = c.V0;
                            var roundY = c.S2;
                            c.V0 = unchecked(negativeY + roundY);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, negativeY, roundY);
                        }
                        var fixedY = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, fixedY);
                        b.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        // Size = (block+116 word × element+4 word) >> 16, rounded toward zero for
                        // either sign. For example, 65536 × 20 gives 20.
                        c.V1 = b.ReadU32(c.S4 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 116u, c.V1);
                        c.V0 = b.ReadU32(c.T0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4u, c.V0);
                        var scaleBase = c.V1;
                        var elementScale = c.V0;
                        var scaleProduct = (long)(int)scaleBase * (long)(int)elementScale;
                        c.LO = (uint)scaleProduct;
                        c.HI = (uint)(scaleProduct >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, scaleBase, elementScale, true);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        // Both branches end in the same kind of shift. The negative branch adds
                        // 65535 first, so A3 always ends as the rounded-toward-zero size.
                        if ((int)c.V0 >= 0) {
                            var sizePositive = c.V0;
                            c.A3 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, sizePositive);
                        } else {
                            var sizeNegative = c.V0;
                            c.A3 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, sizeNegative);
                            var negativeSize = c.V0;
                            var roundSize = c.S2;
                            c.V0 = unchecked(negativeSize + roundSize);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, negativeSize, roundSize);
                            var roundedSize = c.V0;
                            c.A3 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, roundedSize);
                        }
                        var sizeCheck = c.A3;
                        // A size below 4, negative included, draws nothing for this element.
                        // Control drops to the shared S0 increment with A2 holding the size.
                        c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 4, c.V0, sizeCheck);
                        if (c.V0 != 0u) {
                            c.A2 = c.A3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
                        } else {
                            c.A2 = c.A3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
                            // Each colour byte is multiplied by the count S5, then by S1 keeping
                            // only HI, then shifted right by 3. The low byte is stored at SP+32,
                            // +33 or +34. For byte 255 and count 25: 6375, then HI 2040, then 255.
                            // For count 10: 2550, then 816, then 102.
                            c.V0 = b.ReadU8(c.T0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            var red = c.V0;
                            var visibilityRed = c.S5;
                            var redProduct = (long)(int)red * (long)(int)visibilityRed;
                            c.LO = (uint)redProduct;
                            c.HI = (uint)(redProduct >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, red, visibilityRed, true);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var redScaled = c.V1;
                            var divisorRed = c.S1;
                            var redQuotient = (long)(int)redScaled * (long)(int)divisorRed;
                            c.LO = (uint)redQuotient;
                            c.HI = (uint)(redQuotient >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, redScaled, divisorRed, true);
                            c.V1 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            var redHigh = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, redHigh);
                            // SP+32 to SP+34 are reused. They held the corner box before
                            // func_800CF224; now they hold the colour that A1 points to in the
                            // shape calls.
                            b.WriteU8(c.SP + 32u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.V0);
                            c.V0 = b.ReadU8(c.T0 + 9u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            var green = c.V0;
                            var visibilityGreen = c.S5;
                            var greenProduct = (long)(int)green * (long)(int)visibilityGreen;
                            c.LO = (uint)greenProduct;
                            c.HI = (uint)(greenProduct >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, green, visibilityGreen, true);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var greenScaled = c.V1;
                            var divisorGreen = c.S1;
                            var greenQuotient = (long)(int)greenScaled * (long)(int)divisorGreen;
                            c.LO = (uint)greenQuotient;
                            c.HI = (uint)(greenQuotient >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, greenScaled, divisorGreen, true);
                            c.V1 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            var greenHigh = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, greenHigh);
                            b.WriteU8(c.SP + 33u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 33u, c.V0);
                            c.V0 = b.ReadU8(c.T0 + 10u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            var blue = c.V0;
                            var visibilityBlue = c.S5;
                            var blueProduct = (long)(int)blue * (long)(int)visibilityBlue;
                            c.LO = (uint)blueProduct;
                            c.HI = (uint)(blueProduct >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, blue, visibilityBlue, true);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var blueScaled = c.V1;
                            var divisorBlue = c.S1;
                            var blueQuotient = (long)(int)blueScaled * (long)(int)divisorBlue;
                            c.LO = (uint)blueQuotient;
                            c.HI = (uint)(blueQuotient >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, blueScaled, divisorBlue, true);
                            c.V1 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            var blueHigh = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, blueHigh);
                            b.WriteU8(c.SP + 34u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 34u, c.V0);
                            // The shape index byte at +12 is compared unsigned, so any value of 5
                            // or more skips drawing for this element.
                            c.V1 = b.ReadU8(c.T0 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            var shapeType = c.V1;
                            c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, shapeType);
                            if (c.V0 == 0u) {
                                c.V0 = 2147811328u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 2147811328u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                var tableBase = c.V0;
                                // For index 0 to 4, the target is the word at
                                // 2147811328+28744+index*4, read from a five-entry table in
                                // memory. The switch compares it against four fixed entry points.
                                c.V0 = unchecked(c.V0 + 28744u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 28744, c.V0, tableBase);
                                var shapeIndex = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, shapeIndex);
                                var shapeOffset = c.V1;
                                var tableStart = c.V0;
                                c.V1 = unchecked(shapeOffset + tableStart);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, shapeOffset, tableStart);
                                c.V0 = b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                var target = c.V0;
                                switch (target) {
                                    // Flare_SingleColorTex gets A0 = SP+24 (position), A1 = SP+32
                                    // (colour), A2 = A3 = size, and two stack words: SP+16 = the
                                    // shape index byte and SP+20 = 0.
                                    case 2148335144u:
                                        var spPositionTex = c.SP;
                                        c.A0 = unchecked(c.SP + 24u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, spPositionTex);
                                        c.V0 = b.ReadU8(c.T0 + 12u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        var spColorTex = c.SP;
                                        c.A1 = unchecked(c.SP + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, spColorTex);
                                        b.WriteU32(c.SP + 20u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                                        b.WriteU32(c.SP + 16u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                        c.RA = 2148335168u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Flare_SingleColorTex__FP7DVECTORP7CVECTORiici(c, m);
                                        // The Tex, Hex and Oct cases step S0 themselves and return
                                        // to the loop top. The OctRing case breaks to the shared
                                        // increment. Either way, each element advances S0 exactly
                                        // once.
                                        var indexAfterTex = c.S0;
                                        c.S0 = unchecked(c.S0 + 1u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, indexAfterTex);
                                        continue;
                                    // Flare_SingleColorHex gets the same position, colour and size
                                    // arguments as the Tex call, with the stack word at SP+16 set
                                    // to 0.
                                    case 2148335176u:
                                        b.WriteU32(c.SP + 16u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                                        var spPositionHex = c.SP;
                                        c.A0 = unchecked(c.SP + 24u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, spPositionHex);
                                        var spColorHex = c.SP;
                                        c.A1 = unchecked(c.SP + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, spColorHex);
                                        c.RA = 2148335192u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Flare_SingleColorHex__FP7DVECTORP7CVECTORiii(c, m);
                                        var indexAfterHex = c.S0;
                                        c.S0 = unchecked(c.S0 + 1u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, indexAfterHex);
                                        continue;
                                    // Flare_SingleColorOct gets the same arguments as the Hex
                                    // case, with SP+16 = 0.
                                    case 2148335200u:
                                        b.WriteU32(c.SP + 16u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                                        var spPositionOct = c.SP;
                                        c.A0 = unchecked(c.SP + 24u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, spPositionOct);
                                        var spColorOct = c.SP;
                                        c.A1 = unchecked(c.SP + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, spColorOct);
                                        c.RA = 2148335216u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Flare_SingleColorOct__FP7DVECTORP7CVECTORiii(c, m);
                                        var indexAfterOct = c.S0;
                                        c.S0 = unchecked(c.S0 + 1u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, indexAfterOct);
                                        continue;
                                    // Flare_SingleColorOctRing gets the same arguments, then
                                    // leaves the switch so the shared increment below advances S0.
                                    case 2148335224u:
                                        b.WriteU32(c.SP + 16u, 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                                        var spPositionRing = c.SP;
                                        c.A0 = unchecked(c.SP + 24u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, spPositionRing);
                                        var spColorRing = c.SP;
                                        c.A1 = unchecked(c.SP + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, spColorRing);
                                        c.RA = 2148335240u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Flare_SingleColorOctRing__FP7DVECTORP7CVECTORiii(c, m);
                                        break;
                                    default:
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                }
                            }
                        }
                        // The shared increment for the OctRing case and for elements skipped by a
                        // size below 4 or a shape index of 5 or more.
                        var indexNext = c.S0;
                        c.S0 = unchecked(c.S0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, indexNext);
                    }
                    // After the elements, one 12-byte primitive is taken from the pointer word at
                    // 528482304+4 (T3). T1 keeps the low 24 bits, and T2 = 4278190080 keeps only
                    // the top byte.
                    c.T3 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                    var orderTableBase = c.T3;
                    c.T3 = c.T3 | 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, orderTableBase);
                    c.T1 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    var addressMaskHigh = c.T1;
                    c.T1 = c.T1 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, addressMaskHigh);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    c.A3 = 288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    var otIndex = c.A2;
                    // A2 = 0, so T0 = 0 and the primitive goes into entry 0 of the table whose
                    // base pointer is the word at 528482304.
                    c.T0 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 6, 2, c.T0, otIndex);
                    c.T2 = 4278190080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                    c.V0 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.A0 = b.ReadU32(c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                    var otOffset = c.T0;
                    var otStart = c.V0;
                    c.T0 = unchecked(otOffset + otStart);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, otOffset, otStart);
                    // The primitive's first word keeps its top byte and takes the entry's low 24
                    // bits. The new primitive now points where the entry pointed.
                    c.V1 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    c.V0 = b.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                    var primTag = c.V1;
                    var tagMask = c.T2;
                    c.V1 = primTag & tagMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, primTag, tagMask);
                    var otLink = c.V0;
                    var linkMask = c.T1;
                    c.V0 = otLink & linkMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, otLink, linkMask);
                    var tagHigh = c.V1;
                    var linkLow = c.V0;
                    c.V1 = tagHigh | linkLow;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, tagHigh, linkLow);
                    b.WriteU32(c.A0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                    // The entry is re-read after the primitive write. The free pointer at T3 then
                    // advances by 12, so the next allocation starts after this primitive.
                    c.V0 = b.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                    var primPtr = c.A0;
                    c.V1 = unchecked(c.A0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 12, c.V1, primPtr);
                    b.WriteU32(c.T3, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                    var primAddress = c.A0;
                    var primMask = c.T1;
                    // The entry keeps its top byte and takes the primitive's low 24 address bits,
                    // which puts the primitive at the front of entry 0's chain.
                    c.V1 = primAddress & primMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, primAddress, primMask);
                    var otEntry = c.V0;
                    var entryMask = c.T2;
                    c.V0 = otEntry & entryMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, otEntry, entryMask);
                    var entryHigh = c.V0;
                    var primLow = c.V1;
                    c.V0 = entryHigh | primLow;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, entryHigh, primLow);
                    b.WriteU32(c.T0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                    // SetDrawMode_nfs4 is called after linking, with A0 = the primitive, A1 = 0,
                    // A2 = 0, A3 = 288 and a stack word of 0 at SP+16.
                    b.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    c.RA = 2148335360u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetDrawMode_nfs4(c, m);
                }
            }
            // Every path that reaches here ends the same way (gate failed, no samples counted, or
            // drawing finished): reload each saved register from its slot and release the 184-byte
            // frame.
            c.RA = b.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            c.FP = b.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 176u, c.FP);
            c.S7 = b.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 172u, c.S7);
            c.S6 = b.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 168u, c.S6);
            c.S5 = b.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 164u, c.S5);
            c.S4 = b.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 160u, c.S4);
            c.S3 = b.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156u, c.S3);
            c.S2 = b.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            c.S1 = b.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = b.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            var spRestore = c.SP;
            c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 184, c.SP, spRestore);
        }

    }
}
