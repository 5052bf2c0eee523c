/*
 * Uploads a shape's pixel rows to VRAM and reports a shape's translucency mode, working directly
 * on an emulated CPU register context and memory. Texture_Vramcf__FP8shapetbliiii_Orig works out a
 * row stride from the shape's halfword at offset 4 and the result of shapedepth. It then either
 * passes everything on to Texture_Vramf__FP8shapetbliiii, or first sends the last row itself
 * through two LoadImage_nfs4 rectangles and hands the remaining rows on.
 * Texture_GetTranslucencyMode__FP8shapetbl_Orig walks a chain of length-prefixed chunks until it
 * finds a marker byte, then decodes two flag bits. The public hook entry points run a registered
 * override from __HookSlots when one is present and fall back to the _Orig body otherwise. Each
 * register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, so those calls must
 * stay in step with the operation beside them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the shape pointer in A0, x in A1, y in A2, a fourth argument in A3 and a fifth in
        /// the caller's stack slot. They are kept in S4, S5, S7, the home slot at SP+84 and FP
        /// across the calls below, so they reach Texture_Vramf__FP8shapetbliiii unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Texture_Vramcf__FP8shapetbliiii_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint spBefore = c.SP;
            // The 72-byte frame uses 16..31 for the outgoing fifth argument and a rectangle, and
            // 32..71 for saved registers. The caller's frame starts at SP+72, so its fourth and
            // fifth argument slots are SP+84 and SP+88.
            c.SP = c.SP - 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, spBefore);
            ram.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            ram.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            ram.WriteU32(c.SP + 60, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
            c.S7 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
            ram.WriteU32(c.SP + 64, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64, c.FP);
            c.FP = ram.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 88, c.FP);
            ram.WriteU32(c.SP + 68, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
            ram.WriteU32(c.SP + 56, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
            ram.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            ram.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            ram.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            ram.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // A3 is parked in its home slot and reloaded into A3 right before whichever
            // Texture_Vramf call runs, because shapedepth and LoadImage_nfs4 are called in
            // between.
            ram.WriteU32(c.SP + 84, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 84, c.A3);
            c.RA = 2148403592;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // shapedepth still receives the shape pointer in A0; its V0 result is multiplied by
            // the signed halfword at shape+4.
            shapedepth(c, m);
            c.V1 = (uint)(short)ram.ReadU16(c.S4 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 4, c.V1);
            uint mulLhs = c.V1;
            uint mulRhs = c.V0;
            // Signed 64-bit product split into LO and HI; only LO is used afterwards.
            long product = (long)(int)mulLhs * (long)(int)mulRhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, mulLhs, mulRhs, true);
            // Mask of all bits but the low four; together with the +15 below it rounds the product
            // up to a multiple of 16, so 20 becomes 35 & ~15 = 32 while 80 stays 80.
            c.V0 = 4294967280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint loValue = c.T0;
            c.V1 = c.T0 + 15;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, (short)15, c.V1, loValue);
            uint andLhs = c.V1;
            uint andRhs = c.V0;
            c.S6 = andLhs & andRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 3, 2, c.S6, andLhs, andRhs);
            uint sizeValue = c.S6;
            // Arithmetic shift by 3 gives the stride used below to step from row to row in the
            // shape data; 32 gives 4 and 48 gives 6.
            c.S0 = (uint)((int)c.S6 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 22, 3, c.S0, sizeValue);
            uint rowStep = c.S0;
            // Bit 1 of the stride picks the path: a stride such as 4 always takes the plain path,
            // while one such as 6 goes on to test the count at shape+6.
            c.V0 = c.S0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)2, c.V0, rowStep);
            bool splitUpload = false;
            if (c.V0 == 0)
            {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            }
            else
            {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                // Only an even count takes the split path, so with stride 6 a count of 4 splits
                // and a count of 3 does not.
                c.S2 = ram.ReadU16(c.S4 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S4 + 6, c.S2);
                uint countValue = c.S2;
                c.V0 = c.S2 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)1, c.V0, countValue);
                splitUpload = c.V0 == 0;
            }
            if (splitUpload)
            {
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                uint countRaw = c.S2;
                // Shifting left then arithmetically right sign-extends the 16-bit count, since
                // ReadU16 zero-extends.
                c.S2 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, countRaw);
                uint countShifted = c.S2;
                c.S2 = (uint)((int)c.S2 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 16, c.S2, countShifted);
                uint countSigned = c.S2;
                c.V0 = c.S2 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(-1), c.V0, countSigned);
                uint rowLhs = c.V0;
                uint rowRhs = c.S0;
                // (count-1) times the stride is the offset of the last row; the +16 added below
                // skips the bytes before the row data.
                long rowProduct = (long)(int)rowLhs * (long)(int)rowRhs;
                c.LO = (uint)rowProduct;
                c.HI = (uint)(rowProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, rowLhs, rowRhs, true);
                // The rectangle at SP+24 is four halfwords (x, y, width, height at +24, +26, +28,
                // +30) and is filled twice, once before each LoadImage_nfs4 call.
                uint spForRect = c.SP;
                c.A0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, spForRect);
                uint addLhs = c.S7;
                uint addRhs = c.S2;
                // S1 is y plus count, so the first rectangle's row is y+count-2 and the second's
                // is y+count-1.
                c.S1 = addLhs + addRhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 23, 18, c.S1, addLhs, addRhs);
                uint lastRow = c.S1;
                c.V0 = c.S1 - 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)(-2), c.V0, lastRow);
                // First rectangle: width 1 and height 2 at column x, read from 2 bytes before the
                // last row's data (S0-2).
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                ram.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 24, (ushort)c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 24, c.S5);
                ram.WriteU16(c.SP + 28, (ushort)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 28, c.S3);
                ram.WriteU16(c.SP + 30, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint rowOffset = c.T0;
                c.S0 = c.T0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 8, (short)16, c.S0, rowOffset);
                uint baseAddr = c.S4;
                uint offset = c.S0;
                c.S0 = baseAddr + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 16, c.S0, baseAddr, offset);
                uint dataAddr = c.S0;
                // With stride 6, count 4 and y 10: LO is 18 and S0 is shape+34, so this rectangle
                // is (x, 12, 1, 2) read from shape+32.
                c.A1 = c.S0 - 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)(-2), c.A1, dataAddr);
                c.RA = 2148403728;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                LoadImage_nfs4(c, m);
                uint spForRect2 = c.SP;
                c.A0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, spForRect2);
                uint nextDataAddr = c.S0;
                c.A1 = c.S0 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)2, c.A1, nextDataAddr);
                uint xValue = c.S5;
                c.V0 = c.S5 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)1, c.V0, xValue);
                uint rowValue = c.S1;
                c.S1 = c.S1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-1), c.S1, rowValue);
                ram.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                uint widthValue = c.S6;
                // Shifting S6 by 4 gives half the stride. The second rectangle therefore covers
                // the last row minus its first unit, starting 2 bytes into the row; in the example
                // it is (x+1, 13, 2, 1) read from shape+36.
                c.V0 = (uint)((int)c.S6 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 22, 4, c.V0, widthValue);
                uint halfWidth = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, halfWidth);
                ram.WriteU16(c.SP + 26, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                ram.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                ram.WriteU16(c.SP + 30, (ushort)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 30, c.S3);
                c.RA = 2148403772;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                LoadImage_nfs4(c, m);
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                c.A2 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
                // The count at shape+6 is lowered by one so Texture_Vramf handles only the rows
                // before the last. It is written back from S2 after the call; without that write
                // the shape's stored count would stay one lower.
                c.V0 = ram.ReadU16(c.S4 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6, c.V0);
                c.A3 = ram.ReadU32(c.SP + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 84, c.A3);
                uint storedCount = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, storedCount);
                ram.WriteU16(c.S4 + 6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 6, c.V0);
                // FP goes out as the fifth argument in the outgoing stack slot at SP+16.
                ram.WriteU32(c.SP + 16, c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 16, c.FP);
                c.RA = 2148403808;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_Vramf__FP8shapetbliiii(c, m);
                ram.WriteU16(c.S4 + 6, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S4 + 6, c.S2);
            }
            else
            {
                // Plain path: the same five arguments pass straight through, with the count at
                // shape+6 untouched.
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                c.A3 = ram.ReadU32(c.SP + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 84, c.A3);
                c.A2 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
                ram.WriteU32(c.SP + 16, c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 16, c.FP);
                c.RA = 2148403836;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_Vramf__FP8shapetbliiii(c, m);
            }
            // Restores every register spilled in the prologue and releases the frame. V0 is left
            // as the last callee set it.
            c.RA = ram.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
            c.FP = ram.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64, c.FP);
            c.S7 = ram.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
            c.S6 = ram.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
            c.S5 = ram.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = ram.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = ram.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = ram.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = ram.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = ram.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint spAfter = c.SP;
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, spAfter);
        }


        /// <summary>
        /// Override function #1623
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1623)]
        public static void Texture_GetTranslucencyMode__FP8shapetbl(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 1623 replaces the original body entirely and receives
            // the same context and memory.
            var __slot = __HookSlots[1623];
            if (__slot != null)
            {
                __slot(c, m);
                return;
            }
            Texture_GetTranslucencyMode__FP8shapetbl_Orig(c, m);
        }


        /// <summary>
        /// Takes a chunk pointer in A0 and returns in V0 the mode held in bits 5-6 of the halfword
        /// at offset 4 of the first chunk whose first byte is 107. A value of 3 is returned as 2,
        /// and 0, 1 or 2 are returned as is. A null pointer, or a chain that ends without such a
        /// chunk, yields 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Texture_GetTranslucencyMode__FP8shapetbl_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.A2 = 107u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // Mask for the upper 24 bits of a chunk's header word; shifted down by 8, those bits
            // give the distance to the next chunk.
            c.A1 = 4294967040u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            while (true)
            {
                // Interrupts are polled once for each chunk visited, before the null check.
                Interrupts.Poll(c, m);
                if (c.A0 == 0)
                {
                    break;
                }
                c.V0 = ram.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != c.A2)
                {
                    c.V1 = ram.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    uint headerWord = c.V1;
                    uint lengthMask = c.A1;
                    c.V0 = headerWord & lengthMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 5, c.V0, headerWord, lengthMask);
                    // Non-zero length: A0 advances by header >> 8 bytes, so a header word of
                    // 0x00000C20 moves 12 bytes ahead.
                    if (c.V0 != 0)
                    {
                        uint header = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, header);
                        uint chunkAddr = c.A0;
                        uint chunkLength = c.V0;
                        c.A0 = chunkAddr + chunkLength;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, chunkAddr, chunkLength);
                        continue;
                    }
                    // A zero length ends the chain; clearing A0 makes the next pass leave the loop
                    // with V0 = 0.
                    uint lastHeader = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, lastHeader);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    continue;
                }
                // Marker found: a halfword of 0x0060 gives (0x60 >> 5) & 3 = 3, returned as 2,
                // while 0x0040 gives 2 and 0x0020 gives 1 unchanged.
                c.V0 = ram.ReadU16(c.A0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4, c.V0);
                uint flags = c.V0;
                c.V0 = c.V0 >> 5;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, flags);
                uint shiftedFlags = c.V0;
                c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, shiftedFlags);
                if (c.V0 == c.A3)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }


        /// <summary>
        /// Override function #1624
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1624)]
        public static void Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 1623: the override runs if registered, otherwise
            // Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap_Orig does.
            var __slot = __HookSlots[1624];
            if (__slot != null)
            {
                __slot(c, m);
                return;
            }
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap_Orig(c, m);
        }

    }
}
