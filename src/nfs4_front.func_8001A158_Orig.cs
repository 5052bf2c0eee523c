/*
 * Draws into a rectangle passed by pointer: it works out fade colour values, and if the first
 * argument is non-negative it also renders a text string twice with four flanking shapes. That
 * text pass runs under a temporary 512×240 draw area and ends by setting a draw area inset from
 * the rectangle. Every path finishes with one extended shape and one square placed from the
 * rectangle. Arguments arrive in A0–A3 plus three caller stack slots, and the callee-saved
 * registers are kept in a 168-byte frame for the whole call. Scratch data shared between steps
 * lives in that frame: a four-halfword rectangle at SP+32, a fade value at SP+44 and a text buffer
 * from SP+64. Each register or memory step is mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Inputs: A0 is a text id (signed; negative skips the text pass), A1 points to a rectangle of
    /// signed halfwords (x at +0, y at +2, width at +4, height at +6), A2 is a minimum text width
    /// and A3 an x offset. The caller's stack slots at +16, +20 and +24 carry a value handed to the
    /// fade routines, a flag that enables the four shapes and a flag that enables the extra y-based
    /// fades.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A158_Orig(CpuContext c, IMemory m) {
        // Reads and writes go through the PSMemory view, so m must really be a PSMemory or this
        // cast throws.
        var b = (PSMemory)m;
        uint prev, lhs, rhs;
        // The frame is 168 bytes. Offsets 128–164 hold saved registers, 16–24 are outgoing stack
        // arguments for callees, and 32–127 are local scratch. The Pgxp call after each step
        // repeats the operation with MIPS register numbers (29 is SP, 31 is RA).
        prev = c.SP;
        c.SP = c.SP - 168u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-168), c.SP, prev);
        // Each callee-saved register is stored before it is reused for an argument, because its
        // old value must come back in the epilogue. S1 then keeps the text id across all later
        // calls.
        b.WriteU32(c.SP + 132u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 132u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 140u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 140u, c.S3);
        // S3 keeps the rectangle pointer, because A1 is about to be overwritten by the first
        // call's argument.
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        // Both of the first call's arguments are words loaded from fixed global addresses relative
        // to the upper half in V0.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = b.ReadU32(c.V0 - 6480u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 6480u, c.A0);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = b.ReadU32(c.V0 - 5476u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5476u, c.A1);
        b.WriteU32(c.SP + 128u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128u, c.S0);
        // SP+184 is the caller's SP+16, the fifth argument under the MIPS convention (the first 16
        // bytes there belong to the four register arguments). It is the value later passed to the
        // fade routines.
        c.S0 = b.ReadU32(c.SP + 184u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 184u, c.S0);
        b.WriteU32(c.SP + 156u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 156u, c.S7);
        // SP+192 is the caller's SP+24, the seventh argument. Zero or non-zero selects whether the
        // y-based fade adjustments run and whether the shapes get the extra 2 pixels of y.
        c.S7 = b.ReadU32(c.SP + 192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 192u, c.S7);
        b.WriteU32(c.SP + 148u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 148u, c.S5);
        // S5 keeps the minimum width (A2) and S6 the x offset (A3) for use after the calls below.
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
        b.WriteU32(c.SP + 152u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 152u, c.S6);
        c.S6 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
        b.WriteU32(c.SP + 164u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 164u, c.RA);
        b.WriteU32(c.SP + 160u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 160u, c.FP);
        b.WriteU32(c.SP + 144u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 144u, c.S4);
        b.WriteU32(c.SP + 136u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 136u, c.S2);
        // RA is loaded with a fixed value before each call, then the callee runs. Callees take
        // their arguments in A0–A3 and in the stack slots from SP+16, and they return in V0.
        c.RA = 2147590576u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Draw_GetDRAWENV__Fii(c,m);
        // First fade value: A0 and A1 are fixed constants, and A2 is the low 16 bits of the fifth
        // argument, sign-extended by the shift-left-16 and arithmetic-shift-right-16 pair (0x1FFFF
        // becomes -1).
        c.A0 = 11862016u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 16896u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)16896, c.A0, prev);
        prev = 0u;
        c.A1 = 48830u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)48830, c.A1, prev);
        prev = c.S0;
        c.A2 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 16, c.A2, prev);
        prev = c.A2;
        c.A2 = unchecked((uint)((int)(c.A2) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
        // FP holds the pointer returned by Draw_GetDRAWENV__Fii. As a callee-saved register it
        // survives the calls below, and its halfword at +2 is later used as a y offset for both
        // draw-area rectangles.
        c.FP = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
        c.RA = 2147590604u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fiii(c,m);
        // S2 keeps the fifth argument. S0 is reused below, and
        // CalcTextFadeSelToHi__F13tMenuTextTypess needs this value later.
        c.S2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
        // The fade at SP+44 is always stored first. When the seventh argument is non-zero it is
        // fed through CalcFadeVal__Fiii again, using a weight taken from the rectangle's y.
        if (c.S7 == 0) {
            b.WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
        }
        else {
            b.WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            // The weight is 224 minus the signed y, clamped to 0..128. For example, y = 100 gives
            // 124, y = 50 gives 174 which clamps to 128, and y = 300 gives -76 which clamps to 0.
            c.V1 = unchecked((uint)((short)(b.ReadU16(c.S3 + 2u))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 2u, c.V1);
            c.V0 = 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            lhs = c.V0;
            rhs = c.V1;
            c.A2 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 3, c.A2, lhs, rhs);
            // Both branches compute the "below 129" test. A negative difference always passes that
            // test, so the else branch only forces the weight to zero and the upper clamp below
            // leaves it alone.
            if ((int)c.A2 >= (int)0) {
                prev = c.A2;
                c.V0 = unchecked((uint)((int)(c.A2) < (int)129 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)129, c.V0, prev);
            }
            else {
                prev = c.A2;
                c.V0 = unchecked((uint)((int)(c.A2) < (int)129 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)129, c.V0, prev);
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
            }

            // V0 is zero only when the weight is 129 or more, so the weight then becomes exactly
            // 128.
            if (c.V0 == 0) {
                c.A2 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }

            // The first fade result is read back from SP+44 as the second argument, with A0 zero.
            // The new result replaces it in the same slot, which the shape calls later reach
            // through the pointer SP+40.
            c.A1 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 44u, c.A1);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147590668u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fiii(c,m);
            b.WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
        }

        // The rectangle pointer is passed by reference, so this call may change the rectangle in
        // place before any of the reads below.
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 2147590680u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShape_SubtractNFS4RectEdges__FR4RECT(c,m);
        // The text id is tested as signed. A negative id skips the text, both draw-area changes
        // and the four shapes, and jumps straight to the closing shape and square. T1 is set on
        // both paths so it always holds the base address.
        if ((int)c.S1 < (int)0) {
            c.T1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        }
        else {
            // T1 is the address four bytes past the base word, and the word there is a cursor into
            // packet memory. A3 = 0x00FFFFFF and T0 = 0xFF000000 split a list word into its low 24
            // link bits and its top byte.
            c.T1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            prev = c.T1;
            c.T1 = c.T1 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)4, c.T1, prev);
            c.A3 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            prev = c.A3;
            c.A3 = c.A3 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev);
            // A0 becomes the current cursor: a 12-byte packet is taken from there and
            // SetDrawArea_nfs4 then receives it.
            c.A0 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
            prev = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, prev);
            // Builds a rectangle at SP+32 of x = 0, y = FP's halfword at +2, width = 512 and
            // height = 240. A1 points to it as SetDrawArea_nfs4's second argument.
            b.WriteU16(c.SP + 32u, unchecked((ushort)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 32u, 0u);
            c.V1 = b.ReadU16(c.FP + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.FP + 2u, c.V1);
            c.V0 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.SP + 36u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            c.V0 = 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A2 is the word stored at the base address, and it points to the head word of the
            // list the packet joins.
            c.A2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
            c.T0 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            b.WriteU16(c.SP + 38u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38u, c.V0);
            b.WriteU16(c.SP + 34u, unchecked((ushort)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
            // Splice, step one: the packet's first word keeps its own top byte and takes the head
            // word's low 24 bits, so the packet now links to whatever the head linked to.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            lhs = c.V1;
            rhs = c.T0;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            // The head is re-read after the packet write, and the cursor is advanced by 12 so that
            // the next packet starts after this one.
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            prev = c.A0;
            c.V1 = unchecked(c.A0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)12, c.V1, prev);
            b.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
            // Splice, step two: the head keeps its top byte and its low 24 bits become the
            // packet's address. The new packet is therefore always first after the head, before
            // any packet inserted earlier.
            lhs = c.A0;
            rhs = c.A3;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.T0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            c.RA = 2147590804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 still holds the packet and A1 the SP+32 rectangle; both are left in place by the
            // splice above.
            nfs4_nfs4.SetDrawArea_nfs4(c,m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147590812u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_SetFont__Fi(c,m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147590820u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Fetches the string for the text id, and V0 feeds sprintf as its single format
            // argument.
            nfs4_nfs4.TextSys_Word__Fi(c,m);
            prev = c.SP;
            // The text buffer starts at SP+64, and the saved registers begin at SP+128. S0 keeps
            // the buffer pointer across the next calls.
            c.S0 = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)64, c.S0, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = unchecked(c.A1 + 1556u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1556, c.A1, prev);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 2147590844u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The format string is read from a fixed address. The formatted text is written into
            // the buffer at SP+64.
            nfs4_nfs4.sprintf(c,m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147590852u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80026910(c,m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147590860u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 is set from S0 before S0 is overwritten with the textpixels result, so strlen
            // still gets the buffer pointer.
            nfs4_nfs4.textpixels(c,m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147590872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c,m);
            lhs = c.S0;
            rhs = c.V0;
            // S4 is the pixel width minus the character count, and it serves as the text's width
            // from here on. For example, 90 pixels over 10 characters gives 80.
            c.S4 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 16, 2, c.S4, lhs, rhs);
            lhs = c.S4;
            rhs = c.S5;
            // Signed comparison: V1 becomes the larger of S4 and the minimum width S5. With S4 =
            // 80 and S5 = 60 it is 80, and with S5 = 100 it is 100.
            c.V0 = unchecked((uint)((int)(lhs) < (int)(rhs) ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 21, c.V0, lhs, rhs);
            if (c.V0 == 0) {
                c.V1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            }
            else {
                c.V1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
                c.V1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 21, c.V1);
            }

            // Text colour: A0 = 1, A1 = the sign-extended low 16 bits of the saved fifth argument,
            // and A2 = 0.
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            prev = c.S2;
            c.A1 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, prev);
            prev = c.A1;
            c.A1 = unchecked((uint)((int)(c.A1) >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            prev = c.V1;
            // S5 is overwritten with the chosen width plus 25, for example 80 + 25 = 105. The
            // second text copy and two of the shapes are shifted left by this amount.
            c.S5 = unchecked(c.V1 + 25u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 3, (short)25, c.S5, prev);
            c.RA = 2147590916u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcTextFadeSelToHi__F13tMenuTextTypess(c,m);
            // When the seventh argument is set, the colour is faded again with weight 240 minus y.
            // Unlike the earlier 224 − y weight, this one is not clamped, so y = 300 passes -60.
            if (c.S7 == 0) {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.V0 = unchecked((uint)((short)(b.ReadU16(c.S3 + 2u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 2u, c.V0);
                c.A2 = 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                lhs = c.A2;
                rhs = c.V0;
                c.A2 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
                c.RA = 2147590948u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcFadeVal__Fiii(c,m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }

            // The string is fetched again because V0 has since been overwritten by the fade
            // result.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147590960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c,m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // The x and y halfwords are read unsigned, but each shift pair below sign-extends the
            // 16-bit sum, so the results match signed halfword arithmetic. First text: x + S6, y +
            // 4, colour S0.
            c.A1 = b.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3, c.A1);
            c.A2 = b.ReadU16(c.S3 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3 + 2u, c.A2);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            // The two extra stack arguments of FETextRender_FullTextRGB__FPcssics are zero for
            // both text calls.
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            b.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            lhs = c.A1;
            rhs = c.S6;
            c.A1 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 22, c.A1, lhs, rhs);
            prev = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
            prev = c.A1;
            c.A1 = unchecked((uint)((int)(c.A1) >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
            prev = c.A2;
            c.A2 = unchecked(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, prev);
            prev = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, prev);
            prev = c.A2;
            c.A2 = unchecked((uint)((int)(c.A2) >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
            c.RA = 2147591012u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextRGB__FPcssics(c,m);
            // Second copy, identical except x is moved left by S5. With x = 40, S6 = 20 and S5 =
            // 105, the copies sit at 60 and -45.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147591020u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c,m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = b.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3, c.A1);
            c.A2 = b.ReadU16(c.S3 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3 + 2u, c.A2);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            b.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            lhs = c.A1;
            rhs = c.S6;
            c.A1 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 22, c.A1, lhs, rhs);
            lhs = c.A1;
            rhs = c.S5;
            c.A1 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 21, c.A1, lhs, rhs);
            prev = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
            prev = c.A1;
            c.A1 = unchecked((uint)((int)(c.A1) >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
            prev = c.A2;
            c.A2 = unchecked(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, prev);
            prev = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, prev);
            prev = c.A2;
            c.A2 = unchecked((uint)((int)(c.A2) >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
            c.RA = 2147591076u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextRGB__FPcssics(c,m);
            // SP+188 is the caller's SP+20, the sixth argument. When it is zero the four shapes
            // are skipped.
            c.T2 = b.ReadU32(c.SP + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 188u, c.T2);
            if (c.T2 == 0) {
                c.T1 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            }
            else {
                c.T1 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                // The height at +6 is halved by shift-left-16 then arithmetic-shift-right-17, a
                // signed divide by 2 that rounds down. With y = 100 and height 21, S2 = 110 when
                // the seventh argument is set and 112 when it is clear.
                c.V0 = b.ReadU16(c.S3 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 6u, c.V0);
                c.V1 = unchecked((uint)((short)(b.ReadU16(c.S3 + 2u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 2u, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = unchecked((uint)((int)(c.V0) >> 17));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, prev);
                if (c.S7 != 0) {
                    lhs = c.V1;
                    rhs = c.V0;
                    c.S2 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, lhs, rhs);
                }
                else {
                    lhs = c.V1;
                    rhs = c.V0;
                    c.S2 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, lhs, rhs);
                    prev = c.S2;
                    c.S2 = unchecked(c.S2 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)2, c.S2, prev);
                }

                // All four shapes share A1 = 280, A3 = S2 and stack arguments 0, 0 and SP+40. A0
                // alternates between 10 and 11.
                c.A0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                prev = c.SP;
                // S1 is free again, because the text id is no longer needed, and it holds SP+40.
                // That puts the fade value stored at SP+44 four bytes into the block the shapes
                // receive.
                c.S1 = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)40, c.S1, prev);
                prev = c.S6;
                // S0 is the x offset sign-extended from 16 bits. Each A2 below starts from the
                // signed rectangle x plus this value, and none of the sums is truncated
                // afterwards.
                c.S0 = c.S6 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 22, 16, c.S0, prev);
                c.A2 = unchecked((uint)((short)(b.ReadU16(c.S3))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3, c.A2);
                prev = c.S0;
                c.S0 = unchecked((uint)((int)(c.S0) >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, prev);
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                b.WriteU32(c.SP + 24u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24u, c.S1);
                // Shape 10 sits 10 left of the first text's x: x + S6 − 10. With x = 40 and S6 =
                // 20 this is 50.
                lhs = c.A2;
                rhs = c.S0;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 16, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 = unchecked(c.A2 - 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-10), c.A2, prev);
                c.RA = 2147591172u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c,m);
                // Shape 11 sits past the first text's width: x + S6 + S4 + 8. With S4 = 80 this is
                // 148.
                c.A0 = 11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = unchecked((uint)((short)(b.ReadU16(c.S3))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3, c.A2);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                b.WriteU32(c.SP + 24u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24u, c.S1);
                lhs = c.A2;
                rhs = c.S0;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 16, c.A2, lhs, rhs);
                lhs = c.A2;
                rhs = c.S4;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 20, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 = unchecked(c.A2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8, c.A2, prev);
                c.RA = 2147591216u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c,m);
                // Shape 10 again, against the second text copy: x + S6 − S5 − 10, which is -55
                // with S5 = 105.
                c.A0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = unchecked((uint)((short)(b.ReadU16(c.S3))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3, c.A2);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                b.WriteU32(c.SP + 24u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24u, c.S1);
                lhs = c.A2;
                rhs = c.S0;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 16, c.A2, lhs, rhs);
                lhs = c.A2;
                rhs = c.S5;
                c.A2 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 21, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 = unchecked(c.A2 - 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-10), c.A2, prev);
                c.RA = 2147591260u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c,m);
                // Shape 11 after the second copy: x + S6 − S5 + S4 + 8, which is 43 in the same
                // example.
                c.A0 = 11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = unchecked((uint)((short)(b.ReadU16(c.S3))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3, c.A2);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                b.WriteU32(c.SP + 24u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24u, c.S1);
                lhs = c.A2;
                rhs = c.S0;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 16, c.A2, lhs, rhs);
                lhs = c.A2;
                rhs = c.S5;
                c.A2 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 21, c.A2, lhs, rhs);
                lhs = c.A2;
                rhs = c.S4;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 20, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 = unchecked(c.A2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8, c.A2, prev);
                c.RA = 2147591308u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c,m);
                // T1 is reset to the base address so that this path joins the shapes-skipped path
                // with the same register state.
                c.T1 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            }

            // Second draw area: the same cursor and masks as before, but the rectangle copied to
            // SP+32 comes from the caller's rectangle rather than the fixed 512×240 one.
            prev = c.T1;
            c.T1 = c.T1 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)4, c.T1, prev);
            c.A3 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            prev = c.A3;
            c.A3 = c.A3 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev);
            prev = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, prev);
            c.A0 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
            c.T0 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // Each left/right read pair assembles a word from a possibly unaligned address, as
            // MIPS LWL/LWR do. The 8 rectangle bytes are copied into SP+32 without needing 4-byte
            // alignment.
            c.T3 = b.ReadWordLeft(c.T3, c.S3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = b.ReadWordRight(c.T3, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = b.ReadWordLeft(c.T4, c.S3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = b.ReadWordRight(c.T4, c.S3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            b.WriteWordLeft(c.SP + 35u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35u, c.T3);
            b.WriteWordRight(c.SP + 32u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.T3);
            b.WriteWordLeft(c.SP + 39u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39u, c.T4);
            b.WriteWordRight(c.SP + 36u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.T4);
            // The copied y is moved by FP's halfword at +2, the same offset used for the
            // full-screen area.
            c.V0 = b.ReadU16(c.SP + 34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34u, c.V0);
            c.V1 = b.ReadU16(c.FP + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.FP + 2u, c.V1);
            c.A2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU16(c.SP + 34u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            // x is moved in by 2 and the width reduced by 4, an inset of 2 on each side. For
            // example, (40, 100, 200, 21) with a zero offset becomes (42, 100, 196, 21).
            c.V0 = b.ReadU16(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
            c.V1 = b.ReadU16(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 36u, c.V1);
            prev = c.V0;
            c.V0 = unchecked(c.V0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, prev);
            prev = c.V1;
            c.V1 = unchecked(c.V1 - 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-4), c.V1, prev);
            b.WriteU16(c.SP + 32u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            b.WriteU16(c.SP + 36u, unchecked((ushort)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 36u, c.V1);
            // Same two-step splice as before: a fresh 12-byte packet at the cursor is linked in
            // right after the head, and the cursor is advanced by 12.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            lhs = c.V1;
            rhs = c.T0;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            prev = c.A0;
            c.V1 = unchecked(c.A0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)12, c.V1, prev);
            b.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
            lhs = c.A0;
            rhs = c.A3;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.T0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            c.RA = 2147591472u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.SetDrawArea_nfs4(c,m);
        }

        // The closing part runs on every path, and A0 = 30 with A1 = 8 are the shape arguments.
        // The rectangle is copied to SP+32 again, so any earlier change made at SP+32 is
        // discarded.
        c.A0 = 30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.T3 = b.ReadWordLeft(c.T3, c.S3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = b.ReadWordLeft(c.T4, c.S3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = b.ReadWordRight(c.T4, c.S3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        b.WriteWordLeft(c.SP + 35u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35u, c.T3);
        b.WriteWordRight(c.SP + 32u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.T3);
        b.WriteWordLeft(c.SP + 39u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39u, c.T4);
        b.WriteWordRight(c.SP + 36u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.T4);
        c.V0 = b.ReadU16(c.SP + 34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34u, c.V0);
        // S0 becomes a word loaded from a fixed global address, plus 960. Its halfwords at +16 and
        // +18 give a width and the square's fifth argument.
        c.S0 = b.ReadU32(c.V1 + 12020u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1 + 12020u, c.S0);
        c.V1 = b.ReadU16(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 36u, c.V1);
        prev = c.V0;
        // y + 1 is sign-extended into A3 and also written back to the copy at SP+34.
        c.V0 = unchecked(c.V0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
        prev = c.V0;
        c.A3 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 16, c.A3, prev);
        prev = c.A3;
        c.A3 = unchecked((uint)((int)(c.A3) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, prev);
        b.WriteU16(c.SP + 34u, unchecked((ushort)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // The copied height is reduced by 2 and stored. Neither shape call below receives it.
        c.V0 = b.ReadU16(c.SP + 38u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38u, c.V0);
        prev = c.S0;
        c.S0 = unchecked(c.S0 + 960u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)960, c.S0, prev);
        prev = c.V0;
        c.V0 = unchecked(c.V0 - 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, prev);
        b.WriteU16(c.SP + 38u, unchecked((ushort)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38u, c.V0);
        // Half of the signed halfword at S0+16, computed with the same divide-by-2 shift pair as
        // before.
        c.V0 = b.ReadU16(c.S0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16u, c.V0);
        prev = c.V1;
        c.V1 = unchecked(c.V1 - 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, prev);
        prev = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        prev = c.V0;
        c.V0 = unchecked((uint)((int)(c.V0) >> 17));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, prev);
        // New width = rectangle width − 1 − that half. For example, width 200 with a table value
        // of 12 gives 200 − 1 − 6 = 193, which is stored at SP+36.
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        prev = c.V1;
        c.A2 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 16, c.A2, prev);
        c.V0 = unchecked((uint)((short)(b.ReadU16(c.SP + 32u))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
        prev = c.A2;
        c.A2 = unchecked((uint)((int)(c.A2) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
        b.WriteU16(c.SP + 36u, unchecked((ushort)(c.V1)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 36u, c.V1);
        // The three stack arguments of this shape are all zero, so unlike the four shapes above it
        // gets no pointer at SP+24.
        b.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        b.WriteU32(c.SP + 20u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
        b.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
        // The shape's x is the signed rectangle x plus the new width, for example 40 + 193 = 233,
        // and its y is 101.
        lhs = c.V0;
        rhs = c.A2;
        c.A2 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, lhs, rhs);
        c.RA = 2147591616u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c,m);
        // Square arguments: A0 = 0, and x, y + 1 and the reduced width are read back as signed
        // halfwords from SP+32. The stack slot SP+16 holds the signed halfword at S0+18.
        c.A1 = unchecked((uint)((short)(b.ReadU16(c.SP + 32u))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 32u, c.A1);
        c.A2 = unchecked((uint)((short)(b.ReadU16(c.SP + 34u))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34u, c.A2);
        c.A3 = unchecked((uint)((short)(b.ReadU16(c.SP + 36u))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 36u, c.A3);
        c.V0 = unchecked((uint)((short)(b.ReadU16(c.S0 + 18u))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 18u, c.V0);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        b.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.RA = 2147591644u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c,m);
        // Epilogue: the saved registers are reloaded from the same slots the prologue used. SP
        // moves back up by 168 only after the last reload, since each reload addresses the frame
        // through SP.
        c.RA = b.ReadU32(c.SP + 164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 164u, c.RA);
        c.FP = b.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 160u, c.FP);
        c.S7 = b.ReadU32(c.SP + 156u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 156u, c.S7);
        c.S6 = b.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 152u, c.S6);
        c.S5 = b.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 148u, c.S5);
        c.S4 = b.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 144u, c.S4);
        c.S3 = b.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 140u, c.S3);
        c.S2 = b.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 136u, c.S2);
        c.S1 = b.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 132u, c.S1);
        c.S0 = b.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128u, c.S0);
        // Restoring SP last returns the caller's frame exactly. V0 is not set after
        // PSXDrawSquare__Fiiiii, so it holds whatever that call left there.
        prev = c.SP;
        c.SP = unchecked(c.SP + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)168, c.SP, prev);
    }
}
