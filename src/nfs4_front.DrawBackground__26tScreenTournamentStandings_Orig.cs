/*
 * Draws one frame of a ranked-list screen for the object passed in A0. A loop draws one row per
 * position, each with a position word, a name and a points or status string. After the loop it
 * draws a heading, a centred title with a filled square behind it, two shapes that sway back and
 * forth, a third shape and a line. It then counts down three amounts stored in the object, draws
 * them with their total, and finally draws the background image. The object pointer stays in S7
 * for the whole call. The row bounds and pointers that must survive each call are kept in
 * callee-saved registers and stack slots, which the prologue saves and the epilogue restores.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawBackground__26tScreenTournamentStandings_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        // The 248-byte frame is laid out as follows. SP+16..28 hold outgoing stack arguments,
        // SP+32..111 an 80-byte sprintf buffer, and SP+112 the buffer GetTrack fills. SP+160 is
        // the shape parameter block, SP+184 a halfword passed by address, and SP+188/192/196/200
        // values kept across calls. SP+208..244 hold the saved registers.
        uint old_sp = c.SP;
        c.SP = c.SP - 248u;
        // Each PgxpCpu call mirrors the register operation just performed into the precision
        // tracker, with register numbers (29 is SP, 31 is RA). It runs only while CpuTracking is
        // on, and it never changes the values in c or memory.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-248), c.SP, old_sp);
        // S7 is saved before it is overwritten with the object pointer. The epilogue reads each
        // saved register back from the same slot, so these offsets must stay paired with the
        // restores at the end.
        b.WriteU32(c.SP + 236, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 236, c.S7);
        // From here on S7 is the only copy of the object pointer. Every object field read or
        // written below (+92, +100..+144) goes through it.
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        b.WriteU32(c.SP + 224, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 224, c.S4);
        // S4 is the zero-based row index for the loop. After the loop it is reused three times: as
        // a text word number, as a global base address and as the constant 1.
        c.S4 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        // T1 becomes a fixed global address, built from an upper half plus a low offset. Call its
        // target the T1 block. The same address goes as first argument to PlayerRanking and
        // TournPointTotal, and is indexed again for the name lookup.
        c.T1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        c.T1 = c.T1 + 23952;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)23952), c.T1, c.T1 - 23952);
        // The remaining callee-saved registers are stored in their fixed slots. FP is saved
        // because it is repurposed below to hold the object's +92 halfword.
        b.WriteU32(c.SP + 244, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 244, c.RA);
        b.WriteU32(c.SP + 240, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 240, c.FP);
        b.WriteU32(c.SP + 232, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 232, c.S6);
        b.WriteU32(c.SP + 228, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 228, c.S5);
        b.WriteU32(c.SP + 220, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 220, c.S3);
        b.WriteU32(c.SP + 216, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 216, c.S2);
        b.WriteU32(c.SP + 212, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 212, c.S1);
        b.WriteU32(c.SP + 208, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 208, c.S0);
        // The first row record is located in two steps. V1 is the word index at T1+4, and A0 the
        // array base at T1+24, which is also the base for the 84-byte records found next.
        c.V1 = b.ReadU32(c.T1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + 4, c.V1);
        c.A0 = b.ReadU32(c.T1 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1 + 24, c.A0);
        // FP gets the signed halfword at object+92. It becomes the first argument of every
        // text-render call and of CalcFadeVal. The stack copy at SP+188 survives the calls and is
        // later passed to PSXDrawBrightEndLine.
        c.FP = ((uint)((short)b.ReadU16(c.S7 + 92)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(30, c.S7 + 92, c.FP);
        // V0 = ((V1 << 1) + V1) << 2 = 12 * V1, giving the offset into a table of 12-byte entries.
        // For example, index 3 gives offset 36, so the byte read next is at base+38.
        uint __tmp_0 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __tmp_0);
        uint __tmp_1 = c.V0;
        uint __tmp_2 = c.V1;
        c.V0 = __tmp_1 + __tmp_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp_1, __tmp_2);
        uint __tmp_3 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp_3);
        uint __tmp_4 = c.A0;
        uint __tmp_5 = c.V0;
        c.V0 = __tmp_4 + __tmp_5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __tmp_4, __tmp_5);
        // Byte loads carry no tracked value, so the tracker's state for the destination register
        // is dropped rather than updated.
        c.V1 = b.ReadU8(c.V0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // V1 becomes the entry byte plus the word at T1+8. The sum x is the record number scaled
        // in the next steps.
        c.V0 = b.ReadU32(c.T1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 8, c.V0);
        c.S6 = 767u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        b.WriteU32(c.SP + 188, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 188, c.FP);
        uint __tmp_6 = c.V1;
        uint __tmp_7 = c.V0;
        c.V1 = __tmp_6 + __tmp_7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __tmp_6, __tmp_7);
        // This shift-and-add chain multiplies x by 84 without a multiply: 4x+x=5x, (5x<<2)+x=21x,
        // then 21x<<2=84x. After adding 36, the record pointer R = base + 84x + 36. With x=3 that
        // is base+288.
        uint __tmp_8 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __tmp_8);
        uint __tmp_9 = c.V0;
        uint __tmp_10 = c.V1;
        c.V0 = __tmp_9 + __tmp_10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp_9, __tmp_10);
        uint __tmp_11 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp_11);
        uint __tmp_12 = c.V0;
        uint __tmp_13 = c.V1;
        c.V0 = __tmp_12 + __tmp_13;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp_12, __tmp_13);
        uint __tmp_14 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp_14);
        uint __tmp_15 = c.V0;
        c.V0 = c.V0 + 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)36), c.V0, __tmp_15);
        uint __tmp_16 = c.A0;
        uint __tmp_17 = c.V0;
        c.A0 = __tmp_16 + __tmp_17;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __tmp_16, __tmp_17);
        // R is kept at SP+192 because every register but the callee-saved ones may change during
        // the calls in the loop. It is reloaded once per row to read R[5].
        b.WriteU32(c.SP + 192, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 192, c.A0);
        // sltu 0 < R[5] yields 1 for any non-zero byte. So a record whose byte at +5 is set adds
        // one extra row to the count.
        c.V1 = b.ReadU8(c.A0 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = ((uint)((short)b.ReadU16(c.T1 + 16)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 + 16, c.V0);
        uint __tmp_18 = c.S4;
        uint __tmp_19 = c.V1;
        c.V1 = (__tmp_18 < __tmp_19) ? (uint)1 : (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 20, 3, c.V1, __tmp_18, __tmp_19);
        uint __tmp_20 = c.V0;
        uint __tmp_21 = c.V1;
        c.V0 = __tmp_20 + __tmp_21;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp_20, __tmp_21);
        // Shifting left 16 and then arithmetic-right 16 keeps only the low halfword,
        // sign-extended. A sum of 0xFFFF becomes -1. The same pattern is applied to every short
        // result below.
        uint __tmp_22 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_22);
        uint __tmp_23 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __tmp_23);
        // The row count N is stored at SP+196 and the index of the last row, N-1, at SP+200. For
        // example, T1+16 = 6 with R[5] = 3 gives N = 7, so row 6 is last; with R[5] = 0, N = 6.
        uint __tmp_24 = c.V0;
        c.T1 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, unchecked((short)-1), c.T1, __tmp_24);
        b.WriteU32(c.SP + 196, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 196, c.V0);
        b.WriteU32(c.SP + 200, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 200, c.T1);
        // The loop runs once per row while S4 < N as a signed compare. If N is zero or negative,
        // no rows are drawn and control goes straight to the title section.
        while (true) {
            // Pending interrupts are serviced once per row, so a long list does not hold off
            // interrupt handling for the whole frame.
            Interrupts.Poll(c, m);
            // N is reloaded from the stack each time because T1 is overwritten by the calls in the
            // loop body.
            c.T1 = b.ReadU32(c.SP + 196);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 196, c.T1);
            uint __tmp_25 = c.S4;
            uint __tmp_26 = c.T1;
            c.V0 = (((int)__tmp_25 < (int)__tmp_26) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 9, c.V0, __tmp_25, __tmp_26);
            if (c.V0 == 0u) {
                c.T1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                break;
            }
            c.T1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // PlayerRanking is called with the T1 block and the 1-based position i+1,
            // sign-extended to 16 bits. Row 0 asks for position 1.
            uint __tmp_27 = c.T1;
            c.A0 = c.T1 + 23952;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 9, unchecked((short)23952), c.A0, __tmp_27);
            uint __tmp_28 = c.S4;
            c.A1 = c.S4 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, unchecked((short)1), c.A1, __tmp_28);
            uint __tmp_29 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __tmp_29);
            uint __tmp_30 = c.A1;
            c.A1 = (uint)((int)c.A1 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __tmp_30);
            c.RA = (2147720940u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PlayerRanking__18tTournamentManagers(c, m);
            // S3 keeps the sign-extended ranking result for the whole row. Whether it is zero
            // chooses both the styling values and where the name comes from.
            uint __tmp_31 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_31);
            uint __tmp_32 = c.V0;
            c.S3 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 16, c.S3, __tmp_32);
            // For a non-zero result, S2 = 0 styles the position text and S5 = 1 styles the name
            // and points. For a zero result, both are 2, so that row is drawn with one shared
            // style in all three columns.
            if (c.S3 != 0u) {
                c.S5 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            } else {
                c.S5 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                c.S5 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                c.S2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
            }
            // The position text is word 600 + i. Row 0 uses word 600 and row 4 uses word 604.
            uint __tmp_33 = c.S4;
            c.A0 = c.S4 + 600;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)600), c.A0, __tmp_33);
            c.RA = (2147720980u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            // Each column takes its A2 from func_800B9F58 called with a fixed column code (760,
            // 761 or 764). Its A3 comes from func_800B9F78 called with S6, which starts at 767 and
            // advances by one per row. Both results are truncated to signed 16 bits.
            c.A0 = 760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = (2147720992u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint __tmp_34 = c.V0;
            c.S0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, __tmp_34);
            uint __tmp_35 = c.S0;
            c.S0 = (uint)((int)c.S0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __tmp_35);
            c.RA = (2147721008u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            // FullTextFade gets FP, the string, the two helper values and three stack words. The
            // stack words are 11 at SP+16, the style at SP+20 and 0 at SP+24. Stack arguments
            // start at SP+16 because the first 16 bytes are the callee's home area for A0..A3.
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            uint __tmp_36 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_36);
            uint __tmp_37 = c.V0;
            c.A3 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_37);
            c.T1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            b.WriteU32(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
            b.WriteU32(c.SP + 20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
            b.WriteU32(c.SP + 24, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
            c.RA = (2147721048u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            // A non-zero result indexes 16-byte entries in the T1 block: the word at block + 16*S3
            // + 280 is passed to Stattool_GetAINameFromPersonality. For example, S3 = 2 reads
            // block+312.
            if (c.S3 != 0u) {
                uint __tmp_38 = c.S3;
                c.V0 = c.S3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, __tmp_38);
                c.T1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                uint __tmp_40 = c.T1;
                c.T1 = c.T1 + 23952;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)23952), c.T1, __tmp_40);
                uint __tmp_41 = c.V0;
                uint __tmp_42 = c.T1;
                c.V0 = __tmp_41 + __tmp_42;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, __tmp_41, __tmp_42);
                c.A0 = b.ReadU32(c.V0 + 280);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 280, c.A0);
                c.RA = (2147721096u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Stattool_GetAINameFromPersonality__F14tPersonalities(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            } else {
                // A zero result takes the name from PlayerName with argument 0 instead of from the
                // table.
                uint __tmp_39 = c.S3;
                c.V0 = c.S3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, __tmp_39);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = (2147721064u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PlayerName__Fi(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            }
            // The name column uses code 761 with the same row code S6, so it lines up with the
            // position text. Its style is S5 rather than S2.
            c.A0 = 761u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147721108u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint __tmp_43 = c.V0;
            c.S0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, __tmp_43);
            uint __tmp_44 = c.S0;
            c.S0 = (uint)((int)c.S0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __tmp_44);
            c.RA = (2147721124u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            uint __tmp_45 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_45);
            uint __tmp_46 = c.V0;
            c.A3 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_46);
            c.T1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            b.WriteU32(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
            b.WriteU32(c.SP + 20, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 20, c.S5);
            b.WriteU32(c.SP + 24, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
            c.RA = (2147721164u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            // R is reloaded from SP+192. S3 is stored as a halfword at SP+184 so that its address
            // can be passed to TournPointTotal, which receives a pointer rather than the value.
            c.T1 = b.ReadU32(c.SP + 192);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 192, c.T1);
            b.WriteU16(c.SP + 184, ((ushort)c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 184, c.S3);
            // R[5] is re-read on every row but N was fixed before the loop. A zero byte selects a
            // numeric points string, and any other value selects a fixed status word.
            c.V0 = b.ReadU8(c.T1 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.T1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                uint __tmp_48 = c.T1;
                c.A0 = c.T1 + 23952;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 9, unchecked((short)23952), c.A0, __tmp_48);
                uint __tmp_49 = c.SP;
                c.A1 = c.SP + 184;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)184), c.A1, __tmp_49);
                c.RA = (2147721248u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // TournPointTotal(T1 block, &SP+184) returns the points for this row's ranking
                // value, truncated to 16 bits into S0.
                TournPointTotal__18tTournamentManagerPs(c, m);
                c.A0 = 798u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint __tmp_50 = c.V0;
                c.S0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, __tmp_50);
                uint __tmp_51 = c.S0;
                c.S0 = (uint)((int)c.S0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __tmp_51);
                c.RA = (2147721264u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // sprintf writes into the buffer at SP+32. Its format string is at a fixed global
                // address, and its arguments are the points in A2 and the text of word 798 in A3.
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                uint __tmp_52 = c.SP;
                c.A0 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, __tmp_52);
                c.A1 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __tmp_53 = c.A1;
                c.A1 = c.A1 + 6468;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)6468), c.A1, __tmp_53);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                c.RA = (2147721288u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
            } else {
                c.T1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                c.T1 = b.ReadU32(c.SP + 200);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 200, c.T1);
                // Every row except the last (S4 == N-1) uses word 796, and the last uses 797. With
                // N = 7, rows 0–5 get 796 and row 6 gets 797.
                if (c.S4 != c.T1) {
                    c.A0 = 796u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 796u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A0 = 797u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.RA = (2147721216u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The chosen word is passed to sprintf as the format itself, with no further
                // arguments, so the buffer ends up holding that word's text.
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                uint __tmp_47 = c.SP;
                c.A0 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, __tmp_47);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = (2147721228u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
            }
            // The third column uses code 764 and draws the buffer at SP+32. Its SP+24 argument is
            // 1, where the position and name columns passed 0.
            c.A0 = 764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147721296u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint __tmp_54 = c.V0;
            c.S0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, __tmp_54);
            uint __tmp_55 = c.S0;
            c.S0 = (uint)((int)c.S0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __tmp_55);
            c.RA = (2147721312u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            uint __tmp_56 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, __tmp_56);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            uint __tmp_57 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_57);
            uint __tmp_58 = c.V0;
            c.A3 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_58);
            c.T1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
            b.WriteU32(c.SP + 20, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 20, c.S5);
            b.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.RA = (2147721356u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            // S6 and S4 advance together, so S6 stays equal to 767 + i for the next row.
            uint __tmp_59 = c.S6;
            c.S6 = c.S6 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)1), c.S6, __tmp_59);
            uint __tmp_60 = c.S4;
            c.S4 = c.S4 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)1), c.S4, __tmp_60);
        }
        // After the rows, GetTrack is called with the global at the T1 upper half + 23816, the
        // raced-track number (16-bit) and the buffer at SP+112 to fill.
        c.RA = (2147721376u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Front_GetTrackRaced__Fv(c, m);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint __tmp_61 = c.A0;
        c.A0 = c.A0 + 23816;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23816), c.A0, __tmp_61);
        uint __tmp_62 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_62);
        uint __tmp_63 = c.V0;
        c.A1 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, __tmp_63);
        uint __tmp_64 = c.SP;
        c.A2 = c.SP + 112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)112), c.A2, __tmp_64);
        c.RA = (2147721400u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetTrack__13tTrackManagersR17tTrackInformation(c, m);
        c.RA = (2147721408u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The track number is fetched again because V0 was overwritten. It is offset by 214 to
        // choose a text word: track 3 gives word 217.
        Front_GetTrackRaced__Fv(c, m);
        uint __tmp_65 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_65);
        uint __tmp_66 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __tmp_66);
        uint __tmp_67 = c.V0;
        c.A0 = c.V0 + 214;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)214), c.A0, __tmp_67);
        c.RA = (2147721424u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        // The heading is drawn at codes 759 and 766 with stack arguments 11, 2, 2.
        c.A0 = 759u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.RA = (2147721436u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = 766u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint __tmp_68 = c.V0;
        c.S0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, __tmp_68);
        uint __tmp_69 = c.S0;
        c.S0 = (uint)((int)c.S0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __tmp_69);
        c.RA = (2147721452u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        uint __tmp_70 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_70);
        uint __tmp_71 = c.V0;
        c.A3 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_71);
        c.T1 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        b.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.RA = (2147721496u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
        // A flag byte at a fixed global chooses offset 1704 (flag zero) or 1932 (flag set) from a
        // pointer read at another fixed global. That address and -1 are the arguments of
        // TextValue.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU8(c.V0 + 23002);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u) {
            c.V0 = (2147811328u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = b.ReadU32(c.V0 + 7904);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint __tmp_73 = c.A0;
            c.A0 = c.A0 + 1704;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1704), c.A0, __tmp_73);
        } else {
            c.V0 = (2147811328u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = b.ReadU32(c.V0 + 7904);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint __tmp_72 = c.A0;
            c.A0 = c.A0 + 1932;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1932), c.A0, __tmp_72);
        }
        c.RA = (2147721552u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TextValue__23tListIteratorTournament7tPlayer(c, m);
        // The value TextValue returns is truncated to 16 bits and offset by 19 to form a text word
        // number. A result of 5 gives word 24.
        uint __tmp_74 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_74);
        uint __tmp_75 = c.V0;
        c.S4 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, __tmp_75);
        uint __tmp_76 = c.S4;
        c.S4 = c.S4 + 19;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)19), c.S4, __tmp_76);
        // MenuTextPositionedJustifyFade receives the word number itself in A1, not a string, with
        // positions from codes 759 and 765. Its stack words are 2, 2, 11, which is the reverse
        // order from the FullTextFade calls.
        c.A0 = 759u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = (2147721572u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = 765u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint __tmp_77 = c.V0;
        c.S0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, __tmp_77);
        uint __tmp_78 = c.S0;
        c.S0 = (uint)((int)c.S0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __tmp_78);
        c.RA = (2147721588u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        uint __tmp_79 = c.S4;
        c.A1 = c.S4 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 16, c.A1, __tmp_79);
        uint __tmp_80 = c.A1;
        c.A1 = (uint)((int)c.A1 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __tmp_80);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        uint __tmp_81 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_81);
        uint __tmp_82 = c.V0;
        c.A3 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_82);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.T1 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        b.WriteU32(c.SP + 24, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 24, c.T1);
        c.RA = (2147721636u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
        // The same word is converted to a string and measured: textpixels returns its width in
        // pixels, which is kept in S1 for the square below.
        c.A0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        c.RA = (2147721644u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = (2147721652u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.textpixels(c, m);
        c.A0 = 759u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.RA = (2147721664u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = 765u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint __tmp_83 = c.S1;
        // S0 = func_800B9F58(759) − (width >> 1), the helper's value moved back by half the text
        // width. For example, 160 with width 61 gives 160 − 30 = 130.
        c.V1 = (uint)((int)c.S1 >> (int)1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 17, 1, c.V1, __tmp_83);
        uint __tmp_84 = c.V0;
        uint __tmp_85 = c.V1;
        c.S0 = __tmp_84 - __tmp_85;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, __tmp_84, __tmp_85);
        c.RA = (2147721680u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        uint __tmp_86 = c.V0;
        // PSXDrawSquare gets 0, the shifted start S0, the 765 helper result minus 1, the width S1
        // and 9 on the stack.
        c.A2 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-1), c.A2, __tmp_86);
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        c.V0 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = (2147721708u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        // P is the word at a fixed global plus 1248. Its signed halfwords at +16 and +20 shape the
        // swaying shapes. S4 now holds a second global base, used again later to read the same
        // word at base−4212, called C here.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = b.ReadU32(c.V0 + 7252);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7252, c.A0);
        c.S4 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        uint __tmp_87 = c.A0;
        c.A0 = c.A0 + 1248;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1248), c.A0, __tmp_87);
        c.V1 = ((uint)((short)b.ReadU16(c.A0 + 16)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 16, c.V1);
        c.V0 = b.ReadU32(c.S4 - 4212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 - 4212, c.V0);
        uint __tmp_88 = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __tmp_88);
        uint __tmp_89 = c.V1;
        c.A1 = (uint)((int)c.V1 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, c.A1, __tmp_89);
        {
            uint lhs = c.V0;
            uint rhs = c.A1;
            if (rhs != 0) {
                if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)lhs / (int)rhs);
                    c.HI = (uint)((int)lhs % (int)rhs);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, lhs, rhs, true);
        }
        // The break is raised in the same two cases the divide guarded, a zero divisor or
        // 0x80000000 / -1, after LO and HI have already been set.
        if (c.A1 == 0u) {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.A1 != c.At) {
            c.At = (2147483648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        } else {
            c.At = (2147483648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V0 == c.At) {
                Bios.Break(c, m);
            }
        }
        // S0 = C mod P16. In both C# and on the target, the remainder takes the sign of C.
        c.S0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(16, c.S0, c.HI);
        c.A0 = ((uint)((short)b.ReadU16(c.A0 + 20)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 20, c.A0);
        uint __tmp_90 = c.V1;
        // V1 still holds P16 << 16, so an arithmetic shift by 17 gives P16 >> 1 rounded down, and
        // then 2 is subtracted. Adding the sign bit before the next halving rounds toward zero
        // instead: for P16 = -5 the results are -3 and -2.
        c.V0 = (uint)((int)c.V1 >> (int)17);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 17, c.V0, __tmp_90);
        uint __tmp_91 = c.V0;
        c.V0 = c.V0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-2), c.V0, __tmp_91);
        uint __tmp_92 = c.V1;
        c.V1 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, __tmp_92);
        uint __tmp_93 = c.A1;
        uint __tmp_94 = c.V1;
        c.V1 = __tmp_93 + __tmp_94;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, __tmp_93, __tmp_94);
        uint __tmp_95 = c.V1;
        c.V1 = (uint)((int)c.V1 >> (int)1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, __tmp_95);
        uint __tmp_96 = c.V1;
        uint __tmp_97 = c.S0;
        // When the remainder passes half the period it is folded back, S0 = P16 − rem, so S0 rises
        // and falls. With P16 = 100, C = 130 gives 30 and C = 170 gives 100 − 70 = 30.
        c.V1 = ((int)__tmp_96 < (int)__tmp_97) ? (uint)1 : (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 16, c.V1, __tmp_96, __tmp_97);
        if (c.V1 == 0u) {
            uint __tmp_98 = c.V0;
            uint __tmp_99 = c.A0;
            // Both branches compute S2 = (P16 >> 1) − 2 − P20, the centre for the two shapes. With
            // P16 = 100 and P20 = 8, S2 = 40.
            c.S2 = __tmp_98 - __tmp_99;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 4, c.S2, __tmp_98, __tmp_99);
        } else {
            uint __tmp_100 = c.V0;
            uint __tmp_101 = c.A0;
            c.S2 = __tmp_100 - __tmp_101;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 4, c.S2, __tmp_100, __tmp_101);
            uint __tmp_102 = c.A1;
            uint __tmp_103 = c.S0;
            c.S0 = __tmp_102 - __tmp_103;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 5, 16, c.S0, __tmp_102, __tmp_103);
        }
        // Shape 40 is drawn at A2 = S2 + S0, and the second at S2 − S0, so the pair moves
        // symmetrically around S2. With S2 = 40 and S0 = 30, the two land at 70 and 10.
        c.A0 = 765u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = (2147721832u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        uint __tmp_104 = c.S2;
        uint __tmp_105 = c.S0;
        c.A2 = __tmp_104 + __tmp_105;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 18, 16, c.A2, __tmp_104, __tmp_105);
        uint __tmp_106 = c.V0;
        c.A3 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)1), c.A3, __tmp_106);
        // The +92 halfword is read again from the object rather than taken from FP, and stored at
        // SP+16. S1 = 1 fills SP+20 and is added to the helper result for A3.
        c.V0 = ((uint)((short)b.ReadU16(c.S7 + 92)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 92, c.V0);
        c.S1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 24, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = (2147721872u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        c.A0 = 765u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = (2147721880u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        uint __tmp_107 = c.S2;
        uint __tmp_108 = c.S0;
        c.A2 = __tmp_107 - __tmp_108;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 18, 16, c.A2, __tmp_107, __tmp_108);
        c.V1 = ((uint)((short)b.ReadU16(c.S7 + 92)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 92, c.V1);
        uint __tmp_109 = c.V0;
        uint __tmp_110 = c.S1;
        c.A3 = __tmp_109 + __tmp_110;
        // A3 = func_800B9F78(765) + S1. Because S1 is still 1, the second shape gets the same A3
        // as the first.
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 17, c.A3, __tmp_109, __tmp_110);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 24, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        b.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
        c.RA = (2147721916u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        // The constant is built with lui/ori and stored at SP+164, inside the block whose address
        // SP+160 goes to the third shape call. The call passes shape 39 with 1024, 0 and -1.
        c.V0 = 2621440u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __tmp_111 = c.V0;
        c.V0 = c.V0 | 10280;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)10280), c.V0, __tmp_111);
        c.A0 = 39u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        b.WriteU32(c.SP + 164, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 164, c.V0);
        c.V1 = ((uint)((short)b.ReadU16(c.S7 + 92)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 92, c.V1);
        uint __tmp_112 = c.SP;
        c.V0 = c.SP + 160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)160), c.V0, __tmp_112);
        b.WriteU32(c.SP + 20, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
        b.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        b.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
        c.RA = (2147721968u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        c.A0 = 759u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = (2147721976u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = 766u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint __tmp_113 = c.V0;
        // The line starts at func_800B9F58(759) − 150 and at the 766 helper result + 10, with 300
        // in A3. For example, 160 becomes 10.
        c.S0 = c.V0 - 150;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)-150), c.S0, __tmp_113);
        c.RA = (2147721988u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = 2293760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint __tmp_114 = c.A0;
        c.A0 = c.A0 | 8995;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)8995), c.A0, __tmp_114);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        uint __tmp_115 = c.V0;
        c.A2 = c.V0 + 10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)10), c.A2, __tmp_115);
        c.A3 = 300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // The stack arguments are 1 (S1), 3, the object's +92 halfword copied at SP+188, and 30.
        // They are written out of order but land in slots 16, 20, 24 and 28.
        c.T1 = b.ReadU32(c.SP + 188);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 188, c.T1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = 30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        b.WriteU32(c.SP + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        b.WriteU32(c.SP + 24, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 24, c.T1);
        c.RA = (2147722040u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawBrightEndLine__Fiiiiiiii(c, m);
        c.V1 = (2147811328u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = (2147811328u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A byte index at a fixed global selects a word from a table at another: index 2 reads
        // table+8. That word and FP go to CalcFadeVal, whose result S3 later styles every
        // DrawMoney call.
        c.V0 = b.ReadU8(c.V0 + 6887);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint __tmp_116 = c.V1;
        c.V1 = c.V1 + 6992;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)6992), c.V1, __tmp_116);
        uint __tmp_117 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp_117);
        uint __tmp_118 = c.V0;
        uint __tmp_119 = c.V1;
        c.V0 = __tmp_118 + __tmp_119;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp_118, __tmp_119);
        c.A0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
        c.A1 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
        c.RA = (2147722076u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fii(c, m);
        // A second CalcFadeVal with the lui/ori constant gives the value that becomes S2, the
        // other styling argument of every DrawMoney call.
        c.A0 = 2293760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint __tmp_120 = c.A0;
        c.A0 = c.A0 | 8995;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)8995), c.A0, __tmp_120);
        c.A1 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        c.RA = (2147722096u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fii(c, m);
        // The elapsed value is C minus the object's +116 word. The countdown block runs when it is
        // at least 1001, or when it is smaller but the +140 word is non-zero. With +116 = 5000, C
        // = 6001 runs and C = 5800 runs only if +140 is set.
        c.V1 = b.ReadU32(c.S4 - 4212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 - 4212, c.V1);
        c.A0 = b.ReadU32(c.S7 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 116, c.A0);
        uint __tmp_121 = c.V1;
        uint __tmp_122 = c.A0;
        c.V1 = __tmp_121 - __tmp_122;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, __tmp_121, __tmp_122);
        uint __tmp_123 = c.V1;
        c.V1 = ((int)__tmp_123 < 1001) ? (uint)1 : (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, unchecked((short)1001), c.V1, __tmp_123);
        if (c.V1 == 0u) {
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        } else {
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.V0 = b.ReadU32(c.S7 + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 140, c.V0);
        }
        // Short-circuiting matters here: V0 holds the +140 word only on the branch where the
        // elapsed value was under 1001. On the other branch the first test alone decides.
        if (c.V1 == 0u || c.V0 != 0u) {
            // The first positive of the +104, +108 and +112 words is looked for. Sound effect 21
            // plays if any of them is positive, so it stops once all three have reached zero.
            c.V0 = b.ReadU32(c.S7 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 104, c.V0);
            if ((int)c.V0 <= 0) {
                c.V0 = b.ReadU32(c.S7 + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 108, c.V0);
                if ((int)c.V0 <= 0) {
                    c.V0 = b.ReadU32(c.S7 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 112, c.V0);
                }
            }
            if ((int)c.V0 > 0) {
                c.A0 = 21u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = (2147722196u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            }
            // One step, the +144 word, is taken from +104. If that reaches zero or below, +104 is
            // cleared and the step is taken from +108 in the same call. For example, with step 20,
            // +104 = 10 and +108 = 15, both end at 0.
            c.V0 = b.ReadU32(c.S7 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 104, c.V0);
            c.V1 = b.ReadU32(c.S7 + 144);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 144, c.V1);
            uint __tmp_124 = c.V0;
            uint __tmp_125 = c.V1;
            c.V0 = __tmp_124 - __tmp_125;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __tmp_124, __tmp_125);
            if ((int)c.V0 > 0) {
                b.WriteU32(c.S7 + 104, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 104, c.V0);
            } else {
                b.WriteU32(c.S7 + 104, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 104, c.V0);
                c.V0 = b.ReadU32(c.S7 + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 108, c.V0);
                b.WriteU32(c.S7 + 104, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 104, 0u);
                uint __tmp_126 = c.V0;
                uint __tmp_127 = c.V1;
                c.V0 = __tmp_126 - __tmp_127;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __tmp_126, __tmp_127);
                if ((int)c.V0 > 0) {
                    b.WriteU32(c.S7 + 108, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 108, c.V0);
                } else {
                    b.WriteU32(c.S7 + 108, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 108, c.V0);
                    // Once +108 reaches zero, flag +136 is set to 1. This happens on every later
                    // pass too, since a zero +108 minus the step stays non-positive.
                    c.A0 = b.ReadU32(c.S7 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 112, c.A0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S7 + 136, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 136, c.V0);
                    uint __tmp_128 = c.A0;
                    uint __tmp_129 = c.V1;
                    c.A0 = __tmp_128 - __tmp_129;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, __tmp_128, __tmp_129);
                    // The third amount +112 loses the same step but is clamped at zero. For
                    // example, 100 becomes 80, and 5 becomes 0.
                    if ((int)c.A0 >= 0) {
                        b.WriteU32(c.S7 + 108, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 108, 0u);
                    } else {
                        b.WriteU32(c.S7 + 108, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7 + 108, 0u);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    b.WriteU32(c.S7 + 112, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 112, c.A0);
                }
            }
        }
        // A non-zero +132 word enables the three labelled amounts. Labels 787, 788 and 789 pair
        // with flag words +120, +128 and +124 and with amounts +104, +108 and +112.
        c.V0 = b.ReadU32(c.S7 + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 132, c.V0);
        if (c.V0 != 0u) {
            c.A0 = 787u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147722296u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = 763u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = (2147722308u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 787u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint __tmp_130 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_130);
            uint __tmp_131 = c.V0;
            c.S0 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, __tmp_131);
            c.RA = (2147722324u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.T1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            uint __tmp_132 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_132);
            b.WriteU32(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
            c.V1 = b.ReadU32(c.S7 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 120, c.V1);
            // The flag word chooses the style at SP+20: 0 when the flag is clear, otherwise 1.
            if (c.V1 == 0u) {
                uint __tmp_133 = c.V0;
                c.A3 = (uint)((int)c.V0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_133);
                b.WriteU32(c.SP + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
            } else {
                uint __tmp_134 = c.V0;
                c.A3 = (uint)((int)c.V0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_134);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            // S4 is set to 1 and used as the SP+24 argument. The second and third rows also use it
            // as their "flag set" style, so it must still be 1 when those rows are drawn.
            c.S4 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            b.WriteU32(c.SP + 24, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24, c.S4);
            c.RA = (2147722392u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            c.A0 = 764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147722400u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 787u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The amount's position comes from codes 764 and the label number. Here the helper
            // result is passed without the 16-bit truncation used for the label text.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = (2147722412u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // DrawMoney gets the two positions, 6, the amount, and the two CalcFadeVal results S3
            // and S2 on the stack.
            b.WriteU32(c.SP + 16, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
            b.WriteU32(c.SP + 20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
            c.A3 = b.ReadU32(c.S7 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 104, c.A3);
            c.A2 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = (2147722440u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawMoney__Fiiilii(c, m);
            c.A0 = 788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147722448u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = 763u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = (2147722460u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint __tmp_135 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_135);
            uint __tmp_136 = c.V0;
            c.S0 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, __tmp_136);
            c.RA = (2147722476u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.T1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            uint __tmp_137 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_137);
            b.WriteU32(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
            c.V1 = b.ReadU32(c.S7 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 128, c.V1);
            if (c.V1 == 0u) {
                uint __tmp_138 = c.V0;
                c.A3 = (uint)((int)c.V0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_138);
                b.WriteU32(c.SP + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
            } else {
                uint __tmp_139 = c.V0;
                c.A3 = (uint)((int)c.V0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_139);
                b.WriteU32(c.SP + 20, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20, c.S4);
            }
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.S4 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            b.WriteU32(c.SP + 24, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24, c.S4);
            c.RA = (2147722540u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            c.A0 = 764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147722548u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = (2147722560u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            b.WriteU32(c.SP + 16, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
            b.WriteU32(c.SP + 20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
            c.A3 = b.ReadU32(c.S7 + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 108, c.A3);
            c.A2 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = (2147722588u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawMoney__Fiiilii(c, m);
            c.A0 = 789u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147722596u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = 763u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = (2147722608u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 789u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint __tmp_140 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_140);
            uint __tmp_141 = c.V0;
            c.S0 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, __tmp_141);
            c.RA = (2147722624u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.T1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            uint __tmp_142 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_142);
            b.WriteU32(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
            c.V1 = b.ReadU32(c.S7 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 124, c.V1);
            if (c.V1 == 0u) {
                uint __tmp_143 = c.V0;
                c.A3 = (uint)((int)c.V0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_143);
                b.WriteU32(c.SP + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
            } else {
                uint __tmp_144 = c.V0;
                c.A3 = (uint)((int)c.V0 >> (int)16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_144);
                b.WriteU32(c.SP + 20, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20, c.S4);
            }
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.RA = (2147722688u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            c.A0 = 764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (2147722696u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = 789u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = (2147722708u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            b.WriteU32(c.SP + 16, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
            b.WriteU32(c.SP + 20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
            c.A3 = b.ReadU32(c.S7 + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 112, c.A3);
            c.A2 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = (2147722736u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawMoney__Fiiilii(c, m);
        }
        // The total row is drawn whether or not +132 is set, with label 790 and stack arguments
        // 11, 2, 1.
        c.A0 = 790u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = (2147722744u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = 763u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.RA = (2147722756u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = 790u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint __tmp_145 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_145);
        uint __tmp_146 = c.V0;
        c.S0 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, __tmp_146);
        c.RA = (2147722772u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        uint __tmp_147 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_147);
        uint __tmp_148 = c.V0;
        c.A3 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, __tmp_148);
        c.T1 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
        b.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.RA = (2147722820u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
        c.A0 = 764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = (2147722828u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = 790u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = (2147722840u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        // The value shown is +100 − +104 + +108 − +112. For example, 1000 − 200 + 50 − 30 = 820.
        c.A3 = b.ReadU32(c.S7 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 100, c.A3);
        c.V0 = b.ReadU32(c.S7 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 104, c.V0);
        c.V1 = b.ReadU32(c.S7 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 108, c.V1);
        c.T0 = b.ReadU32(c.S7 + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S7 + 112, c.T0);
        // The total passes 9 in A2, where each single amount passed 6.
        c.A2 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        b.WriteU32(c.SP + 16, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
        b.WriteU32(c.SP + 20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
        uint __tmp_149 = c.A3;
        uint __tmp_150 = c.V0;
        c.A3 = __tmp_149 - __tmp_150;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, __tmp_149, __tmp_150);
        uint __tmp_151 = c.A3;
        uint __tmp_152 = c.V1;
        c.A3 = __tmp_151 + __tmp_152;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, __tmp_151, __tmp_152);
        uint __tmp_153 = c.A3;
        uint __tmp_154 = c.T0;
        c.A3 = __tmp_153 - __tmp_154;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 8, c.A3, __tmp_153, __tmp_154);
        c.RA = (2147722892u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawMoney__Fiiilii(c, m);
        // The background is drawn last, so it is called after everything above. It gets the
        // object, 10, 29, the same global pointer word used earlier (here without the +1248
        // offset) and 0 on the stack.
        c.A0 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
        c.A1 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = (2147811328u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A3 = b.ReadU32(c.V0 + 7252);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 7252, c.A3);
        c.A2 = 29u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        b.WriteU32(c.SP + 16, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
        c.RA = (2147722920u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);
        // Every saved register is restored from the slot the prologue used, and the 248-byte frame
        // is released. Any change to the frame size must be made both here and at entry.
        c.RA = b.ReadU32(c.SP + 244);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 244, c.RA);
        c.FP = b.ReadU32(c.SP + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 240, c.FP);
        c.S7 = b.ReadU32(c.SP + 236);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 236, c.S7);
        c.S6 = b.ReadU32(c.SP + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 232, c.S6);
        c.S5 = b.ReadU32(c.SP + 228);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 228, c.S5);
        c.S4 = b.ReadU32(c.SP + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 224, c.S4);
        c.S3 = b.ReadU32(c.SP + 220);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 220, c.S3);
        c.S2 = b.ReadU32(c.SP + 216);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 216, c.S2);
        c.S1 = b.ReadU32(c.SP + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 212, c.S1);
        c.S0 = b.ReadU32(c.SP + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 208, c.S0);
        uint __tmp_155 = c.SP;
        c.SP = c.SP + 248;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)248), c.SP, __tmp_155);
    }
}
}
