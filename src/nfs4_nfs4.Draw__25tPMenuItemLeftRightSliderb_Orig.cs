/*
 * Draws a horizontal slider for a menu item from its object, read through the first argument, and
 * a flag passed as the second argument. First it positions the item's text with
 * `PauseMenu_MenuTextPositioned__Fssss`, at an x taken from `func_800B9F58`. Then it draws 15
 * small flat rectangles in a row, and the first `value*15/divisor` of them get a brighter colour.
 * When the flag is nonzero and the word at 0x80114584 is zero, each pass also links two GT4 shapes
 * into a list kept at 0x1F800000/0x1F800004. A final rectangle in colour 0 is drawn around the
 * row. Every emulated register step also reports to `PgxpCpu` when `Pgxp.CpuTracking` is on.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Works on emulated machine state: arguments arrive in A0 (item object) and A1 (flag), and
    /// callees take their arguments from A0-A3 and from stack words at SP+0x10 to SP+0x1C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__25tPMenuItemLeftRightSliderb_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        var s = c.SP;
        // Reserves a 0x50-byte frame. The saved-register area is at SP+0x28 to SP+0x4C, and the
        // outgoing stack arguments are at SP+0x10 to SP+0x1C.
        c.SP -= 0x50u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x50, c.SP, s);
        b.WriteU32(c.SP + 0x3Cu, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x3Cu, c.S5);
        // S5 counts the 15 slider segments, starting at 0.
        c.S5 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        b.WriteU32(c.SP + 0x38u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x38u, c.S4);
        // S4 becomes 0x1F800004, which holds the address of the next free 0x34-byte packet slot;
        // each linked packet advances it.
        c.S4 = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        var t20 = c.S4; c.S4 |= 0x00000004u; if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, 0x0004, c.S4, t20);
        b.WriteU32(c.SP + 0x2Cu, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2Cu, c.S1);
        // S1 becomes the 24-bit mask 0x00FFFFFF, used to splice addresses into the low bits of the
        // list words.
        c.S1 = 0x00FF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        var t26 = c.S1; c.S1 |= 0x0000FFFFu; if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 0xFFFF, c.S1, t26);
        b.WriteU32(c.SP + 0x4Cu, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4Cu, c.RA);
        b.WriteU32(c.SP + 0x48u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x48u, c.FP);
        b.WriteU32(c.SP + 0x44u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x44u, c.S7);
        b.WriteU32(c.SP + 0x40u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x40u, c.S6);
        b.WriteU32(c.SP + 0x34u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x34u, c.S3);
        b.WriteU32(c.SP + 0x30u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x30u, c.S2);
        b.WriteU32(c.SP + 0x28u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28u, c.S0);
        // Both arguments are saved in the caller's argument slots, because later calls overwrite
        // A0 and A1; the object pointer is reloaded from SP+0x50 and the flag from SP+0x54.
        b.WriteU32(c.SP + 0x50u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 0x50u, c.A0);
        b.WriteU32(c.SP + 0x54u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x54u, c.A1);
        // The callee gets the word at object+4; its result V0 is used as the item's base x.
        c.A0 = b.ReadU32(c.A0 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4u, c.A0);
        c.S7 = 0x00000042u; if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        c.RA = 0x800A86B0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B9F58(c, m);
        // The low 16 bits of V0 are sign-extended into A3 (text x) and S6 (base x for the
        // segments). The raw halfword is also kept at SP+0x20 for the frame drawn after the loop.
        var t164 = c.V0; c.A3 = c.V0 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 0x00000010, c.A3, t164);
        var t167 = c.A3; c.A3 = (uint)((int)(c.A3) >> 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 0x00000010, c.A3, t167);
        c.T1 = b.ReadU32(c.SP + 0x54u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x54u, c.T1);
        c.S6 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
        var t171 = c.T1; c.A1 = c.T1 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 9, 0x00000010, c.A1, t171);
        c.T1 = b.ReadU32(c.SP + 0x50u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x50u, c.T1);
        // S3 is the row's y, loaded from the GP-relative halfword at GP+0x1890; it is moved down
        // by 4 after the text is drawn.
        c.S3 = b.ReadU16(c.GP + 0x1890u); if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.GP + 0x1890u, c.S3);
        c.A2 = b.ReadU32(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T1, c.A2);
        // The text call gets A0 = signed halfword at object+4, A1 = the flag sign-extended from 16
        // bits, A2 = bit 0 of the object's first word, and A3 = the base x.
        c.A0 = (uint)(short)b.ReadU16(c.T1 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T1 + 0x4u, c.A0);
        var t180 = c.A1; c.A1 = (uint)((int)(c.A1) >> 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 0x00000010, c.A1, t180);
        b.WriteU16(c.SP + 0x20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20u, c.V0);
        var t183 = c.A2; c.A2 = c.A2 & 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0x0001, c.A2, t183);
        c.RA = 0x800A86E4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PauseMenu_MenuTextPositioned__Fssss(c, m);
        var t186 = c.S3; c.S3 = c.S3 + 0x00000004u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 0x0004, c.S3, t186);
        // Loop for segments 0..14. S7 starts at 0x42 and grows by 5, so segment k sits at x = base
        // + 66 + 5k; for example, segment 14 is at base + 136.
        while (true)
        {
            // Polls interrupts once per segment, before any work in that pass.
            Interrupts.Poll(c, m);
            var t189 = c.S5; c.V0 = ((int)(c.S5) < (int)(0x0000000Fu)) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 0x000F, c.V0, t189);
            if (c.V0 == 0)
            {
                c.S2 = 0x00320000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                break;
            }
            c.S2 = 0x00320000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            c.T1 = b.ReadU32(c.SP + 0x50u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x50u, c.T1);
            // Reads the current value through the pointer at object+0xC, and the divisor as the
            // byte at object+0x10.
            c.V0 = b.ReadU32(c.T1 + 0xCu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 0xCu, c.V0);
            c.A0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
            c.V1 = b.ReadU8(c.T1 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Computes value*15 as (value<<4) - value. For example, value 4 gives 64 - 4 = 60.
            var t203 = c.A0; c.V0 = c.A0 << 0x00000004; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 0x00000004, c.V0, t203);
            var t204 = c.V0; var t205 = c.A0; c.V0 = t204 - t205; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t204, t205);
            var t207 = c.V0; var t208 = c.V1;
            // Signed division; quotient goes to LO, remainder to HI. LO and HI are left unchanged
            // when the divisor is 0, and INT_MIN / -1 yields LO = 0x80000000, HI = 0. For example,
            // 60 / 10 gives LO = 6, so six segments are lit.
            if (t208 != 0) { if (t207 == 0x80000000 && t208 == 0xFFFFFFFFu) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)t207 / (int)t208); c.HI = (uint)((int)t207 % (int)t208); } }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, t207, t208, true);
            // A zero divisor, or a dividend of 0x80000000 with divisor -1, raises a BIOS break;
            // otherwise execution continues with the quotient.
            if (c.V1 == 0) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V1 != c.At)
            {
                c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) { Bios.Break(c, m); }
            }
            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // The default colour for unlit segments is 0x00323232.
            var t217 = c.S2; c.S2 = c.S2 | 0x00003232u; if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 0x3232, c.S2, t217);
            // Segment index S5 below the quotient means the segment is lit; either way its x, FP,
            // is base + S7.
            var t218 = c.S5; var t219 = c.V0; c.V0 = (((int)(t218) < (int)(t219)) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, t218, t219);
            var skipArrowCheck = false;
            if (c.V0 == 0)
            {
                var t221 = c.S6; var t222 = c.S7; c.FP = t221 + t222; if (Pgxp.CpuTracking) PgxpCpu.Add(30, 22, 23, c.FP, t221, t222);
            }
            else
            {
                var t224 = c.S6; var t225 = c.S7; c.FP = t224 + t225; if (Pgxp.CpuTracking) PgxpCpu.Add(30, 22, 23, c.FP, t224, t225);
                // Lit colour is 0x00808080 when the flag is 0, and in that case the shape check
                // below is skipped. When the flag is nonzero, the colour is replaced by
                // 0x0000BEBE.
                c.S2 = 0x00800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                c.T1 = b.ReadU32(c.SP + 0x54u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x54u, c.T1);
                if (c.T1 == 0)
                {
                    var t230 = c.S2; c.S2 = c.S2 | 0x00008080u; if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 0x8080, c.S2, t230);
                    skipArrowCheck = true;
                }
                else
                {
                    var t232 = c.S2; c.S2 = c.S2 | 0x00008080u; if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 0x8080, c.S2, t232);
                    var t234 = 0x00000000u; c.S2 = 0x0000BEBEu; if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, 0xBEBE, c.S2, t234);
                }
            }
            var a0Cleared = false;
            if (!skipArrowCheck)
            {
                // The two GT4 shapes are built only when the flag is nonzero and the word at
                // 0x80114584 is zero. They are rebuilt on every pass where that holds, unlit
                // passes included.
                c.T1 = b.ReadU32(c.SP + 0x54u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x54u, c.T1);
                if (c.T1 == 0)
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 0x4584u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4584u, c.V0);
                    if (c.V0 != 0)
                    {
                        c.A0 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        a0Cleared = true;
                    }
                    else
                    {
                        c.A0 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A1 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        var t251 = c.A1; c.A1 = c.A1 + 0x000020C4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x20C4, c.A1, t251);
                        // First shape: shape table at 0x801120C4, x = base + 0x35 (53), y =
                        // sign-extended S3 + 2; S0 keeps that y for the second shape.
                        var t252 = c.S6; c.A2 = c.S6 + 0x00000035u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 22, 0x0035, c.A2, t252);
                        var t253 = c.S3; c.S0 = c.S3 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 0x00000010, c.S0, t253);
                        var t254 = c.S0; c.S0 = (uint)((int)(c.S0) >> 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 0x00000010, c.S0, t254);
                        var t255 = c.S0; c.S0 = c.S0 + 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x0002, c.S0, t255);
                        c.A3 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                        c.T1 = 0xFF000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        // A0 is the free packet slot. Its first word keeps its top byte
                        // (0xFF000000 mask) and takes the low 24 bits of the word that the pointer
                        // at 0x1F800000 points to.
                        c.A0 = b.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4, c.A0);
                        c.T0 = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                        c.T0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                        c.V1 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                        var t275 = c.V1; var t276 = c.T1; c.V1 = t275 & t276; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, t275, t276);
                        var t277 = c.V0; var t278 = c.S1; c.V0 = t277 & t278; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, t277, t278);
                        var t279 = c.V1; var t280 = c.V0; c.V1 = t279 | t280; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t279, t280);
                        b.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.V1 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                        var t282 = c.A0;
                        c.V0 = c.A0 + 0x00000034u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x0034, c.V0, t282);
                        // Advances the free-slot pointer by one 0x34-byte packet, so the next
                        // shape gets a fresh slot.
                        b.WriteU32(c.S4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);

                        // The list word at [0x1F800000] keeps its top byte and now holds the new
                        // packet's low 24 address bits. The packet is linked in front, ahead of
                        // what the list word pointed to before.
                        var t285 = c.A0; var t286 = c.S1; c.V0 = t285 & t286; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 17, c.V0, t285, t286);
                        var t287 = c.V1; var t288 = c.T1; c.V1 = t287 & t288; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, t287, t288);
                        var t289 = c.V1; var t290 = c.V0; c.V1 = t289 | t290; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t289, t290);
                        b.WriteU32(c.T0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0, c.V1);
                        var t292 = 0x00000000u; c.T1 = 0x0000BEBEu; if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 0, 0xBEBE, c.T1, t292);
                        // Colour 0x0000BEBE is passed as the fifth argument in the stack slot
                        // SP+0x10; A0 still holds the linked packet.
                        b.WriteU32(c.SP + 0x10u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x10u, c.T1);
                        c.RA = 0x800A87F4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
                        c.T1 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        var t296 = c.T1;
                        c.T1 = c.T1 + 0x000020C4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 0x20C4, c.T1, t296);
                        var t298 = c.T1;
                        // Second shape: the next 0x14-byte entry of the same table, at x = base +
                        // 0x90 (144) and the same y. It is linked and coloured exactly like the
                        // first.
                        c.A1 = c.T1 + 0x00000014u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 9, 0x0014, c.A1, t298);
                        var t300 = c.S6;
                        c.A2 = c.S6 + 0x00000090u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 22, 0x0090, c.A2, t300);
                        c.A3 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                        c.T1 = 0xFF000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        c.A0 = b.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4, c.A0);
                        c.T0 = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                        c.T0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                        c.V1 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                        var t306 = c.V1; var t307 = c.T1; c.V1 = t306 & t307; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, t306, t307);
                        var t308 = c.V0; var t309 = c.S1; c.V0 = t308 & t309; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, t308, t309);
                        var t310 = c.V1; var t311 = c.V0; c.V1 = t310 | t311; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t310, t311);
                        b.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.V1 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                        var t313 = c.A0;
                        c.V0 = c.A0 + 0x00000034u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x0034, c.V0, t313);
                        b.WriteU32(c.S4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);

                        var t316 = c.A0; var t317 = c.S1; c.V0 = t316 & t317; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 17, c.V0, t316, t317);
                        var t318 = c.V1; var t319 = c.T1; c.V1 = t318 & t319; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, t318, t319);
                        var t320 = c.V1; var t321 = c.V0; c.V1 = t320 | t321; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t320, t321);
                        b.WriteU32(c.T0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0, c.V1);
                        var t323 = 0x00000000u; c.T1 = 0x0000BEBEu; if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 0, 0xBEBE, c.T1, t323);
                        b.WriteU32(c.SP + 0x10u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x10u, c.T1);
                        c.RA = 0x800A8858u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
                    }
                }
            }
            // A0 = 0 on every path before the rectangle call.
            if (!a0Cleared)
            {
                c.A0 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            // Segment rectangle: A0 = 0, x = FP, y = S3 + 2, width 3, with stack arguments height
            // 5, colour S2, and two zero words.
            c.A1 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
            var t335 = c.S3; c.A2 = c.S3 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 0x00000010, c.A2, t335);
            var t336 = c.A2; c.A2 = (uint)((int)(c.A2) >> 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 0x00000010, c.A2, t336);
            var t337 = c.A2; c.A2 = c.A2 + 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x0002, c.A2, t337);
            c.A3 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 0x00000005u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
            b.WriteU32(c.SP + 0x14u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x14u, c.S2);
            b.WriteU32(c.SP + 0x18u, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x00000000u);
            b.WriteU32(c.SP + 0x1Cu, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x00000000u);
            c.RA = 0x800A8888u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            // Moves to the next segment's x (+5) and index (+1). S3 and S6 are not changed inside
            // the loop.
            var t343 = c.S7; c.S7 = c.S7 + 0x00000005u; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x0005, c.S7, t343);
            var t344 = c.S5; c.S5 = c.S5 + 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x0001, c.S5, t344);
        }
        // Frame rectangle: x = raw base + 0x3F (63), y = S3 + 1, width 0x4F (79), height 7, colour
        // 0. It spans x 63..141, one pixel around the segments, which span 66..138.
        c.A0 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        var t346 = c.S3; c.A2 = c.S3 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 0x00000010, c.A2, t346);
        var t347 = c.A2; c.A2 = (uint)((int)(c.A2) >> 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 0x00000010, c.A2, t347);
        var t348 = c.A2; c.A2 = c.A2 + 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x0001, c.A2, t348);
        c.A3 = 0x0000004Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // The base x is reloaded from SP+0x20 and sign-extended, because A1 and the other argument
        // registers were overwritten inside the loop.
        c.T1 = b.ReadU16(c.SP + 0x20u); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 0x20u, c.T1);
        c.V0 = 0x00000007u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        b.WriteU32(c.SP + 0x14u, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x00000000u);
        b.WriteU32(c.SP + 0x18u, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x00000000u);
        b.WriteU32(c.SP + 0x1Cu, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x00000000u);
        var t360 = c.T1; c.A1 = c.T1 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 9, 0x00000010, c.A1, t360);
        var t361 = c.A1; c.A1 = (uint)((int)(c.A1) >> 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 0x00000010, c.A1, t361);
        var t362 = c.A1; c.A1 = c.A1 + 0x0000003Fu; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x003F, c.A1, t362);
        c.RA = 0x800A88D0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        // Restores every saved register and pops the 0x50-byte frame, so the caller's S0-S7, FP
        // and RA are unchanged on return.
        c.RA = b.ReadU32(c.SP + 0x4Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4Cu, c.RA);
        c.FP = b.ReadU32(c.SP + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x48u, c.FP);
        c.S7 = b.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x44u, c.S7);
        c.S6 = b.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x40u, c.S6);
        c.S5 = b.ReadU32(c.SP + 0x3Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x3Cu, c.S5);
        c.S4 = b.ReadU32(c.SP + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38u, c.S4);
        c.S3 = b.ReadU32(c.SP + 0x34u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34u, c.S3);
        c.S2 = b.ReadU32(c.SP + 0x30u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30u, c.S2);
        c.S1 = b.ReadU32(c.SP + 0x2Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2Cu, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28u, c.S0);
        var t381 = c.SP; c.SP = c.SP + 0x50u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0050, c.SP, t381);
        return;
    }
}
