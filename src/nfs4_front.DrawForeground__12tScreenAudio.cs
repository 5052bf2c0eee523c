/*
 * Reads a value through a pointer stored at a fixed address, halves it and clamps it to 0..128. It
 * then draws four shapes (48 to 51) using that level. When the level is at least 100, it also
 * renders text item 638 at (480, 220) and draws a square sized from that text's pixel width. Each
 * public entry first checks its hook slot, so a registered hook replaces the routine's whole body.
 * Register values travel through CpuContext, and the stack frame lives in PSMemory.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(763)]
    public static void DrawForeground__12tScreenAudio(CpuContext c, IMemory m)
    {
        // Hook slot 763 lets a mod replace the routine; when a hook is set, the _Orig body and its
        // stack frame handling are skipped.
        var __slot = __HookSlots[763];
        if (__slot != null) { __slot(c, m); return; }
        DrawForeground__12tScreenAudio_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawForeground__12tScreenAudio_Orig(CpuContext c, IMemory _mem)
    {
        // The cast requires the passed IMemory to be a PSMemory; any other implementation makes it
        // throw.
        var m = (PSMemory)_mem;
        // V0 holds a fixed base address. The word at base+7904 is a pointer, and the word at that
        // pointer plus 10324 is the value drawn here.
        c.V0 = 2147811328u;
        // With PGXP CPU tracking on, each register operation is mirrored using its MIPS register
        // number (2 is V0, 29 is SP), so tracking follows the same values.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = m.ReadU32(c.V0 + 7904);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
        // Reserves a 48-byte frame: offsets 32 to 44 save S0 to S2 and RA, which the calls below
        // overwrite, and offsets 16 to 24 carry call arguments beyond A0 to A3.
        uint __old_0 = c.SP; c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, __old_0);
        m.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        m.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.V0 = m.ReadU32(c.V0 + 10324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 10324, c.V0);
        // Halves with an arithmetic shift, then sign-extends the low 16 bits into V1, so only the
        // bottom halfword counts; for example, a stored 250 gives 125.
        uint __old_11 = c.V0; c.A0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 1, c.A0, __old_11);
        uint __old_12 = c.A0; c.V0 = (uint)(c.A0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, __old_12);
        uint __old_13 = c.V0; c.V1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, __old_13);
        uint __old_14 = c.V1; c.V0 = (uint)(((int)c.V1 < (int)128) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, __old_14);
        // The branches below clamp V1 to 0..128: a value of 0 or less sets A0=0, 129 or more sets
        // A0=128, and anything else keeps the halved value. Every path leaves S0 at 0 for the
        // loop. For example, 300 becomes 150 and then 128, while -10 becomes -5 and then 0.
        bool clampToZero = false;
        if (c.V0 == 0) { uint __old_1 = c.V1; c.V0 = (uint)(((int)c.V1 < (int)129) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, __old_1); }
        else      {
            uint __old_2 = c.V1; c.V0 = (uint)(((int)c.V1 < (int)129) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, __old_2);
            if ((int)c.V1 <= (int)0) { c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); clampToZero = true; }
            else             { c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); }
        }
        if (clampToZero)
        {
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        else if (c.V0 != 0) { c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); }
        else
        {
            c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.A0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // S2 keeps the clamped level across the calls; S1, its sign-extended 16-bit form, is
        // stored as the first stack argument of each shape draw.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        uint __old_17 = c.S2; c.V0 = (uint)(c.S2 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, __old_17);
        uint __old_18 = c.V0; c.S1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, __old_18);
        uint __old_15 = c.S0; c.A0 = c.S0 + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 48, c.A0, __old_15);
        // Runs four times with S0 from 0 to 3, drawing shapes 48 to 51 with A1=1, A2=A3=0 and
        // stack arguments (level, 0, 0). Interrupts are polled on each pass.
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            m.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            m.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            m.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
            // RA receives a fixed return address before each call, matching the link register
            // value the called routine would see.
            c.RA = 2147770932u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // The exit test at 4 comes before A0 is recomputed, so A0 is only prepared for the
            // next pass.
            uint __old_21 = c.S0; c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, __old_21);
            uint __old_22 = c.S0; c.V0 = (uint)(((int)c.S0 < (int)4) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, __old_22);
            if (c.V0 == 0) break;
            uint __old_20 = c.S0; c.A0 = c.S0 + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 48, c.A0, __old_20);
        } while (true);
        // After the loop A0 becomes 52, but both branches below overwrite it with 638.
        uint __old_16 = c.S0; c.A0 = c.S0 + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 48, c.A0, __old_16);
        uint __old_23 = c.S2; c.V0 = (uint)(c.S2 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, __old_23);
        uint __old_24 = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __old_24);
        // The text and square are drawn only when the clamped level is at least 100; for example,
        // 125 draws them, while 99 goes straight to the epilogue.
        uint __old_25 = c.V0; c.V0 = (uint)(((int)c.V0 < (int)100) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 100, c.V0, __old_25);
        if (c.V0 != 0) { c.A0 = 638; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
 }
        else       {
            // Positions item 638 at (480, 220) with A3=1 and stack arguments 1 and 4.
            c.A0 = 638; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 480; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 220; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            m.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.RA = 2147771000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
            // The word for 638 is measured by textpixels, and its V0 result is negated and reduced
            // by 5 to form the square's A3; for example, a result of 40 gives -45.
            c.A0 = 638; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147771008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147771016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.textpixels(c, m);
            // The square starts at A0=0 with A1=480, A2=220 and a stack argument of 7.
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 480; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 220; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint __old_10 = 0; uint __old_9 = c.V0; c.V0 = (uint)(__old_10 - __old_9);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __old_10, __old_9);
            uint __old_19 = c.V0; c.A3 = c.V0 - 5;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -5, c.A3, __old_19);
            c.V0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147771048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, m);
        }

        // Restores the saved registers and releases the frame using the prologue's layout, so the
        // caller sees S0 to S2, RA and SP unchanged.
        c.RA = m.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S2 = m.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = m.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = m.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint __old_26 = c.SP; c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, __old_26);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(764)]
    public static void DrawBackground__12tScreenAudio(CpuContext c, IMemory m)
    {
        // Uses the same dispatch as slot 763: a hook registered at 764 runs instead of
        // DrawBackground__12tScreenAudio_Orig.
        var __slot = __HookSlots[764];
        if (__slot != null) { __slot(c, m); return; }
        DrawBackground__12tScreenAudio_Orig(c, m);
    }
}
