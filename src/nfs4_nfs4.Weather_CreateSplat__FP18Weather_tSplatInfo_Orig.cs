/*
 * Fills a 40-byte packet from a splat record and links it into a list, then routes the
 * splat-processing entry point through a replaceable hook.
 * Weather_CreateSplat__FP18Weather_tSplatInfo_Orig reads the record at A0 (halfwords at 0 and 2, a
 * word at 4). It takes its packet from the free pointer stored at 0x1F800004 and links it in front
 * of the entry whose address is stored at 0x1F800000. Corner positions and a shade byte grow or
 * fade with the record's age against a global counter. When Pgxp.CpuTracking is on, each register
 * and memory step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Writes only through memory and the register file and returns nothing. A0 must point at a
        /// readable splat record, and the free pointer must have at least 40 bytes of writable
        /// space behind it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_CreateSplat__FP18Weather_tSplatInfo_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // A0 is reused for a mask a few steps later, so T1 keeps the record address for the
            // rest of the method.
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 4, c.T1); }
            c.A3 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            {
                var __t = c.A3; c.A3 = c.A3 | 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, 4, c.A3, __t); }
            }
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            {
                var __t = c.A0; c.A0 = c.A0 | 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 65535, c.A0, __t); }
            }
            c.A2 = 4278190080u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            // T0 is the packet being filled, read from the free pointer. A1 is the list entry it
            // gets linked in front of.
            c.T0 = p.ReadU32(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A3, c.T0); }
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1, c.A1); }
            c.T2 = p.ReadU16(c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.T1, c.T2); }
            c.T3 = p.ReadU16((c.T1 + 2));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(11, c.T1 + 2, c.T3); }
            c.V0 = p.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
            c.V1 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            {
                var __t = c.V0; c.V0 = c.V0 & c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, __t, c.A2); }
            }
            {
                var __t = c.V1; c.V1 = c.V1 & c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, __t, c.A0); }
            }
            {
                var __t = c.V0; c.V0 = c.V0 | c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __t, c.V1); }
            }
            {
                var __t = c.T0; c.V1 = c.T0 + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, 40, c.V1, __t); }
            }
            p.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
            c.V0 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            {
                var __t = c.T0; var __u = c.A0; c.A0 = __t & __u;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 8, 4, c.A0, __t, __u); }
            }
            // Storing T0 + 40 moves the free pointer past this packet. Without it, the next call
            // would overwrite the same 40 bytes.
            p.WriteU32(c.A3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3, c.V1); }
            {
                var __t = c.V0; c.V0 = c.V0 & c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, __t, c.A2); }
            }
            {
                var __t = c.V0; c.V0 = c.V0 | c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, __t, c.A0); }
            }
            p.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
            c.V0 = 9u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Bytes 3 and 7 are set to the constants 9 and 46. Bytes 4 to 6 get the shade below.
            p.WriteU8((c.T0 + 3), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0 + 3u, c.V0); }
            c.V0 = 46u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8((c.T0 + 7), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0 + 7u, c.V0); }
            c.V0 = p.ReadU16(c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1, c.V0); }
            {
                var __t = c.V0; c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, __t); }
            }
            // Bit 0 of the first halfword picks the base size in A3. It is 18 when the bit is
            // clear, for example x = 100, and 12 when it is set, for example x = 101.
            if (c.V0 == 0u)
            {
                c.A3 = 18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            else
            {
                c.A3 = 18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.A3 = 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // V1 becomes the age: the global counter minus the word at offset 4 of the record.
            c.V1 = p.ReadU32((c.V0 - 3224));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 3224u, c.V1); }
            c.V0 = p.ReadU32((c.T1 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 4u, c.V0); }
            {
                var __t = c.V1; c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __t, c.V0); }
            }
            c.A0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 3, 2, c.A0, c.V1); }
            // The shade is -128 - 4 × age, and only its low byte is stored. Age 0 gives 128, and
            // age 16 gives -192, stored as 64. At age 32 the byte reaches 0, and after that it
            // wraps.
            c.V0 = 4294967168u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            {
                var __t = c.V0; c.V0 = c.V0 - c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, __t, c.A0); }
            }
            {
                // The arithmetic shift keeps g = age >> 3 negative if the counter is behind the
                // record's value. Age 16 gives g = 2.
                var __t = c.V1; c.V1 = (uint)((int)c.V1 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 3, c.V1, __t); }
            }
            // A2 is the left edge, x - g.
            c.A2 = c.T2 - c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 10, 3, c.A2, c.T2, c.V1); }
            p.WriteU8((c.T0 + 6), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0 + 6u, c.V0); }
            p.WriteU8((c.T0 + 5), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0 + 5u, c.V0); }
            p.WriteU8((c.T0 + 4), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0 + 4u, c.V0); }
            c.V0 = c.T3 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 11, 3, c.V0, c.T3, c.V1); }
            c.A1 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 3, c.A1, c.V0, c.V1); }
            // Right edge is x + size + g, and bottom edge is y + size + 3g. Example: x = 100, y =
            // 50, size 18, g = 2 gives left 98, right 120, top 50, bottom 74.
            c.A0 = c.T2 + c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 10, 7, c.A0, c.T2, c.A3); }
            {
                var __t = c.A0; c.A0 = c.A0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __t, c.V1); }
            }
            {
                var __t = c.V0; c.V0 = c.V0 + c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, __t, c.A3); }
            }
            {
                var __t = c.V1; c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, __t); }
            }
            {
                var __t = c.V0; c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __t, c.V1); }
            }
            // Halfwords 8, 16, 24 and 32 hold the x coordinates, and 10, 18, 26 and 34 the y
            // coordinates. They form the corners (left, top), (right, top), (left, bottom) and
            // (right, bottom). The stores truncate each value to 16 bits.
            p.WriteU16((c.T0 + 26), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 26u, c.V0); }
            p.WriteU16((c.T0 + 34), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 34u, c.V0); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16((c.T0 + 8), (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.T0 + 8u, c.A2); }
            p.WriteU16((c.T0 + 10), (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.T0 + 10u, c.A1); }
            p.WriteU16((c.T0 + 16), (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.T0 + 16u, c.A0); }
            p.WriteU16((c.T0 + 18), (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.T0 + 18u, c.A1); }
            p.WriteU16((c.T0 + 24), (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.T0 + 24u, c.A2); }
            p.WriteU16((c.T0 + 32), (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.T0 + 32u, c.A0); }
            // Through the pointer kept at 0x80110000 + 15932, four consecutive words are copied
            // into offsets 12, 20, 28 and 36. These sit between the corner slots.
            c.V0 = p.ReadU32((c.V0 + 15932));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 15932u, c.V0); }
            c.V1 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
            c.A0 = p.ReadU32((c.V0 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 4u, c.A0); }
            c.A1 = p.ReadU32((c.V0 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 8u, c.A1); }
            c.V0 = p.ReadU32((c.V0 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12u, c.V0); }
            p.WriteU32((c.T0 + 12), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0 + 12u, c.V1); }
            p.WriteU32((c.T0 + 20), c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.T0 + 20u, c.A0); }
            p.WriteU32((c.T0 + 28), c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.T0 + 28u, c.A1); }
            p.WriteU32((c.T0 + 36), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0 + 36u, c.V0); }
        }

        /// <summary>
        /// A handler registered in slot 1687 of __HookSlots runs instead of the original routine.
        /// The original runs only when the slot is empty. Either way, both receive the same context
        /// and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1687)]
        public static void Weather_DoSplats__FiP18Weather_tSplatInfo(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[1687];
            if (__slot != null) { __slot(c, m); }
            else { Weather_DoSplats__FiP18Weather_tSplatInfo_Orig(c, m); }
        }
    }
}
