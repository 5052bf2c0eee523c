/*
 * Builds one 20-byte record in a memory pool for a single glyph and links it into a chain, then
 * calls SetSemiTrans on that record. The free-pool cursor is kept at 0x1F800004 and the chain head
 * word is reached through 0x1F800000. The code splices the record in and advances the cursor by
 * 20. It fills the record's words from the register arguments, two caller stack words and two
 * globals at fixed GP offsets. Each register or memory step is mirrored into PgxpCpu when
 * Pgxp.CpuTracking is on, using MIPS register numbers (29 is SP, 31 is RA).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes its inputs in A0 to A3 plus the words at SP+40 and SP+44 after the frame is set
        /// up, which are the caller's words above this 24-byte frame. The function returns nothing
        /// useful: every result lands in emulated memory or is produced by SetSemiTrans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Font_Blit__FiiPviiP12charactertbli_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reads and writes go through PSMemory directly, so m must really be a PSMemory or
            // this cast throws.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint sa;
            uint rs, rt;
            uint memAddr_1, memAddr_2, memAddr_3, memAddr_4, memAddr_5, memAddr_6, memAddr_7, memAddr_8, memAddr_9, memAddr_10, memAddr_11, memAddr_12, memAddr_13, memAddr_14, memAddr_15, memAddr_16;
            uint memAddr_17, memAddr_18, memAddr_19, memAddr_20, memAddr_21, memAddr_22;
            
            // Opens a 24-byte frame, and RA is saved at SP+16 in it. The frame is popped at the
            // end only after RA is reloaded, so every caller stack offset in this method is its
            // own offset plus 24.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, (c.SP + 24));
            }
            c.T5 = 0x1F800000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(13, c.T5);
            }
            rs = c.T5;
            // T5 = 0x1F800004 is the cursor slot. T1 is loaded from it here, and it is rewritten
            // with T1+20 further down.
            c.T5 = (c.T5 | 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(13, 13, (ushort)0x4, c.T5, rs);
            }
            // Together with the ORI this gives T2 = 0x00FFFFFF, the low-24-bit mask. T4 =
            // 0xFF000000 keeps only the top byte.
            c.T2 = 0xFF0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(10, c.T2);
            }
            rs = c.T2;
            c.T2 = (c.T2 | 65535);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(10, 10, (ushort)0xFFFF, c.T2, rs);
            }
            c.T4 = 0xFF000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(12, c.T4);
            }
            rs = c.A1;
            c.A1 = (c.A1 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, (byte)16, c.A1, rs);
            }
            rs = c.A1;
            rt = c.A0;
            // Packs A1 into the high half and A0 into the low half, giving A1 = (A1 << 16) | A0.
            // This must happen before A0 is overwritten with T1. For example, A0 = 0x20 and A1 =
            // 0x10 give 0x00100020, which is stored at T1+8.
            c.A1 = (c.A1 | c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(5, 5, 4, c.A1, rs, rt);
            }
            memAddr_1 = c.SP + 16;
            b.WriteU32((uint)memAddr_1, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, memAddr_1, c.RA);
            }
            memAddr_2 = c.T5;
            c.T1 = b.ReadU32((uint)memAddr_2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(9, memAddr_2, c.T1);
            }
            c.T3 = 0x1F800000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(11, c.T3);
            }
            memAddr_3 = c.T3;
            // T3 becomes the word held at 0x1F800000, the address of the chain head word that the
            // new record is linked behind.
            c.T3 = b.ReadU32((uint)memAddr_3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(11, c.T3, c.T3);
            }
            memAddr_4 = unchecked(c.A2 + 12);
            // Replaces A2 with the word 12 bytes past the pointer it held. Only that word is used
            // after this point.
            c.A2 = b.ReadU32((uint)memAddr_4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, unchecked(c.A2 + 12), c.A2);
            }
            memAddr_5 = unchecked(c.SP + 44);
            c.T0 = b.ReadU32((uint)memAddr_5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(8, memAddr_5, c.T0);
            }
            rs = c.A2;
            sa = 4 & 0x1F;
            // The SLL by 4 and SRA by 20 extract bits 16 to 27 as a signed 12-bit value. For
            // example, 0x01230000 gives 0x123, while a word with bit 27 set comes out negative.
            c.A2 = (c.A2 << 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 6, (byte)sa, c.A2, rs);
            }
            rs = c.A2;
            sa = 20 & 0x1F;
            c.A2 = (uint)((int)c.A2 >> (int)sa);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 6, (byte)sa, c.A2, rs);
            }
            rt = c.T1;
            c.A0 = rt;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 9, c.A0);
            }
            memAddr_6 = c.T1;
            c.V1 = b.ReadU32((uint)memAddr_6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, memAddr_6, c.V1);
            }
            memAddr_7 = c.T3;
            c.V0 = b.ReadU32((uint)memAddr_7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, memAddr_7, c.V0);
            }
            
            memAddr_8 = unchecked(c.T0 + 2);
            // The two bytes at offsets 2 and 3 of the SP+44 pointer are loaded unsigned. They are
            // recombined later as (byte3 << 16) | byte2 for the word at T1+16.
            c.T7 = b.ReadU8((uint)memAddr_8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(15);
            }
            
            memAddr_9 = unchecked(c.T0 + 3);
            c.T0 = b.ReadU8((uint)memAddr_9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            rs = c.V1;
            rt = c.T4;
            // The new record's first word keeps its own top byte and takes the low 24 bits of the
            // head word. The record therefore now links to whatever the head linked to.
            c.V1 = (c.V1 & c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 12, c.V1, rs, rt);
            }
            rs = c.V0;
            rt = c.T2;
            c.V0 = (c.V0 & c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 10, c.V0, rs, rt);
            }
            rs = c.V1;
            rt = c.V0;
            c.V1 = (c.V1 | c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 2, c.V1, rs, rt);
            }
            rt = c.V1;
            memAddr_10 = c.T1;
            b.WriteU32((uint)memAddr_10, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, memAddr_10, rt);
            }
            rs = c.T1;
            // The next free record starts 20 bytes on. The old T1 stays in A0 as the argument for
            // SetSemiTrans.
            c.V1 = (uint)(c.T1 + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 9, 20, c.V1, rs);
            }
            rt = c.T2;
            rs = c.T1;
            // Only the low 24 bits of the record's address are kept, because the link field is 24
            // bits wide next to a preserved top byte.
            c.T2 = (c.T1 & c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(10, 9, 10, c.T2, rs, rt);
            }
            rs = c.T0;
            sa = 16 & 0x1F;
            c.T0 = (c.T0 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(8, 8, (byte)sa, c.T0, rs);
            }
            memAddr_11 = unchecked(c.SP + 40);
            c.T6 = b.ReadU32((uint)memAddr_11);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(14, memAddr_11, c.T6);
            }
            memAddr_12 = c.T3;
            c.V0 = b.ReadU32((uint)memAddr_12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, memAddr_12, c.V0);
            }
            rs = c.T0;
            rt = c.T7;
            c.T0 = (c.T0 | c.T7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(8, 8, 15, c.T0, rs, rt);
            }
            rt = c.V1;
            memAddr_13 = c.T5;
            // The cursor update is published before the head is changed. Another call therefore
            // gets the following block, not this one.
            b.WriteU32((uint)memAddr_13, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, memAddr_13, rt);
            }
            rs = c.V0;
            rt = c.T4;
            c.V0 = (c.V0 & c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 12, c.V0, rs, rt);
            }
            rs = c.V0;
            rt = c.T2;
            // The head word keeps its top byte and now points to T1. The record is now inserted at
            // the front of the chain.
            c.V0 = (c.V0 | c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 10, c.V0, rs, rt);
            }
            rt = c.V0;
            memAddr_14 = c.T3;
            b.WriteU32((uint)memAddr_14, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, memAddr_14, rt);
            }
            c.V0 = (0x00000004);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            rs = c.A2;
            rt = c.T6;
            // Adds the caller word at SP+40 to the signed 12-bit field and keeps the low 8 bits.
            // For example, 0x123 + 5 gives 0x28. After the later shift by 8 this becomes 0x2800.
            c.A2 = (c.A2 + c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(6, 6, 14, c.A2, rs, rt);
            }
            rs = c.A2;
            c.A2 = (c.A2 & 0xFF);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(6, 6, (ushort)0xFF, c.A2, rs);
            }
            memAddr_15 = unchecked(c.T1 + 3);
            // The record's top byte is set to 4, which overwrites the top byte it kept at the link
            // step.
            b.WriteU8((uint)memAddr_15, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)memAddr_15, c.V0);
            }
            memAddr_16 = unchecked(c.GP + 4872);
            // T1+4 gets the current word at GP+4872, unchanged.
            c.V0 = b.ReadU32((uint)memAddr_16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, memAddr_16, c.V0);
            }
            rs = c.A2;
            sa = 8 & 0x1F;
            c.A2 = (c.A2 << 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 6, (byte)sa, c.A2, rs);
            }
            rt = c.A1;
            memAddr_17 = c.T1 + 8;
            b.WriteU32((uint)memAddr_17, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, memAddr_17, rt);
            }
            rt = c.V0;
            memAddr_18 = c.T1 + 4;
            b.WriteU32((uint)memAddr_18, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, memAddr_18, rt);
            }
            memAddr_19 = unchecked(c.GP + 4880);
            // Only the low 16 bits of this halfword matter, because the shift by 16 below discards
            // anything above them.
            c.V0 = (uint)b.ReadU16((uint)memAddr_19);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, memAddr_19, c.V0);
            }
            c.A1 = (0x00000001);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            rt = c.T0;
            memAddr_20 = c.T1 + 16;
            b.WriteU32((uint)memAddr_20, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(8, memAddr_20, rt);
            }
            rs = c.V0;
            sa = 16 & 0x1F;
            c.V0 = (c.V0 << 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, (byte)sa, c.V0, rs);
            }
            rs = c.V0;
            rt = c.A2;
            c.V0 = (c.V0 | c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 6, c.V0, rs, rt);
            }
            rs = c.V0;
            rt = c.A3;
            // The word at T1+12 is (halfword << 16) | (byte << 8) | A3. A3 is ORed in whole, so
            // any bits it has above the low 8 merge with the other fields.
            c.V0 = (c.V0 | c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 7, c.V0, rs, rt);
            }
            rt = c.V0;
            memAddr_21 = c.T1 + 12;
            b.WriteU32((uint)memAddr_21, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, memAddr_21, rt);
            }
            // RA is set to the caller-visible return address before the direct call, matching what
            // the callee sees on the MIPS side. The saved RA is reloaded right after.
            c.RA = (0x800CC0D8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // On entry to SetSemiTrans, A0 holds the new record's address and A1 holds 1.
            SetSemiTrans(c, m);
            memAddr_22 = unchecked(c.SP + 16);
            c.RA = b.ReadU32((uint)memAddr_22);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, memAddr_22, c.RA);
            }
            
            rs = c.SP;
            // Pops the 24-byte frame, so SP is back to its value on entry.
            c.SP = unchecked(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, rs);
            }
        }

        /// <summary>
        /// Hook slot 1425 can replace Font_ComputeColors__Fiiic entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1425)]
        public static void Font_ComputeColors__Fiiic(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __hook = __HookSlots[1425];
            // A registered hook runs in place of Font_ComputeColors__Fiiic_Orig, not alongside it.
            // It gets the same context and memory.
            if (__hook != null) { __hook(c, m); return; }
            Font_ComputeColors__Fiiic_Orig(c, m); // original behaviour
        }
    }
}
