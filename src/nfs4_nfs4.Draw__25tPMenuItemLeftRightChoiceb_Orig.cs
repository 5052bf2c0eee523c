/*
 * Runs a guest menu-drawing routine on an emulated MIPS register file (CpuContext) and guest
 * memory (PSMemory). It draws two positioned texts for a menu item: one from the item's field at
 * +4, and one from a value returned by a call through a table the item points to. When the second
 * argument is nonzero and a global word is zero, it also links two 52-byte records into a draw
 * list and fills them with Hud_BuildGT4 on either side of the second text. Each register or memory
 * step is mirrored into PgxpCpu while Pgxp.CpuTracking is on. The public wrapper at the end hands
 * control to a modding hook when one is installed, otherwise to its own _Orig routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the item pointer in A0 and a flag in A1, and returns with SP and S0–S7 restored. The
    /// 64-byte frame holds S0 at +24, S1–S7 at +28..+52 and RA at +56; SP+16 is the outgoing
    /// fifth-argument slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__25tPMenuItemLeftRightChoiceb_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory implementation. t keeps
        // an operand's value from before an update, so each PgxpCpu call gets both the old and the
        // new value.
        var b = (PSMemory)m; uint t;
        // The PgxpCpu calls take MIPS register numbers: 29 is SP, 31 is RA, 16–23 are S0–S7, 4–7
        // are A0–A3, and 2–3 are V0–V1.
        c.SP -= 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, c.SP + 64u);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // S1 keeps the item pointer across every call below, until it is reused for the global at
        // GP+6288.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        b.WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
        b.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        b.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        b.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        b.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        b.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        b.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.A0 = b.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
        // The flag is kept in S2 because A1 is overwritten before the branch that tests it.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        // RA is set to the guest return address before each call, as a jump-and-link would set it.
        c.RA = 0x800A831Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B9F58(c, m);
        t = c.S2;
        // The shift-left-16 then arithmetic-shift-right-16 pair sign-extends the low half. For
        // example, 0x0001FFF0 becomes 0xFFF00000, then 0xFFFFFFF0 (-16).
        c.S0 = c.S2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 16, c.S0, t);
        t = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, t);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        t = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
        t = c.V0;
        c.A3 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, t);
        c.A2 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1, c.A2);
        // Reads only the low 16 bits of the word at +4 and sign-extends them. This is the first
        // text argument, and A3 holds the sign-extended func_800B9F58 result.
        c.A0 = (uint)(short)b.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 4u, c.A0);
        t = c.A2;
        c.A2 = c.A2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 1, c.A2, t);
        c.RA = 0x800A8340u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PauseMenu_MenuTextPositioned__Fssss(c, m);
        // Indirect call: the item's pointer at +12 leads to a table pointer at +8. The table gives
        // a signed 16-bit offset at +24 and a code address at +28.
        c.V1 = b.ReadU32(c.S1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 12u, c.V1);
        c.V0 = b.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        // The second argument of the indirect call is -1.
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A0 = (uint)(short)b.ReadU16(c.V0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24u, c.A0);
        c.V0 = b.ReadU32(c.V0 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28u, c.V0);
        // The halfword offset is added to the object pointer at +12 to form the A0 the target
        // receives.
        t = c.V1;
        uint t2 = c.A0;
        c.A0 = t + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t, t2);
        c.RA = 0x800A8364u;
        // Dispatcher.Call runs whatever guest code sits at the address loaded into V0.
        Dispatcher.Call(c, m, c.V0);
        t = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
        t = c.V0;
        // S3 holds the sign-extended result of the indirect call. It is the second text's first
        // argument, and later the TextSys_Word argument.
        c.S3 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 16, c.S3, t);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 0x800A8374u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B9F58(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        t = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
        t = c.V0;
        // S7 is the sign-extended func_800B9F58 result for the second text. Both shapes are placed
        // relative to it.
        c.S7 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(23, 2, 16, c.S7, t);
        c.A2 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1, c.A2);
        c.A3 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
        t = c.A2;
        c.A2 = c.A2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 1, c.A2, t);
        c.RA = 0x800A8394u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PauseMenu_MenuTextPositioned__Fssss(c, m);
        // S1 now holds a global word read relative to GP. The vertical argument of both shapes is
        // derived from it.
        c.S1 = b.ReadU32(c.GP + 6288u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.GP + 6288u, c.S1);
        // The test uses all 32 bits of the original A1, not its 16-bit sign-extended copy in S0.
        // Each path loads the same V0, so register state matches wherever control leaves.
        if (c.S2 == 0u) { c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        else
        {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 17796u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17796u, c.V0);
            // A nonzero word at that global address skips both shapes. S4 is still loaded, as on
            // the other path.
            if (c.V0 != 0u) { c.S4 = 528482304u; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4); }
            else
            {
                // S4 points at a word that holds the next free record address. S6 points at a word
                // that holds the list head address. S2 and S3 are the low-24-bit and top-8-bit
                // masks used for linking.
                c.S4 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                t = c.S4;
                c.S4 = c.S4 | 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, 4, c.S4, t);
                c.S2 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                t = c.S2;
                c.S2 = c.S2 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 65535, c.S2, t);
                // A0 takes the indirect call's result before S3 is reused as a mask.
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.S6 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
                c.S3 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                c.S0 = b.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S4, c.S0);
                c.A1 = b.ReadU32(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6, c.A1);
                // Linking keeps each word's top byte and swaps the low 24 bits. For example, with
                // record word 0xBB000000 and head 0xAA123456, the record becomes 0xBB123456. With
                // the record at 0x800F0010, the head becomes 0xAA0F0010.
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                t = c.V1;
                t2 = c.S3;
                c.V1 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 19, c.V1, t, t2);
                t = c.V0;
                t2 = c.S2;
                c.V0 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, t, t2);
                t = c.V1;
                t2 = c.V0;
                c.V1 = t | t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t, t2);
                b.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                t = c.S0;
                // The free-record pointer advances by 52 bytes. Each record must therefore be
                // taken before the next is linked.
                c.V1 = c.S0 + 52u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 52, c.V1, t);
                b.WriteU32(c.S4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S4, c.V1);
                t = c.S0;
                t2 = c.S2;
                c.V1 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 16, 18, c.V1, t, t2);
                t = c.V0;
                t2 = c.S3;
                c.V0 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, t, t2);
                t = c.V0;
                t2 = c.V1;
                c.V0 = t | t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t, t2);
                b.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.RA = 0x800A8408u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The pixel count that textpixels returns for the TextSys_Word result sets how far
                // left the first shape sits.
                TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x800A8410u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                textpixels(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // S0 now points at the first shape description. The second one is 20 bytes further
                // on.
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                t = c.S0;
                c.S0 = c.S0 + 8388u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8388, c.S0, t);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                t = c.S7;
                t2 = c.V0;
                // The x of the first shape is S7 minus the text width minus 8. For example, with
                // S7 = 200 and width 60, x = 132.
                c.V0 = t - t2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 23, 2, c.V0, t, t2);
                t = c.V0;
                c.A2 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -8, c.A2, t);
                t = c.S1;
                // The y of both shapes is the global word plus 5. S1 keeps it for the second call.
                c.S1 = c.S1 + 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 5, c.S1, t);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                t = 0u;
                // The fifth argument goes on the stack at SP+16. It is written again before the
                // second call because a callee may use that slot.
                c.S5 = 48830u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 0, 48830, c.S5, t);
                b.WriteU32(c.SP + 16u, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16u, c.S5);
                c.RA = 0x800A843Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is the freshly linked record, A1 the shape, and A2/A3 the x/y.
                Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
                t = c.S0;
                c.A1 = c.S0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 20, c.A1, t);
                t = c.S7;
                // The second shape starts at S7+4, to the right of the first shape's anchor.
                c.A2 = c.S7 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 23, 4, c.A2, t);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                // The second record is taken and linked exactly as the first, with T0 holding the
                // head address.
                c.S0 = b.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S4, c.S0);
                c.T0 = b.ReadU32(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S6, c.T0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                t = c.V1;
                t2 = c.S3;
                c.V1 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 19, c.V1, t, t2);
                t = c.V0;
                t2 = c.S2;
                c.V0 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, t, t2);
                t = c.V1;
                t2 = c.V0;
                c.V1 = t | t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t, t2);
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                t = c.A0;
                c.V1 = c.A0 + 52u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 52, c.V1, t);
                b.WriteU32(c.S4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S4, c.V1);
                t = c.A0;
                t2 = c.S2;
                c.V1 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 18, c.V1, t, t2);
                t = c.V0;
                t2 = c.S3;
                c.V0 = t & t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, t, t2);
                t = c.V0;
                t2 = c.V1;
                c.V0 = t | t2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t, t2);
                b.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                b.WriteU32(c.SP + 16u, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16u, c.S5);
                c.RA = 0x800A8490u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
            }
        }
        // The registers are restored from the same offsets they were saved to. The frame is then
        // popped, so callers see S0–S7 unchanged.
        c.RA = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        c.S7 = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
        c.S6 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        c.S5 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        t = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, t);
    }

    /// <summary>
    /// Entry point for slot 1078 in __HookSlots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1078)]
    public static void __25tPMenuItemLeftRightSliderUiPic(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1078];
        // An installed hook fully replaces the original: the return skips
        // __25tPMenuItemLeftRightSliderUiPic_Orig.
        if (hook != null) { hook(c, m); return; }
        __25tPMenuItemLeftRightSliderUiPic_Orig(c, m);
    }
}
