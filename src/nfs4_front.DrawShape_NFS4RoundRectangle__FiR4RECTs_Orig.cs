using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front
    {
        /// <summary>
        /// Draws a rounded rectangle. A0 is the title to print, and a negative value skips the
        /// text. A1 points at a rect of signed halfwords: x at 0, y at 2, width at 4. A2's low 16
        /// bits pick the fill: nonzero draws solid bars, zero draws translucent bars. It uses a
        /// 0x50-byte frame and restores S0-S4, RA and SP before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawShape_NFS4RoundRectangle__FiR4RECTs_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint old, lhs, rhs, shift;
            c.V0 = 0x80050000u;      // lui   $v0, 0x8005
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 0x80052EF4 is a base pointer. S2 = base + 0x520, and the halfwords at
            // S2+0x10 and S2+0x12 serve below as the corner piece's width and height.
            c.V0 = b.ReadU32(c.V0 + 0x2EF4);  // lw    $v0, 0x2EF4($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x2EF4, c.V0);
            old = c.SP;
            // Frame layout: outgoing stack arguments at 0x10-0x18, a local block at 0x20, and
            // saved registers at 0x38-0x4C. The restores at the end read these same offsets.
            c.SP -= 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-80), c.SP, old);
            b.WriteU32(c.SP + 0x3C, c.S1);  // sw $s1, 0x3C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x3C, c.S1);
            c.S1 = c.A1;               // move $s1, $a1
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            b.WriteU32(c.SP + 0x38, c.S0);  // sw $s0, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x38, c.S0);
            c.S0 = c.A2;               // move $s0, $a2
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            b.WriteU32(c.SP + 0x44, c.S3);  // sw $s3, 0x44($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x44, c.S3);
            c.S3 = 0;                  // move $s3, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            b.WriteU32(c.SP + 0x4C, c.RA);  // sw $ra, 0x4C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4C, c.RA);
            b.WriteU32(c.SP + 0x48, c.S4);  // sw $s4, 0x48($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x48, c.S4);
            b.WriteU32(c.SP + 0x40, c.S2);  // sw $s2, 0x40($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x40, c.S2);
            // The title call is skipped when A0 is negative. Both arms still compute S2 the same
            // way, because it was the branch delay slot and runs on either path.
            if ((int)c.A0 < 0)  // bltz  $a0
            {
                old = c.V0;
                c.S2 = c.V0 + 0x520;     // addiu $s2, $v0, 0x520
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)1312, c.S2, old);
            }
            else
            {
                old = c.V0;
                c.S2 = c.V0 + 0x520;     // addiu $s2, $v0, 0x520
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)1312, c.S2, old);
                old = c.A0;
                // The sll/sra pair sign-extends the title argument to a 16-bit short.
                c.A0 = c.A0 << 16;       // sll   $a0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old);
                old = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);  // sra   $a0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old);
                c.A3 = 2;                  // li    $a3, 2
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // The text must start from the halfwords as stored. The sll/sra steps below
                // sign-extend them anyway, so these reads need no cast.
                c.V1 = b.ReadU16(c.S1 + 0x4); // lh $v1, 4($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 0x4, c.V1);
                c.A1 = b.ReadU16(c.S1 + 0x0); // lh $a1, 0($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                c.A2 = b.ReadU16(c.S1 + 0x2); // lh $a2, 2($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 0x2, c.A2);
                c.V0 = 1;                  // li    $v0, 1
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The title call takes two stack arguments: 1 at SP+0x10 and 3 at SP+0x14. A3 = 2
                // is the fourth register argument.
                b.WriteU32(c.SP + 0x10, c.V0);  // sw $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                c.V0 = 3;                  // li    $v0, 3
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 0x14, c.V0);  // sw $v0, 0x14($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                old = c.V1;
                c.V1 = c.V1 << 16;       // sll   $v1, $v1, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, old);
                old = c.V1;
                // Shifting left 16 and then right 17 gives the sign-extended width halved,
                // rounding down. For example, width 200 gives 100, and width -3 gives -2.
                c.V1 = (uint)((int)c.V1 >> 17);  // sra   $v1, $v1, 17
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 17, c.V1, old);
                lhs = c.A1;
                rhs = c.V1;
                c.A1 = lhs + rhs;        // addu  $a1, $a1, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
                old = c.A1;
                c.A1 = c.A1 << 16;       // sll   $a1, $a1, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old);
                old = c.A1;
                // The centre x is cut back to a short, so it wraps. For example, x 32760 plus
                // half-width 10 gives -32766.
                c.A1 = (uint)((int)c.A1 >> 16);  // sra   $a1, $a1, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old);
                old = c.A2;
                // The title is drawn 4 units below the rect's top. This result is also truncated
                // to a short.
                c.A2 = c.A2 + 4;         // addiu $a2, $a2, 4
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, old);
                old = c.A2;
                c.A2 = c.A2 << 16;       // sll   $a2, $a2, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, old);
                old = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16);  // sra   $a2, $a2, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, old);
                // RA is set to the call's return address so the emulated registers match the
                // original code after the call.
                c.RA = 0x8004C514u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);  // jal   FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType
            }
            old = c.S0;
            c.V0 = c.S0 << 16;       // sll   $v0, $s0, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, old);
            old = c.V0;
            // S4 keeps the sign-extended low half of the fill argument. S4 picks the fill branch
            // later, and S3 (0 or 1) is ORed into both corner flags.
            c.S4 = (uint)((int)c.V0 >> 16);  // sra   $s4, $v0, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, old);
            // This was a delay slot, so A0 = 0x29 is set on both paths.
            c.A0 = 0x29;              // li    $a0, 41  (delay slot)
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The loop is inverted from bnez: S3 becomes 1 only when the fill half is zero. The
            // corner flags are then 9 and 13 instead of 8 and 12.
            if (c.S4 == 0)            // bnez  $s4
            {
                c.S3 = 1;                 // li    $s3, 1
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            }
            old = c.S3;
            c.A1 = c.S3 | 8;         // ori   $a1, $s3, 8
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 19, (ushort)8, c.A1, old);
            c.A2 = (uint)(short)b.ReadU16(c.S1);  // lh  $a2, 0($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1, c.A2);
            c.A3 = (uint)(short)b.ReadU16(c.S1 + 2);  // lh  $a3, 2($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 2, c.A3);
            old = c.SP;
            // S0 is callee-saved, so it still points at the local block at SP+0x20 after the first
            // call. The second call reuses it without recomputing it.
            c.S0 = c.SP + 0x20;      // addiu $s0, $sp, 32
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)32, c.S0, old);
            // All three stack arguments are rewritten before each call, because the callee owns
            // the outgoing argument area and may have changed it.
            b.WriteU32(c.SP + 0x10, 0u);  // sw $zero, 16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
            b.WriteU32(c.SP + 0x14, 0u);  // sw $zero, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
            b.WriteU32(c.SP + 0x18, c.S0);  // sw $s0, 24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            c.RA = 0x8004C548u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This draws the left corner at the rect's own x, y.
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);  // jal   DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
            c.A0 = 0x29;              // li    $a0, 41
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = (uint)(short)b.ReadU16(c.S1);  // lh  $a2, 0($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1, c.A2);
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 0x4);  // lh  $v0, 4($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x4, c.V0);
            c.V1 = (uint)(short)b.ReadU16(c.S2 + 0x10);  // lh  $v1, 16($s2)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x10, c.V1);
            c.A3 = (uint)(short)b.ReadU16(c.S1 + 2);  // lh  $a3, 2($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 2, c.A3);
            old = c.S3;
            c.A1 = c.S3 | 12;        // ori   $a1, $s3, 0xC
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 19, (ushort)12, c.A1, old);
            b.WriteU32(c.SP + 0x10, 0u);  // sw $zero, 16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
            b.WriteU32(c.SP + 0x14, 0u);  // sw $zero, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
            b.WriteU32(c.SP + 0x18, c.S0);  // sw $s0, 24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            lhs = c.A2;
            rhs = c.V0;
            // Right corner x = x + width - corner width. For example, x 10, width 200 and corner
            // width 8 give 202.
            c.A2 = lhs + rhs;          // addu  $a2, $a2, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
            lhs = c.A2;
            rhs = c.V1;
            c.A2 = lhs - rhs;          // subu  $a2, $a2, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, lhs, rhs);
            c.RA = 0x8004C578u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);  // jal   DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
            // V0 = 1 is set before the branch. The solid path uses it as a height, a shift count
            // and a +1. The translucent path overwrites it and uses S0 = 1 instead.
            c.V0 = 1;                  // li    $v0, 1
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The body of this branch is the fallthrough of beq: it runs for a nonzero fill half
            // and draws solid bars.
            if (c.S4 != 0)             // beq  $s4, $zero
            {
                c.A0 = 0x840000;           // lui   $a0, 0x84
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                old = c.A0;
                c.A0 = c.A0 | 0x1D08;    // ori   $a0, $a0, 0x1D08
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)7432, c.A0, old);
                c.A1 = (uint)(short)b.ReadU16(c.S1);  // lh  $a1, 0($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                c.V1 = (uint)(short)b.ReadU16(c.S2 + 0x10);  // lh  $v1, 16($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x10, c.V1);
                c.A2 = (uint)(short)b.ReadU16(c.S1 + 2);  // lh  $a2, 2($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 2, c.A2);
                c.T0 = (uint)(short)b.ReadU16(c.S2 + 0x12);  // lh  $t0, 18($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S2 + 0x12, c.T0);
                c.A3 = (uint)(short)b.ReadU16(c.S1 + 4);  // lh  $a3, 4($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 4, c.A3);
                b.WriteU32(c.SP + 0x10, c.V0);  // sw $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                lhs = c.A1;
                rhs = c.V1;
                c.A1 = lhs + rhs;          // addu  $a1, $a1, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
                lhs = c.A2;
                rhs = c.T0;
                c.A2 = lhs + rhs;          // addu  $a2, $a2, $t0
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, lhs, rhs);
                old = c.A2;
                // The first bar sits on the corner's last row. With y 20 and corner height 6, it
                // starts at row 25 and is one row high.
                c.A2 = c.A2 - 1;          // addiu $a2, $a2, -1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-1), c.A2, old);
                shift = c.V0;
                old = c.V1;
                c.V1 = old << ((int)shift & 31);  // sllv $v1, $v1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)shift & 31, c.V1, old);
                lhs = c.A3;
                rhs = c.V1;
                // Bar width = width - 2 * corner width + 1, spanning the gap between the corners.
                // For example, 200 - 16 + 1 = 185, starting at x 18.
                c.A3 = lhs - rhs;          // subu  $a3, $a3, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, lhs, rhs);
                lhs = c.A3;
                rhs = c.V0;
                c.A3 = lhs + rhs;          // addu  $a3, $a3, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
                c.RA = 0x8004C5BCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawSquare__Fiiiii(c, m);  // jal   PSXDrawSquare__Fiiiii
                c.A0 = 0;                 // move  $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = (uint)(short)b.ReadU16(c.S1);  // lh  $a1, 0($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                c.V0 = (uint)(short)b.ReadU16(c.S2 + 0x10);  // lh  $v0, 16($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x10, c.V0);
                c.A2 = (uint)(short)b.ReadU16(c.S1 + 2);  // lh  $a2, 2($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 2, c.A2);
                c.A3 = (uint)(short)b.ReadU16(c.S1 + 4);  // lh  $a3, 4($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 4, c.A3);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;          // addu  $a1, $a1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                old = c.V0;
                c.V0 = c.V0 << 1;          // sll   $v0, $v0, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, old);
                lhs = c.A3;
                rhs = c.V0;
                c.A3 = lhs - rhs;          // subu  $a3, $a3, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                c.V0 = (uint)(short)b.ReadU16(c.S2 + 0x12);  // lh  $v0, 18($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x12, c.V0);
                old = c.A3;
                c.A3 = c.A3 + 1;          // addiu $a3, $a3, 1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, old);
                old = c.V0;
                // The second bar is corner height - 1 rows high, starting at y. For example,
                // corner height 6 gives 5 rows from row 20.
                c.V0 = c.V0 - 1;          // addiu $v0, $v0, -1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
                b.WriteU32(c.SP + 0x10, c.V0);  // sw $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                c.RA = 0x8004C5F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawSquare__Fiiiii(c, m);  // jal   PSXDrawSquare__Fiiiii
            }
            else
            {
                c.A0 = 0x840000;           // lui   $a0, 0x84
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                old = c.A0;
                c.A0 = c.A0 | 0x1D08;    // ori   $a0, $a0, 0x1D08
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)7432, c.A0, old);
                c.A1 = (uint)(short)b.ReadU16(c.S1);  // lh  $a1, 0($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                c.V0 = (uint)(short)b.ReadU16(c.S2 + 0x10);  // lh  $v0, 16($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x10, c.V0);
                c.A2 = (uint)(short)b.ReadU16(c.S1 + 2);  // lh  $a2, 2($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 2, c.A2);
                c.V1 = (uint)(short)b.ReadU16(c.S2 + 0x12);  // lh  $v1, 18($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x12, c.V1);
                c.A3 = (uint)(short)b.ReadU16(c.S1 + 4);  // lh  $a3, 4($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 4, c.A3);
                // S0 no longer holds the local block pointer. That is fine here because no later
                // call needs it and the epilogue restores S0.
                c.S0 = 1;                 // li    $s0, 1
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                // Both stack arguments are 1 for the first translucent bar. Its geometry matches
                // the first solid bar.
                b.WriteU32(c.SP + 0x10, c.S0);  // sw $s0, 16($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                b.WriteU32(c.SP + 0x14, c.S0);  // sw $s0, 0x14($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x14, c.S0);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;          // addu  $a1, $a1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                lhs = c.A2;
                rhs = c.V1;
                c.A2 = lhs + rhs;          // addu  $a2, $a2, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, lhs, rhs);
                old = c.A2;
                c.A2 = c.A2 - 1;          // addiu $a2, $a2, -1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-1), c.A2, old);
                shift = c.S0;
                old = c.V0;
                c.V0 = old << ((int)shift & 31);  // sllv $v0, $v0, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)shift & 31, c.V0, old);
                lhs = c.A3;
                rhs = c.V0;
                c.A3 = lhs - rhs;          // subu  $a3, $a3, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                lhs = c.A3;
                rhs = c.S0;
                c.A3 = lhs + rhs;          // addu  $a3, $a3, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, lhs, rhs);
                c.RA = 0x8004C63Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawTransSquare__Fiiiiis(c, m);  // jal   PSXDrawTransSquare__Fiiiiis
                c.A1 = (uint)(short)b.ReadU16(c.S1);  // lh  $a1, 0($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                c.V0 = (uint)(short)b.ReadU16(c.S2 + 0x10);  // lh  $v0, 16($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x10, c.V0);
                c.A2 = (uint)(short)b.ReadU16(c.S1 + 2);  // lh  $a2, 2($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 2, c.A2);
                c.A3 = (uint)(short)b.ReadU16(c.S1 + 4);  // lh  $a3, 4($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 4, c.A3);
                c.V1 = (uint)(short)b.ReadU16(c.S2 + 0x12);  // lh  $v1, 18($s2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x12, c.V1);
                c.A0 = 0;                  // move  $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // Only SP+0x14 is rewritten here. SP+0x10 gets the new height at the store below.
                b.WriteU32(c.SP + 0x14, c.S0);  // sw $s0, 0x14($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x14, c.S0);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;          // addu  $a1, $a1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                shift = c.S0;
                old = c.V0;
                c.V0 = old << ((int)shift & 31);  // sllv $v0, $v0, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)shift & 31, c.V0, old);
                lhs = c.A3;
                rhs = c.V0;
                c.A3 = lhs - rhs;          // subu  $a3, $a3, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                lhs = c.A3;
                rhs = c.S0;
                c.A3 = lhs + rhs;          // addu  $a3, $a3, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, lhs, rhs);
                old = c.V1;
                c.V1 = c.V1 - 1;          // addiu $v1, $v1, -1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, old);
                b.WriteU32(c.SP + 0x10, c.V1);  // sw $v1, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
                c.RA = 0x8004C674u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawTransSquare__Fiiiiis(c, m);  // jal   PSXDrawTransSquare__Fiiiiis
                // FeDraw_SetABRMode is called with 0 after both translucent bars, on this path
                // only.
                c.A0 = 0;                  // move  $a0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8004C67Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FeDraw_SetABRMode__Fi(c, m);  // jal   FeDraw_SetABRMode__Fi
            }
            // The restores may run in any order. The SP adjustment must come last, because every
            // load here is relative to SP.
            c.RA = b.ReadU32(c.SP + 0x4C);  // lw $ra, 76($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
            c.S4 = b.ReadU32(c.SP + 0x48);  // lw $s4, 72($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x48, c.S4);
            c.S3 = b.ReadU32(c.SP + 0x44);  // lw $s3, 68($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
            c.S2 = b.ReadU32(c.SP + 0x40);  // lw $s2, 64($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
            c.S1 = b.ReadU32(c.SP + 0x3C);  // lw $s1, 60($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x38);  // lw $s0, 56($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
            old = c.SP;
            c.SP += 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, old);
        }
    }
}
