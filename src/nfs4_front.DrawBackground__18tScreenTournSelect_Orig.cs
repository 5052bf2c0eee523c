/*
 * Draws one pass of the tournament-select screen background for the screen object passed in A0. It
 * runs as MIPS-style code over the CpuContext register file and PSMemory. First it derives a
 * record pointer (S7) from global selection bytes and makes three fade values with CalcFadeVal. It
 * uses them to draw three header rows and three DrawMoney rows, then updates and draws the video
 * wall. Next it fills eight 48-byte records starting at S4+0x6C and either starts video playback
 * or updates its frame position, stepping a counter at S4+0x68 when that update reports success.
 * Last it draws TV lines, two text blocks whose wrapped y position is cached at S4+0x2C0 and keyed
 * by the text id at S4+0x2C4, and the eight TVs.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Arguments arrive as in MIPS o32: A0 holds the screen object, which is copied into S4 and
        /// used as the base for every field access below. Arguments past the fourth are written to
        /// SP+0x10, SP+0x14 and SP+0x18 before a call. Callee-saved registers come back unchanged,
        /// while A, V and T registers may be clobbered by any call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawBackground__18tScreenTournSelect_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
            // this method only works with that memory implementation.
            PSMemory b = (PSMemory)m;
            // op keeps a register's value from before it is overwritten, and acc/add keep the two
            // operands of an addition, so the tracker can be told both the inputs and the result.
            // shift holds a variable shift count. refresh decides whether the cached wrapped-text
            // height must be recomputed.
            uint op;
            uint acc;
            uint add;
            uint shift;
            bool refresh;
            // Opens a 0xF0-byte frame, with this layout: 0x10–0x18 hold outgoing stack arguments,
            // 0x60–0x67 a four-halfword rectangle, and 0x68 a sprintf buffer. 0xB8, 0xC0 and 0xC4
            // are spill slots, and 0xC8–0xEC hold the saved registers. The epilogue at the end
            // must release exactly the same amount.
            op = c.SP;
            c.SP = c.SP - 0xF0u;
            // Each "if (Pgxp.CpuTracking)" line mirrors the operation just done into the PGXP
            // tracker, passing the register numbers, the new value and the old operand(s).
            // Invalidate marks a register or byte as untracked after a byte load or store.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0xF0), c.SP, op);
            // V1 becomes 0x80110000 + 0x58B8 = 0x801158B8, a global block whose bytes at +0x120,
            // +0x121 and +0x122 are read below.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            op = c.V0;
            c.V1 = c.V0 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0x58B8), c.V1, op);
            // RA, FP and S7..S0 are all saved here, before any of them is overwritten, because the
            // method uses every callee-saved register and its callers expect them unchanged.
            b.WriteU32(c.SP + 0xECu, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0xECu, c.RA);
            b.WriteU32(c.SP + 0xE8u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0xE8u, c.FP);
            b.WriteU32(c.SP + 0xE4u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0xE4u, c.S7);
            b.WriteU32(c.SP + 0xE0u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0xE0u, c.S6);
            b.WriteU32(c.SP + 0xDCu, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0xDCu, c.S5);
            b.WriteU32(c.SP + 0xD8u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0xD8u, c.S4);
            b.WriteU32(c.SP + 0xD4u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0xD4u, c.S3);
            b.WriteU32(c.SP + 0xD0u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0xD0u, c.S2);
            b.WriteU32(c.SP + 0xCCu, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0xCCu, c.S1);
            b.WriteU32(c.SP + 0xC8u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xC8u, c.S0);
            // The byte at 0x801159DA picks where A3 comes from: zero reads the byte at +0x120,
            // nonzero reads +0x121. Both branches also move A0 into S4.
            c.V0 = b.ReadU8(c.V1 + 0x122u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.S4 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
                c.A3 = b.ReadU8(c.V1 + 0x120u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            }
            else
            {
                c.S4 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
                c.A3 = b.ReadU8(c.V1 + 0x121u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            }
            // A0 = 0xBEBE is the first argument for the CalcFadeVal call below. S2 is zeroed here
            // as the row counter for the first loop; it survives the calls in between because S
            // registers are callee-saved.
            c.A0 = 0xBEBEu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, unchecked((ushort)0xBEBE), c.A0, 0u);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // S0 = 0x80115D90, a second global block. Its word at +0x18 is a table base loaded
            // into A2, and its word at +0x14 later supplies the value for the first DrawMoney row.
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            op = c.S0;
            c.S0 = c.S0 + 0x5D90u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x5D90), c.S0, op);
            // The same selection byte is read again and scaled by 12 (x*2 + x = 3x, then <<2). For
            // example, a byte of 1 gives offset 12 into the table at A2.
            c.V1 = b.ReadU8(c.V1 + 0x122u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A2 = b.ReadU32(c.S0 + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0x18u, c.A2);
            op = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, op);
            acc = c.V0;
            add = c.V1;
            c.V0 = acc + add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc, add);
            op = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op);
            acc = c.A2;
            add = c.V0;
            c.V0 = acc + add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, acc, add);
            // Reads the byte at offset 2 of that 12-byte entry, to be added to the A3 byte chosen
            // above.
            c.V1 = b.ReadU8(c.V0 + 0x2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The fade value is a signed halfword at S4+0x5C. It is reloaded before each call that
            // needs it because A registers do not survive calls.
            c.A1 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 0x5Cu, c.A1);
            // The sum is scaled by 84 (x*4 + x = 5x, <<2 = 20x, +x = 21x, <<2 = 84x), then 0x24 is
            // added and the result is based on A2. For example, A3 = 1 plus byte 2 gives 3*84 + 36
            // = 288, so S7 = A2 + 0x120.
            acc = c.A3;
            add = c.V1;
            c.V1 = acc + add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 3, c.V1, acc, add);
            op = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, op);
            acc = c.V0;
            add = c.V1;
            c.V0 = acc + add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc, add);
            op = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op);
            acc = c.V0;
            add = c.V1;
            c.V0 = acc + add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc, add);
            op = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op);
            op = c.V0;
            c.V0 = c.V0 + 0x24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x24), c.V0, op);
            acc = c.A2;
            add = c.V0;
            c.S7 = acc + add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(23, 6, 2, c.S7, acc, add);
            // Before each call RA is loaded with a fixed return address, as a MIPS jal would leave
            // it, so the register state seen by callees and the tracker stays consistent.
            c.RA = 0x800402D4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // All three CalcFadeVal calls take the fade halfword in A1 with a different A0 seed:
            // 0xBEBE, 0x232323 and 0x505050. Their V0 results are parked in S6, S5 and FP, because
            // the next call overwrites V0 while S registers and FP survive.
            CalcFadeVal__Fii(c, m);
            c.A0 = 0x230000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            op = c.A0;
            c.A0 = c.A0 | 0x2323u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)0x2323), c.A0, op);
            c.A1 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 0x5Cu, c.A1);
            c.S6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            c.RA = 0x800402E8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            c.A0 = 0x500000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            op = c.A0;
            c.A0 = c.A0 | 0x5050u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)0x5050), c.A0, op);
            c.A1 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 0x5Cu, c.A1);
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            c.RA = 0x800402FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            // First header row: FETextRender_MenuTextFade(fade, 0x7C, 1, 4). The argument order is
            // A0 fade, A1 0x7C, A2 1, A3 4.
            c.A1 = 0x7Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 0x5Cu, c.A0);
            // S1 picks up the word at 0x80115D90+0x14 before the calls so it survives until the
            // DrawMoney call, where it becomes A3.
            c.S1 = b.ReadU32(c.S0 + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 0x14u, c.S1);
            c.FP = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
            c.RA = 0x80040318u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType(c, m);
            c.A0 = 0x7Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80040320u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800B9F58(0x7C) plus 0x8C becomes DrawMoney's first argument.
            // func_800B9F78(0x7C) plus 9 becomes its second. S0 holds the first across the second
            // call.
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 0x7Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            op = c.V0;
            c.S0 = c.V0 + 0x8Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0x8C), c.S0, op);
            c.RA = 0x8004032Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            op = c.V0;
            c.A1 = c.V0 + 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0x9), c.A1, op);
            // DrawMoney(x from S0, y, 6, value from S1) takes the first and second fade results as
            // its fifth and sixth arguments, in stack slots 0x10 and 0x14.
            c.A2 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            b.WriteU32(c.SP + 0x10u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x10u, c.S6);
            b.WriteU32(c.SP + 0x14u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x14u, c.S5);
            c.RA = 0x80040348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawMoney__Fiiilii(c, m);
            // Second row, id 0x9A: same pattern as the 0x7C row, but MenuTextFade gets A3 = 0xE
            // and the DrawMoney value is the word at S7+0x30.
            c.A1 = 0x9Au;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 0x5Cu, c.A0);
            c.A3 = 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x8004035Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType(c, m);
            c.A0 = 0x9Au;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80040364u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 0x9Au;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            op = c.V0;
            c.S0 = c.V0 + 0x8Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0x8C), c.S0, op);
            c.RA = 0x80040370u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            op = c.V0;
            c.A1 = c.V0 + 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0x9), c.A1, op);
            b.WriteU32(c.SP + 0x10u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x10u, c.S6);
            b.WriteU32(c.SP + 0x14u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x14u, c.S5);
            // The value is read from the S7 record just before the call; it is loaded into A3,
            // which is not preserved across the earlier calls.
            c.A3 = b.ReadU32(c.S7 + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 0x30u, c.A3);
            c.A2 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8004038Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawMoney__Fiiilii(c, m);
            // Third row, id 0x9B: only the text is drawn here. func_800B9F78(0x9B) + 9 seeds S3,
            // the y position of the first row drawn by the loop below.
            c.A1 = 0x9Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 0x5Cu, c.A0);
            c.A3 = 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x800403A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType(c, m);
            c.A0 = 0x9Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x800403A8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            op = c.V0;
            c.S3 = c.V0 + 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)0x9), c.S3, op);
            // Runs three times, with S2 = 0, 1, 2. Each pass draws word 0x2D5+i at x
            // func_800B9F58(0x9B), y S3, in colour FP, then a DrawMoney value on the same row. For
            // i = 2 the word is 0x2D7 and the row sits 18 below the first.
            do
            {
                // Interrupts are polled once at the top of every loop pass in this method.
                Interrupts.Poll(c, m);
                op = c.S2;
                // The <<16 then arithmetic >>16 pairs sign-extend the low halfword, treating
                // counters and coordinates as shorts. For the small values used here, such as
                // 0..2, the value is unchanged.
                c.S1 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 18, 16, c.S1, op);
                op = c.S1;
                c.S1 = (uint)((int)c.S1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, op);
                op = c.S1;
                c.A0 = c.S1 + 0x2D5u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)0x2D5), c.A0, op);
                c.RA = 0x800403BCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = 0x9Bu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800403C8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                op = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
                op = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, op);
                // The sign-extended y is kept in S0 so that the DrawMoney call after the text call
                // uses the same row as the label.
                op = c.S3;
                c.S0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 16, c.S0, op);
                op = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, op);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A3 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                // The fifth and sixth arguments of FETextRender_FullTextRGB are both zero.
                b.WriteU32(c.SP + 0x10u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
                b.WriteU32(c.SP + 0x14u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0u);
                c.RA = 0x800403F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // FETextRender_FullTextRGB(text, x, y, colour FP, 0, 0), where the text pointer
                // comes from TextSys_Word through S0.
                FETextRender_FullTextRGB__FPcssics(c, m);
                c.A0 = 0x9Au;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x800403F8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                op = c.V0;
                c.A0 = c.V0 + 0x8Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)0x8C), c.A0, op);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // S1 = S7 + 4*i, so the value read at +0x18 is the i-th word of a three-word run:
                // i = 0, 1, 2 reads S7+0x18, +0x1C, +0x20.
                op = c.S1;
                c.S1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 2, c.S1, op);
                acc = c.S7;
                add = c.S1;
                c.S1 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 23, 17, c.S1, acc, add);
                b.WriteU32(c.SP + 0x10u, c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x10u, c.S6);
                b.WriteU32(c.SP + 0x14u, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x14u, c.S5);
                c.A3 = b.ReadU32(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 0x18u, c.A3);
                // S3 steps by 9 only after A1 has already taken this row's y from S0. The current
                // DrawMoney call still uses the old row, and the next label lands 9 lower.
                op = c.S3;
                c.S3 = c.S3 + 0x9u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x9), c.S3, op);
                c.RA = 0x80040420u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawMoney__Fiiilii(c, m);
                op = c.S2;
                c.V0 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)1), c.V0, op);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                op = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                op = c.V0;
                // The loop continues while the incremented counter, as a signed short, is below 3.
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)3), c.V0, op);
            } while (c.V0 != 0);
            // UpdateVideoWall is given the screen object and the S7 record pointer computed at the
            // start.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            c.RA = 0x80040448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            UpdateVideoWall__18tScreenTournSelectP12tTourneyInfo(c, m);
            // IsShapeFileLoaded(S4, S4+0x28) is called. The branch after it tests the word at
            // S4+0x2C, not the call's V0.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            op = c.S4;
            c.A1 = c.S4 + 0x28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, unchecked((short)0x28), c.A1, op);
            c.RA = 0x80040454u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
            c.V0 = b.ReadU32(c.S4 + 0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x2Cu, c.V0);
            if (c.V0 != 0)
            {
                // The signed halfword at S4+0x2B8 gates the upload: a negative value skips it.
                // Otherwise UploadSwapShapes(S4, 0x20) runs, the halfword is set to 1, and the
                // word at 0x80140000 - 0x1074 = 0x8013EF8C is copied into S4+0x2B4.
                c.V0 = (uint)(short)b.ReadU16(c.S4 + 0x2B8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x2B8u, c.V0);
                if ((int)c.V0 < 0)
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                }
                else
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = 0x20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x8004047Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    UploadSwapShapes__7tScreeni(c, m);
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = b.ReadU32(c.V0 - 0x1074u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x1074u, c.V1);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The halfword store at 0x2B8 uses V0 = 1 after V1 has already taken the
                    // global word, so both stores complete before the video wall is drawn.
                    b.WriteU16(c.S4 + 0x2B8u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 0x2B8u, c.V0);
                    b.WriteU32(c.S4 + 0x2B4u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S4 + 0x2B4u, c.V1);
                }
            }
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.RA = 0x80040498u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The video wall is drawn after any shape upload above, so it sees the updated swap
            // state.
            DrawVideoWall__18tScreenTournSelect(c, m);
            // Bit 0 of the counter at S4+0x68 picks T0: set gives 0, clear gives 0x50. A
            // successful VIDEO_updateframexy below increments this counter, flipping the bit, so
            // later passes alternate between the two values.
            c.V0 = b.ReadU32(c.S4 + 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x68u, c.V0);
            op = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, op);
            if (c.V0 != 0)
            {
                c.T0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            }
            else
            {
                c.T0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                c.T0 = 0x50u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            }
            // 0x2C1E1E is spilled to SP+0xB8 because T2 is reused for 0x200 in the inner loop and
            // T registers do not survive GetTPage. It is reloaded before each store to +0x7C.
            c.T2 = 0x2C0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            op = c.T2;
            c.T2 = c.T2 | 0x1E1Eu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, unchecked((ushort)0x1E1E), c.T2, op);
            b.WriteU32(c.SP + 0xB8u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0xB8u, c.T2);
            // S2 counts two outer rows. T1 = 0x80 is the value later written to two halfwords of
            // every record.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.T1 = 0x80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // Per row, precomputes FP = 48*row + 0x29, S3 = 4*row (the first record index of the
            // row) and S7 = 40*row. For row 1 these are 89, 4 and 40.
            do
            {
                Interrupts.Poll(c, m);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                op = c.S2;
                c.V1 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 16, c.V1, op);
                op = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, op);
                op = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, op);
                acc = c.V0;
                add = c.V1;
                c.V0 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc, add);
                op = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, op);
                op = c.V0;
                c.FP = c.V0 + 0x29u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, unchecked((short)0x29), c.FP, op);
                op = c.V1;
                c.S3 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 3, 2, c.S3, op);
                acc = c.S3;
                add = c.V1;
                c.V1 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, acc, add);
                op = c.V1;
                c.S7 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 3, 3, c.S7, op);
                // A0 = 2 is both the count for the variable shifts and GetTPage's first argument.
                // It is reset after the inner loop because the call may change it.
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The inner loop runs four columns, S1 = 0..3. Record index = col + 4*row, so the
                // two rows fill indices 0..7. S0 = S4 + 48*index, and fields are addressed from
                // +0x6C. For example, row 1 col 2 gives index 6 and S0 = S4+0x120.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    // A2 = 0x200 and A3 = T0 are built via S6 and S5, which keep them shifted left
                    // by 16. After the loop those two registers no longer hold the fade values;
                    // the video branch shifts them back down.
                    c.T2 = 0x200u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                    op = c.T2;
                    c.S6 = c.T2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 10, 16, c.S6, op);
                    op = c.S6;
                    c.A2 = (uint)((int)c.S6 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 22, 16, c.A2, op);
                    op = c.T0;
                    c.S5 = c.T0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 8, 16, c.S5, op);
                    op = c.S5;
                    c.A3 = (uint)((int)c.S5 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 21, 16, c.A3, op);
                    acc = c.S1;
                    add = c.S3;
                    c.V0 = acc + add;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 19, c.V0, acc, add);
                    op = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
                    op = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                    op = c.V0;
                    // index*3 << 4 = 48*index gives the record spacing. Index 7 gives 336, so the
                    // last record starts at S4+0x6C+0x150.
                    c.S0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, op);
                    acc = c.S0;
                    add = c.V0;
                    c.S0 = acc + add;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, acc, add);
                    op = c.S0;
                    c.S0 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, op);
                    acc = c.S4;
                    add = c.S0;
                    c.S0 = acc + add;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 16, c.S0, acc, add);
                    op = c.S1;
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, op);
                    op = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                    // x for the column is (col<<2 + col)<<4 + 0xA5 = 80*col + 165. Column 3 gives
                    // 405, stored as the halfword at +0x80.
                    shift = c.A0;
                    op = c.V0;
                    c.V1 = op << ((int)shift & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, (int)shift & 31, c.V1, op);
                    acc = c.V1;
                    add = c.V0;
                    c.V1 = acc + add;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, acc, add);
                    op = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, op);
                    op = c.V0;
                    c.V0 = c.V0 + 0xA5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xA5), c.V0, op);
                    b.WriteU16(c.S0 + 0x80u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x80u, c.V0);
                    c.V0 = 0x50u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.S0 + 0x84u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x84u, c.V0);
                    c.V0 = 0x30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The 5*col in V1 is shifted by A0 again, giving 20*col, stored as the byte at
                    // +0x88. The byte at +0x89 is 40*row from S7. Both keep only their low 8 bits.
                    shift = c.A0;
                    op = c.V1;
                    c.V1 = op << ((int)shift & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)shift & 31, c.V1, op);
                    // Fixed per-record fields: +0x84 = 0x50, +0x86 = 0x30, +0x8A = 0x14, +0x8B =
                    // 0x28. +0x82 gets the row value FP.
                    b.WriteU16(c.S0 + 0x86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x86u, c.V0);
                    c.V0 = 0x14u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU8(c.S0 + 0x8Au, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8Au, c.V0);
                    c.V0 = 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.S0 + 0x82u, (ushort)c.FP);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.S0 + 0x82u, c.FP);
                    b.WriteU8(c.S0 + 0x88u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x88u, c.V1);
                    b.WriteU8(c.S0 + 0x89u, (byte)c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x89u, c.S7);
                    b.WriteU8(c.S0 + 0x8Bu, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8Bu, c.V0);
                    // T0 and T1 are spilled to SP+0xC0 and SP+0xC4 around GetTPage because
                    // temporaries do not survive calls under o32. They are reloaded afterwards,
                    // before being used again.
                    b.WriteU32(c.SP + 0xC0u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0xC0u, c.T0);
                    b.WriteU32(c.SP + 0xC4u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0xC4u, c.T1);
                    c.RA = 0x8004057Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // GetTPage(2, 0, 0x200, T0); its halfword result is stored at +0x90 of the
                    // record.
                    nfs4_nfs4.GetTPage_nfs4(c, m);
                    op = c.S1;
                    // The column counter is incremented into V1 and sign-extended for the below-4
                    // test. The remaining stores are interleaved with that test.
                    c.V1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, unchecked((short)1), c.V1, op);
                    c.S1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                    b.WriteU16(c.S0 + 0x90u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x90u, c.V0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // +0x6C = 1, +0x8E = 0 and +0x74 = 0x22. +0x7C gets the spilled 0x2C1E1E, and
                    // +0x72 and +0x70 both get T1 (0x80).
                    b.WriteU32(c.S0 + 0x6Cu, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x6Cu, c.V0);
                    c.V0 = 0x22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    op = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, op);
                    b.WriteU16(c.S0 + 0x8Eu, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x8Eu, 0u);
                    b.WriteU16(c.S0 + 0x74u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x74u, c.V0);
                    c.T2 = b.ReadU32(c.SP + 0xB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB8u, c.T2);
                    op = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, op);
                    b.WriteU32(c.S0 + 0x7Cu, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 0x7Cu, c.T2);
                    c.T1 = b.ReadU32(c.SP + 0xC4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0xC4u, c.T1);
                    op = c.V1;
                    c.V1 = (uint)((int)c.V1 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, unchecked((short)4), c.V1, op);
                    b.WriteU16(c.S0 + 0x72u, (ushort)c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.S0 + 0x72u, c.T1);
                    b.WriteU16(c.S0 + 0x70u, (ushort)c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.S0 + 0x70u, c.T1);
                    c.T0 = b.ReadU32(c.SP + 0xC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0xC0u, c.T0);
                    // The loop leaves after the fourth column (S1 reaches 4).
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                // The outer counter advances; two rows are filled before leaving.
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                op = c.S2;
                c.V0 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)1), c.V0, op);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                op = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, op);
            } while (c.V0 != 0);
            // VIDEO_state is queried with the handle word at S4+0x64. Its V0 picks between
            // starting playback and updating the frame position.
            c.A0 = b.ReadU32(c.S4 + 0x64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 0x64u, c.A0);
            c.RA = 0x800405F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_state__Fi(c, m);
            // On zero it clears the halfword at S4+0x2AE, then calls sprintf into the stack buffer
            // at SP+0x68 with the format at 0x80011D4C and the word at 0x801177C4. It then passes
            // that buffer to VIDEO_spoolfile and starts playback. S0 keeps the buffer pointer
            // across sprintf.
            if (c.V0 == 0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                op = c.SP;
                c.S0 = c.SP + 0x68u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x68), c.S0, op);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0x80010000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                b.WriteU16(c.S4 + 0x2AEu, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S4 + 0x2AEu, 0u);
                c.A2 = b.ReadU32(c.V0 + 0x77C4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x77C4u, c.A2);
                op = c.A1;
                c.A1 = c.A1 + 0x1D4Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x1D4C), c.A1, op);
                c.RA = 0x80040640u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                c.A0 = b.ReadU32(c.S4 + 0x64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 0x64u, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8004064Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VIDEO_spoolfile__FiPc(c, m);
                c.A0 = b.ReadU32(c.S4 + 0x64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 0x64u, c.A0);
                // S2 is zeroed before the call so it arrives at the TV-lines loop as counter 0; S
                // registers survive VIDEO_startplayback.
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                c.RA = 0x80040658u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VIDEO_startplayback__Fi(c, m);
            }
            else
            {
                // Otherwise VIDEO_updateframexy(handle, S6>>16, S5>>16), which is (handle, 0x200,
                // T0). The logical shift yields the same value as sign extension here because
                // 0x200, 0 and 0x50 are all non-negative.
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = b.ReadU32(c.S4 + 0x64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 0x64u, c.A0);
                op = c.S6;
                c.A1 = c.S6 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 22, 16, c.A1, op);
                op = c.S5;
                c.A2 = c.S5 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 21, 16, c.A2, op);
                c.RA = 0x80040608u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VIDEO_updateframexy__Fiii(c, m);
                // A nonzero result increments the counter at S4+0x68, which flips bit 0 and so
                // switches T0 for the next pass. On zero the counter stays as it is.
                if (c.V0 == 0)
                {
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                else
                {
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.V0 = b.ReadU32(c.S4 + 0x68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x68u, c.V0);
                    op = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, op);
                    b.WriteU32(c.S4 + 0x68u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x68u, c.V0);
                }
            }
            // DrawTVLines runs for the eight records 0..7 at S4+0x6C+48*i; i = 7 gives S4+0x1BC.
            // V0 is pre-shifted before entry and at the bottom so the sra at the top recovers the
            // counter.
            op = c.S2;
            c.V0 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, op);
            while (true)
            {
                Interrupts.Poll(c, m);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                op = c.V0;
                c.A0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, op);
                acc = c.A0;
                add = c.V0;
                c.A0 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, acc, add);
                op = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, op);
                op = c.A0;
                c.A0 = c.A0 + 0x6Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x6C), c.A0, op);
                acc = c.S4;
                add = c.A0;
                c.A0 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 4, c.A0, acc, add);
                c.RA = 0x80040678u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawTVLines__FR9tTVConfig(c, m);
                op = c.S2;
                c.V0 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)1), c.V0, op);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                op = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)8), c.V0, op);
                // The loop leaves when the incremented counter reaches 8.
                if (c.V0 == 0)
                {
                    break;
                }
                op = c.S2;
                c.V0 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, op);
            }
            op = c.S2;
            c.V0 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, op);
            // Builds the rectangle at SP+0x60: x 0x145 (325), y 0x2B (43), width 0x13A (314), and
            // height 0xA (10), written at +0x66 in either branch.
            c.V0 = 0x145u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.SP + 0x60u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x60u, c.V0);
            c.V0 = 0x2Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.SP + 0x62u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x62u, c.V0);
            c.V0 = 0x13Au;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.SP + 0x64u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x64u, c.V0);
            // The byte at 0x801159DA picks an offset from the pointer word at 0x80051EE0: zero
            // adds 0x6A8, nonzero adds 0x78C. A1 = -1 in both cases. The result goes to TextValue.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU8(c.V0 + 0x59DAu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0xAu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == 0)
            {
                b.WriteU16(c.SP + 0x66u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x66u, c.V0);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = b.ReadU32(c.V0 + 0x1EE0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x1EE0u, c.A0);
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                op = c.A0;
                c.A0 = c.A0 + 0x6A8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x6A8), c.A0, op);
            }
            else
            {
                b.WriteU16(c.SP + 0x66u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x66u, c.V0);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = b.ReadU32(c.V0 + 0x1EE0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x1EE0u, c.A0);
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                op = c.A0;
                c.A0 = c.A0 + 0x78Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x78C), c.A0, op);
            }
            c.RA = 0x800406ECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextValue__23tListIteratorTournament7tPlayer(c, m);
            // TextValue's result is sign-extended into A1 for FETextRender_WordWrapFade(fade,
            // value, rect, 2) with 0xD as the fifth argument.
            op = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
            op = c.V0;
            c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, op);
            op = c.SP;
            c.A2 = c.SP + 0x60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x60), c.A2, op);
            c.A3 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 0x5Cu, c.A0);
            c.V0 = 0xDu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 0x10u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
            c.RA = 0x8004070Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_WordWrapFade__FisR4RECT14tMenuTextState13tMenuTextType(c, m);
            // The second block reuses the rectangle with x = 0xAA (170) and width reduced by 10:
            // 314 - 10 = 304. The width is read zero-extended, but only its low halfword is stored
            // back, which gives the same result.
            c.V0 = 0xAAu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            b.WriteU16(c.SP + 0x60u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x60u, c.V0);
            c.V0 = b.ReadU16(c.SP + 0x64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x64u, c.V0);
            // The selection byte is read again because V1 and A0 did not survive the previous
            // call. The same 0x6A8/0x78C choice feeds a second TextValue call.
            c.V1 = b.ReadU8(c.V1 + 0x59DAu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            op = c.V0;
            c.V0 = c.V0 - 0xAu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0xA), c.V0, op);
            if (c.V1 == 0)
            {
                b.WriteU16(c.SP + 0x64u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x64u, c.V0);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = b.ReadU32(c.V0 + 0x1EE0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x1EE0u, c.A0);
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                op = c.A0;
                c.A0 = c.A0 + 0x6A8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x6A8), c.A0, op);
            }
            else
            {
                b.WriteU16(c.SP + 0x64u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x64u, c.V0);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = b.ReadU32(c.V0 + 0x1EE0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x1EE0u, c.A0);
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                op = c.A0;
                c.A0 = c.A0 + 0x78Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x78C), c.A0, op);
            }
            c.RA = 0x80040758u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The text id is TextValue + 0x26, kept in S2 and sign-extended into A0. A result of 3
            // gives id 0x29.
            TextValue__23tListIteratorTournament7tPlayer(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            op = c.S2;
            c.V0 = c.S2 + 0x26u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)0x26), c.V0, op);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            op = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
            c.V1 = b.ReadU32(c.S4 + 0x2C4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 0x2C4u, c.V1);
            op = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, op);
            // Recomputes only if the id differs from the word at S4+0x2C4, or if the cached y at
            // S4+0x2C0 is -1. Otherwise the cached y is reused and neither TextSys_Word nor
            // FETextRender_WordWrapHeight runs for the cache.
            refresh = true;
            if (c.A0 != c.V1)
            {
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S4 + 0x2C0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 0x2C0u, c.V1);
                refresh = c.V1 == c.V0;
            }
            if (refresh)
            {
                // On refresh the new id is stored first, then its text is wrapped to the 304
                // width. The cached y is 0x75 minus the height, so y + height = 117. A height of
                // 30 gives y = 87.
                b.WriteU32(c.S4 + 0x2C4u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S4 + 0x2C4u, c.A0);
                c.RA = 0x80040790u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // The width argument is the reduced halfword at SP+0x64, read back sign-extended.
                c.A0 = (uint)(short)b.ReadU16(c.SP + 0x64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x64u, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 0x8004079Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapHeight__FsPc(c, m);
                c.V1 = 0x75u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                acc = c.V1;
                add = c.V0;
                c.V1 = acc - add;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, acc, add);
                b.WriteU32(c.S4 + 0x2C0u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S4 + 0x2C0u, c.V1);
            }
            // A0 gets the sign-extended id before S2 is cleared for the last loop. S1 = id - 0x368
            // holds a value that survives the calls and is turned into the second label's id
            // later.
            op = c.S2;
            c.A0 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 16, c.A0, op);
            op = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, op);
            op = c.S2;
            c.S1 = c.S2 - 0x368u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)-0x368), c.S1, op);
            // The rectangle's y is set from the low halfword of the cached value, so the text is
            // drawn at the stored position whether or not the cache was refreshed on this pass.
            c.V0 = b.ReadU16(c.S4 + 0x2C0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x2C0u, c.V0);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            b.WriteU16(c.SP + 0x62u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x62u, c.V0);
            c.RA = 0x800407C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // TextSys_Word(id) gives the text, parked in S0. CalcFadeVal(0x505050, fade) gives the
            // colour. Then FETextRender_WordWrapTextRGB(text, rect, colour) draws it.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = 0x500000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            op = c.A0;
            c.A0 = c.A0 | 0x5050u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)0x5050), c.A0, op);
            c.A1 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 0x5Cu, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800407D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            op = c.SP;
            c.A1 = c.SP + 0x60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x60), c.A1, op);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 0x800407E8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_WordWrapTextRGB__FPcR4RECTi(c, m);
            // FETextRender_MenuTextPositionedJustifyFade(fade, 0x3DC, 0xAA, 0x75) with stack
            // arguments 0, 1 and 4. S0 = 4 is kept in a callee-saved register so the second call
            // can reuse it as the seventh argument.
            c.A1 = 0x3DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0xAAu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0x75u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 0x5Cu, c.A0);
            c.S0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            b.WriteU32(c.SP + 0x10u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
            b.WriteU32(c.SP + 0x14u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
            b.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            c.RA = 0x80040810u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
            // (id - 0x368) + 0x37B = id + 0x13, and id = TextValue + 0x26, so this label's id is
            // TextValue + 0x39. A result of 3 gives 0x3C. It is drawn at x 0xAA, y 0x7D with stack
            // arguments 0, 2 and 4.
            op = c.S1;
            c.S1 = c.S1 + 0x37Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x37B), c.S1, op);
            op = c.S1;
            c.S1 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, op);
            op = c.S1;
            c.A1 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 17, 16, c.A1, op);
            c.A2 = 0xAAu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0x7Du;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = (uint)(short)b.ReadU16(c.S4 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 0x5Cu, c.A0);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 0x10u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
            b.WriteU32(c.SP + 0x14u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
            b.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            c.RA = 0x8004083Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
            // DrawTV runs for the same eight records 0..7 at S4+0x6C+48*i, after the lines and
            // text are drawn. S2 was cleared before the text calls above.
            do
            {
                Interrupts.Poll(c, m);
                op = c.S2;
                c.V0 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                op = c.V0;
                c.A0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, op);
                acc = c.A0;
                add = c.V0;
                c.A0 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, acc, add);
                op = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, op);
                op = c.A0;
                c.A0 = c.A0 + 0x6Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x6C), c.A0, op);
                acc = c.S4;
                add = c.A0;
                c.A0 = acc + add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 4, c.A0, acc, add);
                c.RA = 0x8004085Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawTV__FR9tTVConfig(c, m);
                op = c.S2;
                c.V0 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)1), c.V0, op);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                op = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, op);
                op = c.V0;
                c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)8), c.V0, op);
            } while (c.V0 != 0);
            // Restores RA, FP and S7..S0 from the same slots the prologue used, then releases the
            // 0xF0-byte frame. The offsets here and in the prologue must stay paired.
            c.RA = b.ReadU32(c.SP + 0xECu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0xECu, c.RA);
            c.FP = b.ReadU32(c.SP + 0xE8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0xE8u, c.FP);
            c.S7 = b.ReadU32(c.SP + 0xE4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0xE4u, c.S7);
            c.S6 = b.ReadU32(c.SP + 0xE0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0xE0u, c.S6);
            c.S5 = b.ReadU32(c.SP + 0xDCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0xDCu, c.S5);
            c.S4 = b.ReadU32(c.SP + 0xD8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0xD8u, c.S4);
            c.S3 = b.ReadU32(c.SP + 0xD4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0xD4u, c.S3);
            c.S2 = b.ReadU32(c.SP + 0xD0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0xD0u, c.S2);
            c.S1 = b.ReadU32(c.SP + 0xCCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0xCCu, c.S1);
            c.S0 = b.ReadU32(c.SP + 0xC8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0xC8u, c.S0);
            op = c.SP;
            c.SP = c.SP + 0xF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xF0), c.SP, op);
        }
    }
}
