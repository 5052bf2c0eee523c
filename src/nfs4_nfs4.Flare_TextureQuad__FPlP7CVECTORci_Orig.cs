/*
 * Builds 40-byte records in memory and links them into word-sized list heads, acting on registers
 * in a CpuContext and on memory through a PSMemory view.
 * Flare_SingleColorTex__FP7DVECTORP7CVECTORiici_Orig turns a centre point and two half-extents
 * into four corner pairs in its own stack frame. It then calls Flare_TextureQuad__FPlP7CVECTORci
 * with A0 pointing at those corners. Flare_TextureQuad__FPlP7CVECTORci_Orig takes a record from
 * the pointer stored at 0x1F800004, splices it into the list entry chosen by A3, and fills it from
 * the corner words, the A1 word and a four-word entry chosen by A2. The hook-slot wrappers run a
 * registered replacement when one is set and the _Orig body otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs arrive in registers: A0 points at four words copied into the record, A1 at one
        /// word, A2's low byte picks a four-word entry, and A3 indexes a table of list-head words
        /// whose base is the word at 0x1F800000. It leaves T0 at the record's address and changes
        /// V0, V1, A0 to A3 and T1 to T3, with no stack use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_TextureQuad__FPlP7CVECTORci_Orig(CpuContext c, IMemory m)
        {
            PSMemory psm = (PSMemory)m;
            // After the OR below, T3 = 0x1F800004, the word holding the address of the next free
            // record; the word at 0x1F800000 holds the table base.
            c.T3 = 528482304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(11, c.T3);
            }
            // The value before the operation is kept so PgxpCpu can receive both input and result;
            // every tracked arithmetic step captures its inputs the same way and runs only while
            // Pgxp.CpuTracking is on.
            uint oldT3 = c.T3;
            c.T3 |= 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(11, 11, 4, c.T3, oldT3);
            }
            // T1 becomes 0x00FFFFFF, the mask for the low 24 bits of a link word; T2 below is
            // 0xFF000000, the mask for the top byte.
            c.T1 = 16711680;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(9, c.T1);
            }
            uint oldT3_1 = c.T1;
            c.T1 |= 65535;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(9, 9, 65535, c.T1, oldT3_1);
            }
            // Scales the index to a byte offset: A3 = 5 addresses the sixth word, at base + 20.
            uint oldA3 = c.A3;
            c.A3 <<= 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(7, 7, 2, c.A3, oldA3);
            }
            c.T2 = 4278190080;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(10, c.T2);
            }
            c.V0 = 528482304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = psm.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.T0 = psm.ReadU32(c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(8, c.T3, c.T0);
            }
            uint oldA3_2 = c.A3;
            uint oldV0 = c.V0;
            c.A3 += c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(7, 7, 2, c.A3, oldA3_2, oldV0);
            }
            c.V1 = psm.ReadU32(c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.T0, c.V1);
            }
            c.V0 = psm.ReadU32(c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A3, c.V0);
            }
            // Splice, first half: the record's first word keeps its own top byte and takes the low
            // 24 bits of the entry. For example, record word 0x12xxxxxx and entry 0xAB001000 give
            // 0x12001000, so the record now links to whatever the entry linked to before.
            uint oldV1 = c.V1;
            uint oldT2 = c.T2;
            c.V1 &= c.T2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 10, c.V1, oldV1, oldT2);
            }
            uint oldV0_1 = c.V0;
            uint oldT3_2 = c.T1;
            c.V0 &= c.T1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 9, c.V0, oldV0_1, oldT3_2);
            }
            uint oldV1_1 = c.V1;
            uint oldV0_2 = c.V0;
            c.V1 |= c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 2, c.V1, oldV1_1, oldV0_2);
            }
            psm.WriteU32(c.T0, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.T0, c.V1);
            }
            uint oldT3_3 = c.T0;
            // Advances the free-record address by the record size, 40 bytes, and it is stored back
            // to 0x1F800004 below, so the next call gets the following block.
            c.V1 = c.T0 + 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 8, (short)40, c.V1, oldT3_3);
            }
            // The entry is read again after the store through T0, so if T0 and A3 address the same
            // word, the value just merged is the one used.
            c.V0 = psm.ReadU32(c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A3, c.V0);
            }
            uint oldT0 = c.T0;
            uint oldT1 = c.T1;
            c.T1 &= c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(9, 8, 9, c.T1, oldT0, oldT1);
            }
            psm.WriteU32(c.T3, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.T3, c.V1);
            }
            // Splice, second half: the entry keeps its top byte and takes the record's low 24
            // bits. For example, entry 0xAB001000 and a record at 0x80123450 give 0xAB123450,
            // putting the record at the head of that list.
            uint oldV0_3 = c.V0;
            uint oldT2_1 = c.T2;
            c.V0 &= c.T2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 10, c.V0, oldV0_3, oldT2_1);
            }
            uint oldV0_4 = c.V0;
            uint oldT1_1 = c.T1;
            c.V0 |= c.T1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 9, c.V0, oldV0_4, oldT1_1);
            }
            psm.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A3, c.V0);
            }
            c.V1 = psm.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A1, c.V1);
            }
            // Byte 3 of the record is set to 9 and byte 7 to 46. The byte at +7 is written after
            // the word at +4, so it replaces that word's byte at offset 7 rather than being
            // overwritten by it.
            c.V0 = 9;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            psm.WriteU8(c.T0 + (uint)3, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T0 + (uint)3, c.V0);
            }
            c.V0 = 46;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            psm.WriteU32(c.T0 + (uint)4, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.T0 + (uint)4, c.V1);
            }
            psm.WriteU8(c.T0 + (uint)7, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T0 + (uint)7, c.V0);
            }
            // The four words from A0 go to offsets 8, 16, 24 and 32. The odd slots 12, 20, 28 and
            // 36 are left for the entry words copied afterwards, so the record alternates A0 words
            // and entry words.
            c.V0 = psm.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            psm.WriteU32(c.T0 + (uint)8, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T0 + (uint)8, c.V0);
            }
            c.V0 = psm.ReadU32(c.A0 + (uint)4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + (uint)4, c.V0);
            }
            psm.WriteU32(c.T0 + (uint)16, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T0 + (uint)16, c.V0);
            }
            c.V0 = psm.ReadU32(c.A0 + (uint)8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + (uint)8, c.V0);
            }
            // Only the low byte of A2 is used. For example, A2 = 0x103 gives 3, byte offset 12.
            uint oldA2 = c.A2;
            c.A2 &= 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(6, 6, (ushort)255, c.A2, oldA2);
            }
            psm.WriteU32(c.T0 + (uint)24, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T0 + (uint)24, c.V0);
            }
            c.V0 = psm.ReadU32(c.A0 + (uint)12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + (uint)12, c.V0);
            }
            uint oldA2_1 = c.A2;
            c.A2 <<= 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 6, 2, c.A2, oldA2_1);
            }
            psm.WriteU32(c.T0 + (uint)32, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T0 + (uint)32, c.V0);
            }
            // V0 = 0x80110000 + 0x3E40 = 0x80113E40, the base of a table of pointers; the A2 =
            // 0x103 example reads its pointer from 0x80113E4C.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint oldV0_5 = c.V0;
            c.V0 += 15936;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)15936, c.V0, oldV0_5);
            }
            uint oldA2_2 = c.A2;
            uint oldV0_6 = c.V0;
            c.A2 += c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(6, 6, 2, c.A2, oldA2_2, oldV0_6);
            }
            // Two-level lookup: the table word is a pointer, and all four words it points at are
            // loaded before any is stored to offsets 12, 20, 28 and 36.
            c.V0 = psm.ReadU32(c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A2, c.V0);
            }
            c.V1 = psm.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V0, c.V1);
            }
            c.A0 = psm.ReadU32(c.V0 + (uint)4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 + (uint)4, c.A0);
            }
            c.A1 = psm.ReadU32(c.V0 + (uint)8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.V0 + (uint)8, c.A1);
            }
            c.V0 = psm.ReadU32(c.V0 + (uint)12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + (uint)12, c.V0);
            }
            psm.WriteU32(c.T0 + (uint)12, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.T0 + (uint)12, c.V1);
            }
            psm.WriteU32(c.T0 + (uint)20, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.T0 + (uint)20, c.A0);
            }
            psm.WriteU32(c.T0 + (uint)28, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.T0 + (uint)28, c.A1);
            }
            psm.WriteU32(c.T0 + (uint)36, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T0 + (uint)36, c.V0);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 1455. A non-null delegate in __HookSlots replaces the _Orig
        /// body entirely rather than running before or after it, and the slot is read once per
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1455)]
        public static void Flare_SingleColorTex__FP7DVECTORP7CVECTORiici(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook_Flare_SingleColorTex__FP7DVECTORP7CVECTORiici = __HookSlots[1455];
            if (hook_Flare_SingleColorTex__FP7DVECTORP7CVECTORiici != null)
            {
                hook_Flare_SingleColorTex__FP7DVECTORP7CVECTORiici(c, m);
            }
            else
            {
                Flare_SingleColorTex__FP7DVECTORP7CVECTORiici_Orig(c, m);
            }
        }

        /// <summary>
        /// A0 points at a centre given as two 16-bit halves, x then y. A2 and A3 are the horizontal
        /// and vertical half-extents, and A1 passes through unchanged. Two more arguments come from
        /// the caller's stack at its SP+16 and SP+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_SingleColorTex__FP7DVECTORP7CVECTORiici_Orig(CpuContext c, IMemory m)
        {
            PSMemory psm = (PSMemory)m;
            // Opens a 40-byte frame. RA is saved at SP+32 because the call below overwrites it,
            // and SP+16 to SP+31 holds the four corner pairs.
            uint oldSP = c.SP;
            c.SP -= 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-40, c.SP, oldSP);
            }
            psm.WriteU32(c.SP + (uint)32, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + (uint)32, c.RA);
            }
            c.V0 = psm.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0, c.V0);
            }
            // After the 40-byte drop, SP+56 and SP+60 are the caller's SP+16 and SP+20; only the
            // low byte of the first is used, as the callee's A2.
            c.V1 = psm.ReadU8(c.SP + (uint)56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // Corners are built in the order (x-A2, y+A3), (x+A2, y+A3), (x-A2, y-A3), (x+A2,
            // y-A3), each truncated to 16 bits on store. For example, centre (100, 50) with A2 = 8
            // and A3 = 4 gives (92,54), (108,54), (92,46), (108,46).
            uint oldV0 = c.V0;
            uint oldA2 = c.A2;
            c.V0 -= c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 6, c.V0, oldV0, oldA2);
            }
            psm.WriteU16(c.SP + (uint)16, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)16, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0 + (uint)2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + (uint)2, c.V0);
            }
            uint oldV0_1 = c.V0;
            uint oldA3 = c.A3;
            c.V0 += c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, oldV0_1, oldA3);
            }
            psm.WriteU16(c.SP + (uint)18, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)18, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0, c.V0);
            }
            uint oldV0_2 = c.V0;
            uint oldA2_1 = c.A2;
            c.V0 += c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 6, c.V0, oldV0_2, oldA2_1);
            }
            psm.WriteU16(c.SP + (uint)20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)20, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0 + (uint)2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + (uint)2, c.V0);
            }
            uint oldV0_3 = c.V0;
            uint oldA3_1 = c.A3;
            c.V0 += c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, oldV0_3, oldA3_1);
            }
            psm.WriteU16(c.SP + (uint)22, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0, c.V0);
            }
            uint oldV0_4 = c.V0;
            uint oldA2_2 = c.A2;
            c.V0 -= c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 6, c.V0, oldV0_4, oldA2_2);
            }
            psm.WriteU16(c.SP + (uint)24, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)24, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0 + (uint)2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + (uint)2, c.V0);
            }
            uint oldV0_5 = c.V0;
            uint oldA3_2 = c.A3;
            c.V0 -= c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 7, c.V0, oldV0_5, oldA3_2);
            }
            psm.WriteU16(c.SP + (uint)26, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)26, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0, c.V0);
            }
            uint oldV0_6 = c.V0;
            uint oldA2_3 = c.A2;
            c.V0 += c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 6, c.V0, oldV0_6, oldA2_3);
            }
            psm.WriteU16(c.SP + (uint)28, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)28, c.V0);
            }
            c.V0 = psm.ReadU16(c.A0 + (uint)2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + (uint)2, c.V0);
            }
            uint oldSP_1 = c.SP;
            // A0 is redirected to the corner block only after the last read through the old A0,
            // and A2 and A3 are replaced only after their last use as half-extents. The callee
            // reads the block as four 32-bit words at A0, A0+4, A0+8 and A0+12, one corner each.
            c.A0 = c.SP + (uint)16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, oldSP_1);
            }
            uint oldV0_7 = c.V0;
            uint oldA3_3 = c.A3;
            c.V0 -= c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 7, c.V0, oldV0_7, oldA3_3);
            }
            psm.WriteU16(c.SP + (uint)30, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + (uint)30, c.V0);
            }
            c.A3 = psm.ReadU32(c.SP + (uint)60);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.SP + (uint)60, c.A3);
            }
            uint oldV1 = c.V1;
            c.A2 = c.V1 & 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(6, 3, (ushort)255, c.A2, oldV1);
            }
            c.RA = 2148332780;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Flare_TextureQuad__FPlP7CVECTORci(c, m);
            // The restore finds the saved RA only if SP is unchanged across the call; the 40 bytes
            // are then released.
            c.RA = psm.ReadU32(c.SP + (uint)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + (uint)32, c.RA);
            }
            uint oldSP_2 = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, oldSP_2);
            }
        }

        /// <summary>
        /// Same dispatch as slot 1455, using slot 1456 and falling back to
        /// Flare_SingleColorHex__FP7DVECTORP7CVECTORiii_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1456)]
        public static void Flare_SingleColorHex__FP7DVECTORP7CVECTORiii(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook_Flare_SingleColorHex__FP7DVECTORP7CVECTORiii = __HookSlots[1456];
            if (hook_Flare_SingleColorHex__FP7DVECTORP7CVECTORiii != null)
            {
                hook_Flare_SingleColorHex__FP7DVECTORP7CVECTORiii(c, m);
            }
            else
            {
                Flare_SingleColorHex__FP7DVECTORP7CVECTORiii_Orig(c, m);
            }
        }
    }
}
