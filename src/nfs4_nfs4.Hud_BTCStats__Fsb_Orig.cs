/*
 * Draws a multi-row stats panel for the slot index passed in A0. The second argument, spilled to
 * SP+172, and a global word select the layout. Two register flags, FP and S4, are chosen from the
 * global word and a per-slot pointer table. The panel height is derived from a per-slot row count
 * in a halfword table, and the width from 231 or 161. Heading and column words come from
 * TextSys_Word__Fi and are drawn with Font_TextXY__FPcii. Spans go through
 * Hud_FBuildF4__FiiiiiUlcc, then one text line per visible row from 16-byte records. Frame slots
 * at SP+32..SP+120 carry the layout between these steps, and Hud_RenderPauseBox__Fiiii finishes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the slot index in A0, of which only the low 16 bits are kept, and a flag-like
        /// value in A1. FP, S0-S7 and RA are saved in the 168-byte frame and restored before SP is
        /// released, so callers see them unchanged. Each register operation is also reported to
        /// PgxpCpu when Pgxp.CpuTracking is set, using MIPS register numbers (29 SP, 30 FP, 31 RA)
        /// and the pre-operation values held in p1..p5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BTCStats__Fsb_Orig(CpuContext c, IMemory m)
        {
            // The concrete PSMemory is used for all typed reads and writes below; the IMemory form
            // is what gets passed on to the callees.
            var b = (PSMemory)m;

            // p1..p5 only snapshot operand values before a register is overwritten, so the PGXP
            // call can be given both the old inputs and the new result.
            uint p1, p2, p3, p4, p5;
            p1 = c.SP;
            // The frame spans SP..SP+167: bytes 16-31 are outgoing stack arguments, 32-39 column
            // positions, 40 onward a text buffer, 80-120 layout values, and 128-164 saved
            // registers.
            c.SP = c.SP - 168u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-168)), c.SP, p1); }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // This global word is only compared against 2 below, to decide whether the per-slot
            // pointer table is consulted at all.
            c.V0 = b.ReadU32(unchecked(c.V0 - 9484u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V0 - 9484u), c.V0); }
            // The slot index is kept in V1 until it is stored as a halfword at SP+80, which every
            // later index use reloads.
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
            b.WriteU32(c.SP + 160u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 160u, c.FP); }
            // FP is cleared here and set to 1 only on one branch below; from then on it is a
            // layout flag, not a frame pointer. Each FP == 0 test picks the wider layout.
            c.FP = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 0, c.FP); }
            b.WriteU32(c.SP + 144u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 144u, c.S4); }
            // S4 is cleared from FP, which is already zero; it becomes the second layout flag and
            // is later reused as the text buffer pointer.
            c.S4 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 30, c.S4); }
            b.WriteU32(c.SP + 164u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 164u, c.RA); }
            b.WriteU32(c.SP + 156u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 156u, c.S7); }
            b.WriteU32(c.SP + 152u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 152u, c.S6); }
            b.WriteU32(c.SP + 148u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 148u, c.S5); }
            b.WriteU32(c.SP + 140u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 140u, c.S3); }
            b.WriteU32(c.SP + 136u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 136u, c.S2); }
            b.WriteU32(c.SP + 132u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 132u, c.S1); }
            b.WriteU32(c.SP + 128u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 128u, c.S0); }
            // A1 is written to SP+172, which is 4 bytes above this 168-byte frame and so lies in
            // the caller's argument area. It is reloaded there before every use because each call
            // may overwrite A1.
            b.WriteU32(c.SP + 172u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 172u, c.A1); }
            p1 = c.V0;
            // Signed compare: a global value of 0, 1 or any negative number takes the short path,
            // where FP and S4 both stay 0.
            c.V0 = ((int)(c.V0) < (int)(2u) ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, p1); }
            if (c.V0 != 0u)
            {
                // Both paths store the index here; later code reloads it with a 16-bit sign
                // extension, so an index of 0xFFFF would act as -1.
                b.WriteU16(c.SP + 80u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 80u, c.V1); }
            }
            else
            {
                b.WriteU16(c.SP + 80u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 80u, c.V1); }
                // Start of a table of 4-byte pointers at 2148597760 + 3340, read only when the
                // global word is 2 or more.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                p2 = c.A0;
                c.A0 = c.A0 + 3340u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)3340), c.A0, p2); }
                p3 = c.V1;
                // The shift left then arithmetic shift right by 16 sign-extends the low halfword
                // of the index; the same pair recurs throughout for 16-bit values.
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, p3); }
                p4 = c.V1;
                c.V1 = (uint)(((int)c.V1) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, p4); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                p1 = c.V0;
                p5 = c.V1;
                // The entry read is 1 - index, so index 0 reads entry 1 and index 1 reads entry 0;
                // each slot looks at the pointer of the other slot. Index 2 would read entry -1,
                // which is 4 bytes before the table.
                c.V0 = p1 - p5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, p1, p5); }
                p1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, p1); }
                p1 = c.V0;
                p2 = c.A0;
                c.V0 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, p1, p2); }
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                // The word at offset 608 in the pointed-to block is masked with 512. A clear bit
                // sets FP, and a set bit sets S4. So on this path exactly one of the two flags is
                // 1.
                c.V0 = b.ReadU32(c.V0 + 608u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V0 + 608u), c.V0); }
                p1 = c.V0;
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)512), c.V0, p1); }
                if (c.V0 == 0u)
                {
                    c.FP = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                }
                else
                {
                    c.S4 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                }
            }
            // A2 carries the panel width value through the geometry below: 231 when FP is 0 and
            // 161 when FP is 1.
            if (c.FP == 0u)
            {
                c.A2 = 231u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            }
            else
            {
                c.A2 = 231u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A2 = 161u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            }
            c.T0 = b.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
            // setFlag defaults to true, so a zero second argument always yields 1 at SP+88. Only a
            // nonzero second argument lets the record lookup below clear it.
            bool setFlag = true;
            if (c.T0 == 0u)
            {
                b.WriteU32(c.SP + 88u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 88u, 0u); }
            }
            else
            {
                b.WriteU32(c.SP + 88u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 88u, 0u); }
                // Record table base 2148663296 + 7856. Records are 16 bytes, and each slot owns
                // 160 bytes, or ten records, as the index*160 step shows.
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                p1 = c.V1;
                // Halfword table at 2148794368 - 5004, one entry per slot, holding the slot's row
                // count; later code indexes it by index*2.
                c.V1 = c.V1 - 5004u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-5004)), c.V1, p1); }
                c.T0 = b.ReadU16(c.SP + 80u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 80u, c.T0); }
                p1 = c.A1;
                c.A1 = c.A1 + 7856u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)7856), c.A1, p1); }
                p1 = c.T0;
                c.A0 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 8, 16, c.A0, p1); }
                p1 = c.A0;
                c.A0 = (uint)(((int)c.A0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, p1); }
                p1 = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, p1); }
                p1 = c.V0;
                p2 = c.V1;
                c.V0 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p1, p2); }
                // The row count is read sign-extended; a count of 0 makes the lookup below address
                // the record before the slot's first.
                c.V1 = (uint)((short)b.ReadU16(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }
                p1 = c.A0;
                // index*4 + index = index*5, then shifted left by 5, gives index*160: slot 1
                // starts 160 bytes into the record table.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, p1); }
                p1 = c.V0;
                p2 = c.A0;
                c.V0 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, p1, p2); }
                p1 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, p1); }
                p1 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, p1); }
                p1 = c.V1;
                // (count - 1)*16 selects the slot's last record; e.g. index 1 with count 3 gives
                // 160 + 32 = 192 bytes past the base.
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, p1); }
                p1 = c.V1;
                p2 = c.V0;
                c.V1 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p1, p2); }
                p1 = c.V1;
                p2 = c.A1;
                c.V1 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, p1, p2); }
                // Offset 12 of the last record decides the flag. The same field later chooses
                // between word 73 and word 61 for every drawn row.
                c.V0 = b.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V1 + 12u), c.V0); }
                setFlag = c.V0 != 0u;
            }
            if (setFlag)
            {
                c.T0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                // SP+88 now holds 1 or 0 and is the flag that adds the trailing span, the extra
                // height and the final text line further down.
                b.WriteU32(c.SP + 88u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 88u, c.T0); }
            }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            p1 = c.V1;
            c.V1 = c.V1 - 5004u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-5004)), c.V1, p1); }
            c.T0 = b.ReadU16(c.SP + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 80u, c.T0); }
            c.S5 = 160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
            p1 = c.T0;
            c.V0 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, p1); }
            p1 = c.V0;
            // Shifting the 16-bit index left 16 then arithmetic right 15 yields index*2 with its
            // sign, the byte offset into the halfword count table.
            c.V0 = (uint)(((int)c.V0) >> 15);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, p1); }
            p1 = c.V0;
            p2 = c.V1;
            c.V0 = p1 + p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p1, p2); }
            c.V1 = (uint)((short)b.ReadU16(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }
            p1 = c.A2;
            c.T0 = c.A2 + 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 6, unchecked((short)6), c.T0, p1); }
            // SP+104 holds width + 6, so 237 for the wide layout and 167 for the narrow one; it is
            // passed as A3 or A2 to every span and box call.
            b.WriteU16(c.SP + 104u, unchecked((ushort)c.T0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 104u, c.T0); }
            c.T0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 88u, c.T0); }
            p1 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, p1); }
            p1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, p1); }
            p1 = c.V0;
            p2 = c.V1;
            c.V0 = p1 + p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p1, p2); }
            p1 = c.V0;
            // (count + 1)*3*4 gives (count + 1)*12, and adding 22 forms S7, the panel height:
            // count 3 gives 48 + 22 = 70.
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, p1); }
            p1 = c.V1;
            c.S7 = c.V1 + 22u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 3, unchecked((short)22), c.S7, p1); }
            p1 = c.A2;
            // S1 = 160 - width/2 centres the width on 160. A width of 231 gives 160 - 115 = 45,
            // and 161 gives 160 - 80 = 80. The logical shift is harmless because the width is
            // positive.
            c.V0 = (uint)(c.A2 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 6, 1, c.V0, p1); }
            p1 = c.S5;
            p2 = c.V0;
            c.S1 = p1 - p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 21, 2, c.S1, p1, p2); }
            // With the flag set, S7 is rebuilt from the same (count + 1)*12 value plus 34 instead
            // of 22, which is 12 more: count 3 gives 82.
            if (c.T0 == 0u)
            {
                b.WriteU16(c.SP + 96u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 96u, c.S1); }
            }
            else
            {
                b.WriteU16(c.SP + 96u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 96u, c.S1); }
                p1 = c.V1;
                c.S7 = c.V1 + 34u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 3, unchecked((short)34), c.S7, p1); }
            }
            c.T0 = b.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
            // A nonzero second argument adds 8 more to the height, e.g. 82 becomes 90.
            if (c.T0 != 0u)
            {
                p1 = c.S7;
                c.S7 = c.S7 + 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, unchecked((short)8), c.S7, p1); }
            }
            // Only the S4 layout adds 12 to the height, matching the extra line it draws under the
            // heading.
            if (c.S4 == 0u)
            {
                p1 = c.S7;
                c.V0 = c.S7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, p1); }
            }
            else
            {
                p1 = c.S7;
                c.V0 = c.S7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, p1); }
                p1 = c.S7;
                c.S7 = c.S7 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, unchecked((short)12), c.S7, p1); }
                p1 = c.S7;
                c.V0 = c.S7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, p1); }
            }
            p1 = c.V0;
            // S0 becomes half the height, sign-extended: the shift left 16 and arithmetic right 17
            // divides the low halfword by 2. So a height of 82 gives 41.
            c.S0 = (uint)(((int)c.V0) >> 17);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 2, 17, c.S0, p1); }
            c.V0 = 120u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p1 = c.V0;
            p2 = c.S0;
            // SP+112 = 120 - height/2, so the panel is centred on 120: a height of 82 gives 79.
            c.V0 = p1 - p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 16, c.V0, p1, p2); }
            // Heading word id 71 is used when the second argument is 0, and 72 otherwise; the same
            // choice is repeated after the colour call because A0 is overwritten.
            c.A0 = 71u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            p1 = c.S1;
            // S2 and S3 both start at left edge + 7 (52 for the wide layout) and seed the column
            // positions stored at SP+34..SP+38.
            c.S2 = c.S1 + 7u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 17, unchecked((short)7), c.S2, p1); }
            c.T0 = b.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 18, c.S3); }
            if (c.T0 == 0u)
            {
                b.WriteU16(c.SP + 112u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 112u, c.V0); }
            }
            else
            {
                b.WriteU16(c.SP + 112u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 112u, c.V0); }
                c.A0 = 72u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            // RA is loaded with a fixed constant before each call so that the callee sees a return
            // address as after a MIPS jal; the value is not used by this method.
            c.RA = 2148381900u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            c.RA = 2148381908u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            textpixels(c, m);
            p1 = c.V0;
            // Half of the textpixels result is taken with an arithmetic shift, and S5 = 160 minus
            // that; a result of 60 gives 130.
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, p1); }
            p1 = c.S5;
            p2 = c.V0;
            c.S5 = p1 - p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(21, 21, 2, c.S5, p1, p2); }
            c.V0 = 118u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p1 = c.V0;
            p2 = c.S0;
            // 118 - height/2 is two above the SP+112 value. Adding 15 gives S6, the line where the
            // column headers go: height 82 gives 77, then 92.
            c.V0 = p1 - p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 16, c.V0, p1, p2); }
            p1 = c.V0;
            c.A2 = c.V0 + 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)15), c.A2, p1); }
            p1 = c.S1;
            c.V1 = c.S1 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 17, unchecked((short)3), c.V1, p1); }
            // SP+32 = left + 3 is the first column position; it is used for the row numbers and
            // the trailing word 77.
            b.WriteU16(c.SP + 32u, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 32u, c.V1); }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // SP+34 is left + 22 in the wide layout and left + 19 in the FP layout. Only the wide
            // layout draws anything at this column.
            if (c.FP == 0u)
            {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                p1 = c.V0;
                c.V0 = c.V0 + 15u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, p1); }
            }
            else
            {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                p1 = c.V0;
                c.V0 = c.V0 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)12), c.V0, p1); }
            }
            b.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
            p1 = c.S3;
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, p1); }
            // SP+36 is left + 87 wide or left + 19 narrow. With left 45 that is 132; with left 80
            // it is 99, the same as SP+34 in that layout.
            if (c.FP == 0u)
            {
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = c.V0 + 80u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)80), c.V0, p1); }
            }
            else
            {
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = c.V0 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)12), c.V0, p1); }
            }
            b.WriteU16(c.SP + 36u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 36u, c.V0); }
            p1 = c.S3;
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, p1); }
            // SP+38 is left + 157 wide or left + 87 narrow, e.g. 202 for left 45 or 167 for left
            // 80; it is the last column.
            if (c.FP == 0u)
            {
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = c.V0 + 150u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)150), c.V0, p1); }
            }
            else
            {
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = c.V0 + 80u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)80), c.V0, p1); }
            }
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 6, c.S6); }
            c.A0 = 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            b.WriteU16(c.SP + 38u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 38u, c.V0); }
            c.RA = 2148382032u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Colour 6 is set before the heading; later calls switch to 4 and 3, and each call
            // stays in force until the next.
            Font_TextColor__Fi(c, m);
            c.T0 = b.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
            if (c.T0 == 0u)
            {
                c.A0 = 71u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            else
            {
                c.A0 = 71u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A0 = 72u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            c.RA = 2148382060u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            p1 = c.S5;
            c.A1 = c.S5 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 21, 16, c.A1, p1); }
            p1 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, p1); }
            p1 = c.S0;
            c.A2 = c.S0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 16, 16, c.A2, p1); }
            p1 = c.A2;
            c.A2 = (uint)(((int)c.A2) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, p1); }
            c.RA = 2148382084u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The heading word is drawn at (S5, S0): the centred offset from textpixels and 118 -
            // height/2. Both are passed sign-extended from 16 bits.
            Font_TextXY__FPcii(c, m);
            // S4 layout only: an extra line is drawn with colour 4 from the slot's pointer table.
            // A2 is taken from S6 before S6 grows by 12, so this line sits where the headers would
            // have been.
            if (c.S4 != 0u)
            {
                c.A0 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2148382100u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Font_TextColor__Fi(c, m);
                p1 = c.S6;
                c.A2 = c.S6 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 22, 16, c.A2, p1); }
                p1 = c.A2;
                c.A2 = (uint)(((int)c.A2) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, p1); }
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.T0 = b.ReadU16(c.SP + 80u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 80u, c.T0); }
                p1 = c.V1;
                // Second pointer table at 2148597760 + 3340 - 72, indexed by index*4, i.e. the
                // slot's own entry rather than the other slot's.
                c.V1 = c.V1 + 3268u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)3268), c.V1, p1); }
                p1 = c.T0;
                c.V0 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, p1); }
                p1 = c.V0;
                p2 = c.V1;
                c.V0 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p1, p2); }
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                p1 = c.S6;
                c.S6 = c.S6 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, unchecked((short)12), c.S6, p1); }
                c.A0 = b.ReadU32(c.V0 + 648u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, unchecked(c.V0 + 648u), c.A0); }
                c.A1 = (uint)((short)b.ReadU16(c.SP + 36u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 36u, c.A1); }
                p1 = c.A0;
                // The text pointer is the word at offset 648 of the pointed-to block plus 92; it
                // is drawn at the SP+36 column.
                c.A0 = c.A0 + 92u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)92), c.A0, p1); }
                c.RA = 2148382156u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Font_TextXY__FPcii(c, m);
            }
            // Colour 3 is used for the column headers; word 74 is drawn only when FP is 0, at
            // SP+34, matching the column that only the wide layout fills.
            c.A0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148382164u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Font_TextColor__Fi(c, m);
            if (c.FP == 0u)
            {
                c.A0 = 74u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2148382180u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = (uint)((short)b.ReadU16(c.SP + 34u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 34u, c.A1); }
                p1 = c.S6;
                c.A2 = c.S6 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 22, 16, c.A2, p1); }
                p1 = c.A2;
                c.A2 = (uint)(((int)c.A2) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, p1); }
                c.RA = 2148382200u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Font_TextXY__FPcii(c, m);
            }
            c.A0 = 75u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148382208u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            p1 = c.S6;
            c.S0 = c.S6 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 22, 16, c.S0, p1); }
            p1 = c.S0;
            // S0 keeps the header line sign-extended so word 76 can reuse it after the call that
            // draws word 75 may change A2.
            c.S0 = (uint)(((int)c.S0) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, p1); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.A1 = (uint)((short)b.ReadU16(c.SP + 36u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 36u, c.A1); }
            // S5 is set to 1 here so that it can serve as the span loop counter after the next
            // calls; it no longer holds the centred heading offset.
            c.S5 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
            c.RA = 2148382236u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Font_TextXY__FPcii(c, m);
            c.A0 = 76u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148382244u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            c.A1 = (uint)((short)b.ReadU16(c.SP + 38u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 38u, c.A1); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.RA = 2148382260u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Font_TextXY__FPcii(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            p1 = c.S0;
            // The first span starts 15 below the header line, the same line where data rows begin
            // once S6 is also advanced by 15.
            c.S0 = c.S0 + 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)15), c.S0, p1); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.T0 = b.ReadU16(c.SP + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 96u, c.T0); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Stack words at SP+16..SP+28 are the fifth to eighth arguments of
            // Hud_FBuildF4__FiiiiiUlcc. Here they are 1, 0, 0, 0, while A0 is 0, A1 the left edge,
            // A2 the row start and A3 width + 6.
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            b.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            b.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            b.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
            p1 = c.T0;
            c.A1 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 16, c.A1, p1); }
            c.T0 = b.ReadU16(c.SP + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 104u, c.T0); }
            p1 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, p1); }
            c.A3 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 8, c.A3); }
            c.RA = 2148382316u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            p1 = c.S7;
            c.V0 = c.S7 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, p1); }
            c.T0 = b.ReadU16(c.SP + 112u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 112u, c.T0); }
            p1 = c.V0;
            c.S2 = (uint)(((int)c.V0) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, 16, c.S2, p1); }
            p1 = c.T0;
            c.V0 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, p1); }
            p1 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
            p1 = c.S0;
            p2 = c.V0;
            // S2 holds the height and S1 = row start - SP+112. Their difference is the extent used
            // by each span in the loop.
            c.S1 = p1 - p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 16, 2, c.S1, p1, p2); }
            p1 = c.S5;
            c.V0 = c.S5 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, p1); }
            // Runs for S5 = 1, 2, 3 and draws one span per column. The position is read from SP+32
            // + 2*S5, i.e. SP+34, SP+36 and SP+38 in turn.
            while (true)
            {
                Interrupts.Poll(c, m);
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, p1); }
                p1 = c.SP;
                p2 = c.V0;
                c.V0 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, p1, p2); }
                c.V0 = (uint)((short)b.ReadU16(c.V0 + 32u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, unchecked(c.V0 + 32u), c.V0); }
                c.T0 = b.ReadU32(c.SP + 172u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
                if (c.T0 == 0u)
                {
                    p1 = c.V0;
                    // Each span is placed 2 before its column position; e.g. 132 becomes 130.
                    c.A1 = c.V0 - 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, unchecked((short)(-2)), c.A1, p1); }
                    p1 = c.S2;
                    p2 = c.S1;
                    // The extent is S7 + SP+112 - row start; a nonzero second argument takes 8
                    // more off it.
                    c.V0 = p1 - p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 18, 17, c.V0, p1, p2); }
                }
                else
                {
                    p1 = c.V0;
                    c.A1 = c.V0 - 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, unchecked((short)(-2)), c.A1, p1); }
                    p1 = c.S1;
                    c.V0 = c.S1 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)8), c.V0, p1); }
                    p1 = c.S2;
                    p2 = c.V0;
                    c.V0 = p1 - p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 18, 2, c.V0, p1, p2); }
                }
                c.T0 = b.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 88u, c.T0); }
                if (c.T0 == 0u)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    p1 = c.V0;
                    // With the flag set, 16 more is taken off the extent, leaving room for the
                    // span drawn after the loop.
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, p1); }
                }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                // In the loop the extent goes in the fifth argument slot while A3 is 1, the
                // reverse of the first span, where A3 was width + 6 and the fifth slot 1.
                c.A3 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                b.WriteU32(c.SP + 24u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
                b.WriteU32(c.SP + 28u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
                c.RA = 2148382436u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hud_FBuildF4__FiiiiiUlcc(c, m);
                p1 = c.S5;
                c.V0 = c.S5 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, unchecked((short)1), c.V0, p1); }
                c.S5 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
                p1 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                p1 = c.V0;
                // The counter is sign-extended and compared with 4, so the loop exits after the
                // third span with S5 left at 4.
                c.V0 = (((int)c.V0) < (int)(4u) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)4), c.V0, p1); }
                if (c.V0 == 0u) { break; }
                p1 = c.S5;
                c.V0 = c.S5 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, p1); }
            }
            p1 = c.S5;
            c.V0 = c.S5 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, p1); }
            c.T0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 88u, c.T0); }
            // The extra span is drawn only when the SP+88 flag is set.
            if (c.T0 == 0u)
            {
                p1 = c.S6;
                c.V1 = c.S6 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 22, 16, c.V1, p1); }
            }
            else
            {
                p1 = c.S6;
                c.V1 = c.S6 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 22, 16, c.V1, p1); }
                c.T0 = b.ReadU16(c.SP + 96u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 96u, c.T0); }
                p1 = c.T0;
                c.V0 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, p1); }
                p1 = c.V0;
                c.A1 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 16, c.A1, p1); }
                p1 = c.V1;
                c.V1 = (uint)(((int)c.V1) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, p1); }
                p1 = c.V1;
                c.V1 = c.V1 + 15u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)15), c.V1, p1); }
                p1 = c.S7;
                c.V0 = c.S7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                c.T0 = b.ReadU16(c.SP + 112u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 112u, c.T0); }
                p1 = c.V1;
                p2 = c.V0;
                c.A0 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 2, c.A0, p1, p2); }
                p1 = c.T0;
                c.V0 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                c.T0 = b.ReadU32(c.SP + 172u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
                if (c.T0 == 0u)
                {
                    p1 = c.V1;
                    p2 = c.V0;
                    c.V1 = p1 - p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p1, p2); }
                    p1 = c.A0;
                    p2 = c.V1;
                    // The algebra reduces to S7 + SP+112: A0 = (S6 + 15) + S7 and V1 = (S6 + 15) -
                    // SP+112, so their difference cancels the row start.
                    c.V0 = p1 - p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, p1, p2); }
                    p1 = c.V0;
                    // A2 = S7 + SP+112 - 16, or - 24 when the second argument is nonzero. With the
                    // flag set, this equals where the loop's spans end (row start + extent), so
                    // this span continues from there.
                    c.A2 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)(-16)), c.A2, p1); }
                }
                else
                {
                    p1 = c.V1;
                    p2 = c.V0;
                    c.V1 = p1 - p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p1, p2); }
                    p1 = c.A0;
                    p2 = c.V1;
                    c.V0 = p1 - p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, p1, p2); }
                    p1 = c.V0;
                    c.A2 = c.V0 - 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)(-24)), c.A2, p1); }
                }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.T0 = b.ReadU16(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 104u, c.T0); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                b.WriteU32(c.SP + 24u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
                b.WriteU32(c.SP + 28u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
                c.A3 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 8, c.A3); }
                c.RA = 2148382600u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hud_FBuildF4__FiiiiiUlcc(c, m);
            }
            p1 = c.S6;
            // S6 advances by 15 to the first data row; it is also kept sign-extended in SP+120 as
            // the row base.
            c.A0 = c.S6 + 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 22, unchecked((short)15), c.A0, p1); }
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 4, c.S6); }
            c.T0 = b.ReadU16(c.SP + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 80u, c.T0); }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            p1 = c.V1;
            c.V1 = c.V1 - 5004u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-5004)), c.V1, p1); }
            p1 = c.T0;
            c.A1 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 16, c.A1, p1); }
            p1 = c.A1;
            c.V0 = (uint)(((int)c.A1) >> 15);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, 15, c.V0, p1); }
            p1 = c.V0;
            p2 = c.V1;
            c.V0 = p1 + p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p1, p2); }
            c.V0 = (uint)((short)b.ReadU16(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
            // A row count of zero or below skips the row loop with S5 = 0, which the trailing-line
            // test below then uses.
            if ((int)c.V0 <= 0)
            {
                c.S5 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
            }
            else
            {
                c.S5 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
                p1 = c.SP;
                // S4's flag role ended with the heading; from here it points at the 40-byte-offset
                // frame buffer that sprintf fills and the text calls read.
                c.S4 = c.SP + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 29, unchecked((short)40), c.S4, p1); }
                p1 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, p1); }
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, p1); }
                b.WriteU32(c.SP + 120u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 120u, c.V0); }
                p1 = c.A1;
                c.S3 = (uint)(((int)c.A1) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 5, 16, c.S3, p1); }
                // Visits rows 0..count-1, with the count reread each iteration. S3 holds the slot
                // index and S2 = index*4, the offset into the word table at 2148794368 - 5000.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    p1 = c.S3;
                    c.S2 = c.S3 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 19, 2, c.S2, p1); }
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    p1 = c.V1;
                    c.V1 = c.V1 - 5000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-5000)), c.V1, p1); }
                    p1 = c.S2;
                    p2 = c.V1;
                    c.V1 = p1 + p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, p1, p2); }
                    p1 = c.S5;
                    c.V0 = c.S5 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, p1); }
                    p1 = c.V0;
                    c.S0 = (uint)(((int)c.V0) >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 2, 16, c.S0, p1); }
                    p1 = c.S0;
                    c.S1 = c.S0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 16, 1, c.S1, p1); }
                    c.V1 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                    p1 = c.S1;
                    c.V0 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)4), c.V0, p1); }
                    p1 = c.V0;
                    p2 = c.V1;
                    // A row is drawn only if 2*row + 4 is below the slot's word in that table.
                    // With a word of 10, rows 0, 1 and 2 pass (4, 6, 8) and row 3 fails (10).
                    c.V0 = (((int)p1 < (int)p2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, p1, p2); }
                    if (c.V0 == 0u)
                    {
                        // Rows that fail the test are skipped but still advance the counter, so
                        // later rows can be reached only if the count allows.
                        p1 = c.S5;
                        c.V1 = c.S5 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 21, unchecked((short)1), c.V1, p1); }
                    }
                    else
                    {
                        p1 = c.S5;
                        c.V1 = c.S5 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 21, unchecked((short)1), c.V1, p1); }
                        c.A0 = 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.RA = 2148382724u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextColor__Fi(c, m);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        c.A1 = 2148794368u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        p1 = c.A1;
                        c.A1 = c.A1 - 5012u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-5012)), c.A1, p1); }
                        p1 = c.S0;
                        // The buffer is formatted with row + 1, so rows show a count starting at
                        // 1, using the format string at 2148794368 - 5012.
                        c.A2 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, unchecked((short)1), c.A2, p1); }
                        c.RA = 2148382744u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sprintf(c, m);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        p1 = c.S1;
                        p2 = c.S0;
                        c.V0 = p1 + p2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, p1, p2); }
                        p1 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, p1); }
                        c.T0 = b.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 120u, c.T0); }
                        c.A1 = (uint)((short)b.ReadU16(c.SP + 32u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 32u, c.A1); }
                        p1 = c.T0;
                        p2 = c.V0;
                        // Row line = row base + 12*row, since (2*row + row)*4 = 12*row; row 2 with
                        // base 92 lands at 116. S1 keeps it for all columns of this row.
                        c.S1 = p1 + p2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 8, 2, c.S1, p1, p2); }
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                        c.RA = 2148382776u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                        // Only the wide layout formats and draws the second column; the FP layout
                        // has no SP+34 column.
                        if (c.FP != 0u)
                        {
                            c.A1 = 2148794368u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        }
                        else
                        {
                            c.A1 = 2148794368u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                            p1 = c.A1;
                            c.A1 = c.A1 - 5008u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-5008)), c.A1, p1); }
                            p1 = c.S2;
                            p2 = c.S3;
                            c.V0 = p1 + p2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 19, c.V0, p1, p2); }
                            p1 = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, p1); }
                            p1 = c.S0;
                            c.A2 = c.S0 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 16, 4, c.A2, p1); }
                            c.T0 = 2148663296u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                            p1 = c.T0;
                            c.T0 = c.T0 + 7856u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)7856), c.T0, p1); }
                            p1 = c.A2;
                            p2 = c.T0;
                            c.A2 = p1 + p2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 8, c.A2, p1, p2); }
                            p1 = c.V0;
                            p2 = c.A2;
                            // The sprintf argument is the record address itself: table base +
                            // 160*index + 16*row. Index 1, row 2 gives base + 192.
                            c.A2 = p1 + p2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 6, c.A2, p1, p2); }
                            c.RA = 2148382824u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            sprintf(c, m);
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                            c.A1 = (uint)((short)b.ReadU16(c.SP + 34u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 34u, c.A1); }
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                            c.RA = 2148382840u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Font_TextXY__FPcii(c, m);
                        }
                        p1 = c.S0;
                        c.S0 = c.S0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 4, c.S0, p1); }
                        p1 = c.S2;
                        p2 = c.S3;
                        c.V0 = p1 + p2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 19, c.V0, p1, p2); }
                        p1 = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, p1); }
                        p1 = c.S0;
                        p2 = c.V0;
                        // S0 recomputes the same record address, because sprintf may have changed
                        // the registers that held it.
                        c.S0 = p1 + p2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, p1, p2); }
                        c.T0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                        p1 = c.T0;
                        c.T0 = c.T0 + 7856u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)7856), c.T0, p1); }
                        p1 = c.S0;
                        p2 = c.T0;
                        c.S0 = p1 + p2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 8, c.S0, p1, p2); }
                        c.A0 = b.ReadU32(c.S0 + 8u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, unchecked(c.S0 + 8u), c.A0); }
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                        c.RA = 2148382880u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // func_800D9938 is given the record's word at offset 8 and the buffer; the
                        // buffer is then drawn at the SP+36 column.
                        func_800D9938(c, m);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        c.A1 = (uint)((short)b.ReadU16(c.SP + 36u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 36u, c.A1); }
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                        c.RA = 2148382896u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                        c.V0 = b.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.S0 + 12u), c.V0); }
                        // The last column shows word 73 when record offset 12 is 0 and word 61
                        // otherwise; the flag at SP+88 came from this same field of the last
                        // record.
                        if (c.V0 == 0u)
                        {
                            c.A0 = 73u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                        else
                        {
                            c.A0 = 73u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            c.A0 = 61u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                        c.RA = 2148382924u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        TextSys_Word__Fi(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        c.A1 = (uint)((short)b.ReadU16(c.SP + 38u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 38u, c.A1); }
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                        c.RA = 2148382940u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                        p1 = c.S5;
                        c.V1 = c.S5 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 21, unchecked((short)1), c.V1, p1); }
                    }
                    c.S5 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 3, c.S5); }
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    p1 = c.V0;
                    c.V0 = c.V0 - 5004u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-5004)), c.V0, p1); }
                    c.T0 = b.ReadU16(c.SP + 80u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 80u, c.T0); }
                    p1 = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, p1); }
                    p1 = c.T0;
                    c.A1 = c.T0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 16, c.A1, p1); }
                    p1 = c.A1;
                    c.A0 = (uint)(((int)c.A1) >> 15);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 5, 15, c.A0, p1); }
                    p1 = c.A0;
                    p2 = c.V0;
                    c.A0 = p1 + p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, p1, p2); }
                    c.V0 = (uint)((short)b.ReadU16(c.A0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
                    p1 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, p1); }
                    p1 = c.V1;
                    p2 = c.V0;
                    // Signed compare of the next row number against the count reread from the
                    // halfword table, so a count that changes during the calls is honoured.
                    c.V1 = (((int)p1 < (int)p2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, p1, p2); }
                    if (c.V1 == 0u) { break; }
                    p1 = c.A1;
                    c.S3 = (uint)(((int)c.A1) >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 5, 16, c.S3, p1); }
                }
                p1 = c.A1;
                c.S3 = (uint)(((int)c.A1) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 5, 16, c.S3, p1); }
            }
            c.T0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 88u, c.T0); }
            // With the flag set, a closing line may be drawn under the rows. It uses the same
            // 2*row + 4 test, with row being the final counter: the count, or 0 when no rows were
            // looped.
            if (c.T0 != 0u)
            {
                c.T0 = b.ReadU16(c.SP + 80u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 80u, c.T0); }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                p1 = c.V0;
                c.V0 = c.V0 - 5000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-5000)), c.V0, p1); }
                p1 = c.T0;
                c.V1 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, 16, c.V1, p1); }
                p1 = c.V1;
                c.V1 = (uint)(((int)c.V1) >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 14, c.V1, p1); }
                p1 = c.V1;
                p2 = c.V0;
                c.V1 = p1 + p2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p1, p2); }
                p1 = c.S5;
                c.V0 = c.S5 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, p1); }
                p1 = c.V0;
                c.S2 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, 16, c.S2, p1); }
                p1 = c.S2;
                c.S1 = c.S2 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 18, 1, c.S1, p1); }
                c.V1 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                p1 = c.S1;
                c.V0 = c.S1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)4), c.V0, p1); }
                p1 = c.V0;
                p2 = c.V1;
                c.V0 = (((int)p1 < (int)p2) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, p1, p2); }
                if (c.V0 != 0u)
                {
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2148383076u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextColor__Fi(c, m);
                    p1 = c.SP;
                    c.S0 = c.SP + 40u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, unchecked((short)40), c.S0, p1); }
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    c.A0 = b.ReadU32(c.A0 - 5096u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, unchecked(c.A0 - 5096u), c.A0); }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    c.RA = 2148383096u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The buffer is filled by func_800D9938 from the word at 2148794368 - 5096,
                    // then drawn after word 77.
                    func_800D9938(c, m);
                    c.A0 = 77u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2148383104u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    TextSys_Word__Fi(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    p1 = c.S6;
                    c.A2 = c.S6 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 22, 16, c.A2, p1); }
                    p1 = c.A2;
                    c.A2 = (uint)(((int)c.A2) >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, p1); }
                    p1 = c.S1;
                    p2 = c.S2;
                    c.V0 = p1 + p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 18, c.V0, p1, p2); }
                    p1 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, p1); }
                    p1 = c.A2;
                    p2 = c.V0;
                    // The closing line is at row base + 12*S5 + 2, i.e. 2 below where the next row
                    // would start; word 77 goes at SP+32 and the buffer shares this line.
                    c.A2 = p1 + p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, p1, p2); }
                    c.A1 = (uint)((short)b.ReadU16(c.SP + 32u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 32u, c.A1); }
                    p1 = c.A2;
                    c.A2 = c.A2 + 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)2), c.A2, p1); }
                    c.RA = 2148383140u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextXY__FPcii(c, m);
                    // The buffer goes to the SP+36 column in the wide layout and to SP+38 in the
                    // FP layout.
                    if (c.FP == 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.A1 = (uint)((short)b.ReadU16(c.SP + 36u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 36u, c.A1); }
                        p1 = c.S6;
                        c.A2 = c.S6 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 22, 16, c.A2, p1); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.A1 = (uint)((short)b.ReadU16(c.SP + 38u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.SP + 38u, c.A1); }
                        p1 = c.S6;
                        c.A2 = c.S6 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 22, 16, c.A2, p1); }
                    }
                    p1 = c.A2;
                    c.A2 = (uint)(((int)c.A2) >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, p1); }
                    p1 = c.S5;
                    c.V1 = c.S5 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 21, 16, c.V1, p1); }
                    p1 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, p1); }
                    p1 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, p1); }
                    p1 = c.V0;
                    p2 = c.V1;
                    c.V0 = p1 + p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p1, p2); }
                    p1 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, p1); }
                    p1 = c.A2;
                    p2 = c.V0;
                    c.A2 = p1 + p2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, p1, p2); }
                    p1 = c.A2;
                    c.A2 = c.A2 + 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)2), c.A2, p1); }
                    c.RA = 2148383204u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextXY__FPcii(c, m);
                }
            }
            c.T0 = b.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 172u, c.T0); }
            // OptionsBarThing__Fiiii runs only when the second argument is nonzero. It is given
            // the left edge, the SP+112 value, width + 6 and the height S7, in the same order the
            // box call below uses.
            if (c.T0 == 0u)
            {
                p1 = c.S7;
                c.A3 = c.S7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 23, 16, c.A3, p1); }
            }
            else
            {
                p1 = c.S7;
                c.A3 = c.S7 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 23, 16, c.A3, p1); }
                c.T0 = b.ReadU16(c.SP + 96u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 96u, c.T0); }
                p1 = c.A3;
                c.A3 = (uint)(((int)c.A3) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, p1); }
                p1 = c.T0;
                c.A0 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 8, 16, c.A0, p1); }
                c.T0 = b.ReadU16(c.SP + 112u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 112u, c.T0); }
                p1 = c.A0;
                c.A0 = (uint)(((int)c.A0) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, p1); }
                p1 = c.T0;
                c.A1 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 16, c.A1, p1); }
                c.T0 = b.ReadU16(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 104u, c.T0); }
                p1 = c.A1;
                c.A1 = (uint)(((int)c.A1) >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, p1); }
                c.A2 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 8, c.A2); }
                c.RA = 2148383260u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                OptionsBarThing__Fiiii(c, m);
            }
            p1 = c.S7;
            c.A3 = c.S7 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 23, 16, c.A3, p1); }
            c.T0 = b.ReadU16(c.SP + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 96u, c.T0); }
            p1 = c.A3;
            c.A3 = (uint)(((int)c.A3) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, p1); }
            p1 = c.T0;
            c.A0 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 8, 16, c.A0, p1); }
            c.T0 = b.ReadU16(c.SP + 112u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 112u, c.T0); }
            p1 = c.A0;
            c.A0 = (uint)(((int)c.A0) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, p1); }
            p1 = c.T0;
            c.A1 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 16, c.A1, p1); }
            c.T0 = b.ReadU16(c.SP + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 104u, c.T0); }
            p1 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, p1); }
            c.A2 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 8, c.A2); }
            c.RA = 2148383304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Hud_RenderPauseBox__Fiiii is reached on every path with left edge, top, width + 6
            // and height, e.g. 45, 79, 237, 82 for the wide layout.
            Hud_RenderPauseBox__Fiiii(c, m);
            // Restores RA, FP and S7..S0 from the slots written at entry, undoing the flag and
            // counter uses of FP, S4 and S5 before returning.
            c.RA = b.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 164u, c.RA); }
            c.FP = b.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 160u, c.FP); }
            c.S7 = b.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 156u, c.S7); }
            c.S6 = b.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 152u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 148u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 144u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 140u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 136u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 132u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 128u, c.S0); }
            p1 = c.SP;
            // Releasing exactly the 168 bytes taken at entry leaves SP as the caller had it, with
            // SP+172 once more in the caller's frame.
            c.SP = c.SP + 168u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)168), c.SP, p1); }
        }
    }
}
