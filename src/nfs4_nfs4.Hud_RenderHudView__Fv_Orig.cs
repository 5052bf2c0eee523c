/*
 * Draws the heads-up display once per view. FP is the view index and runs from 0 up to the signed
 * count at 0x801139E8. Each pass starts and ends with calls that get the same word from the table
 * at 0x8013EC30. In between, global flags choose which extra pieces get built: a centred text
 * banner, a timer or CD-player readout, dashboard items, a next-player panel, a replay panel and a
 * wingman panel. Several 24-bit-linked nodes are also spliced into the list whose head address
 * sits at 0x1F800000. Three stack slots hold per-view offsets that advance together at the end of
 * each pass. Registers live in CpuContext and memory goes through PSMemory. Each step is reported
 * to the PGXP tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes no arguments and gives no result that this body sets on purpose. It works only through
    /// CpuContext registers and memory. NoInlining stops the JIT from merging this large body into
    /// its callers. The body has a prologue, one loop that makes a pass per view, and an epilogue
    /// that restores SP, RA, FP and S0–S7 to their values on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_RenderHudView__Fv_Orig(CpuContext c, IMemory m)
    {
        // The typed read and write helpers used throughout need PSMemory. If the memory passed in
        // is any other IMemory implementation, this cast throws InvalidCastException before
        // anything is drawn.
        var b = (PSMemory)m;

        // Opens a 0xA0-byte frame. Layout: the fifth and later call arguments go at SP+0x10..0x1C.
        // A 64-byte text buffer sits at SP+0x20..0x5F. Per-view locals are at 0x60..0x74. Saved
        // registers are at 0x78..0x9C.
        uint __saveSp = c.SP;
        c.SP = unchecked(c.SP - 0xA0u);
        // Each guarded PgxpCpu line that follows an operation reports it to the PGXP tracker. It
        // gives the hardware register numbers (29 SP, 30 FP, 31 RA, 8 T0, 9 T1, 2 V0, 3 V1, 4–7
        // A0–A3, 16–23 S0–S7), then the resulting value and the prior or source values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-160), c.SP, __saveSp);
        // FP is saved before it is reused as the view index. The epilogue reloads it from this
        // slot, so the caller's FP survives.
        b.WriteU32(c.SP + 0x98u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x98u, c.FP);
        // FP is the loop counter from here on. It starts at view 0 and goes up by one at the end
        // of each pass, just before Draw_StopRenderingView.
        c.FP = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        // T0 is built up into 0x00FFFFFF, the low-24-bit mask that every list splice below uses.
        // It is parked at SP+0x68 because T0 itself is reused as an address register throughout.
        c.T0 = 0xFF0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        uint __prev1 = c.T0;
        c.T0 = c.T0 | 0xFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, (ushort)0xFFFF, c.T0, __prev1);
        // T1 becomes 0x801144A4, the base of per-view records spaced 0xB4 bytes apart. The same
        // base is also read directly, at +0x0 and +0xC, for flags shared by all views.
        c.T1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint __prev2 = c.T1;
        c.T1 = unchecked(c.T1 + 0x44A4u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)17572), c.T1, __prev2);
        // RA and all eight of S0–S7 are stored because the body calls out many times, which
        // replaces RA, and it uses every one of S0–S7 for coordinates, sizes and pointers.
        b.WriteU32(c.SP + 0x9Cu, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x9Cu, c.RA);
        b.WriteU32(c.SP + 0x94u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x94u, c.S7);
        b.WriteU32(c.SP + 0x90u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x90u, c.S6);
        b.WriteU32(c.SP + 0x8Cu, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x8Cu, c.S5);
        b.WriteU32(c.SP + 0x88u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x88u, c.S4);
        b.WriteU32(c.SP + 0x84u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x84u, c.S3);
        b.WriteU32(c.SP + 0x80u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x80u, c.S2);
        b.WriteU32(c.SP + 0x7Cu, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x7Cu, c.S1);
        b.WriteU32(c.SP + 0x78u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x78u, c.S0);
        // Per-view locals. SP+0x68 holds the mask. SP+0x6C is a word offset that stays equal to
        // 4×FP. SP+0x70 is a node offset that stays equal to 0x30×FP. SP+0x74 is a record pointer
        // that stays equal to 0x801144A4 + 0xB4×FP. All three are advanced only at the end of a
        // pass.
        b.WriteU32(c.SP + 0x68u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x68u, c.T0);
        b.WriteU32(c.SP + 0x6Cu, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x6Cu, 0x0u);
        b.WriteU32(c.SP + 0x70u, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x70u, 0x0u);
        b.WriteU32(c.SP + 0x74u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x74u, c.T1);
        // T0 must hold 0x80110000 every time the loop head is reached, because the head reads the
        // view count at T0+0x39E8. Every path through the body sets it back before looping.
        c.T0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);

        // One pass per view. Example: a count of 1 at 0x801139E8 runs passes with FP = 0 and FP =
        // 1. The loop then exits on the third check, because 1 < 2.
        while(true)
        {
            // Services pending interrupts at the top of every pass. Control stays inside this
            // method for the whole loop apart from the calls it makes.
            Interrupts.Poll(c, m);
            // The count is read again on every pass rather than once. If a callee changes it, the
            // number of remaining passes changes too.
            c.V0 = b.ReadU32(c.T0 + 0x39E8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x39E8u, c.V0);
            uint __lhs3 = c.V0;
            uint __rhs3 = c.FP;
            // Signed compare. The loop ends once count < FP, so FP runs from 0 to the count
            // inclusive. A negative count ends the loop before anything is drawn.
            c.V0 = ((int)__lhs3 < (int)__rhs3) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 30, c.V0, __lhs3, __rhs3);
            if (c.V0 != 0x0u)
            {
                break;
            }
            // SP+0x60 is a signed offset added to the second coordinate of most pieces below. It
            // is 0 for view 0 and −15 (0xFFFFFFF1) for every other view, so later views draw 15
            // units lower in value.
            if (c.FP == 0x0u)
            {
                b.WriteU32(c.SP + 0x60u, 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x60u, 0x0u);
            }
            else
            {
                b.WriteU32(c.SP + 0x60u, 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x60u, 0x0u);
                // For any view but the first, the slot ends as −15. That value comes back out of
                // SP+0x60 wherever a coordinate is built.
                c.T1 = 0xFFFFFFF1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                b.WriteU32(c.SP + 0x60u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x60u, c.T1);
            }
            // A0 is the word at 0x8013EC30 + 4×FP. Draw_StopRenderingView gets the same per-view
            // entry at the end of the pass, so each pass sits between two calls that receive
            // matching values.
            c.T0 = b.ReadU32(c.SP + 0x6Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x6Cu, c.T0);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __prev4 = c.V0;
            c.V0 = unchecked(c.V0 - 0x13D0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-5072), c.V0, __prev4);
            uint __lhs5 = c.T0;
            uint __rhs5 = c.V0;
            c.V0 = __lhs5 + __rhs5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, __lhs5, __rhs5);
            c.A0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
            // Before each call, RA is set to the return address a jump-and-link at that point
            // would leave. Callees and the tracker then see the link value they expect.
            c.RA = 0x800D8F38u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800BEDAC takes the per-view table word in A0.
            func_800BEDAC(c, m);
            c.RA = 0x800D8F40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800D2B5C and func_800D2B64 get no explicit arguments here. They run with
            // whatever register values func_800BEDAC leaves behind.
            func_800D2B5C(c, m);
            c.RA = 0x800D8F48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800D2B64(c, m);
            // The banner block needs the word at 0x801144A4 to equal exactly 1, a flag shared by
            // all views. It also needs the view's word at 0x8013F140 + 4×FP to be nonzero.
            c.T1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            c.V0 = b.ReadU32(c.T1 + 0x44A4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 0x44A4u, c.V0);
            // Compares against 1, not against zero. Values such as 2 also skip the banner.
            c.T0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            if (c.V0 != c.T0)
            {
                // Both arms leave T0 = 0x80110000. The count read after the block is then correct
                // whichever way this test went.
                c.T0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            }
            else
            {
                c.T0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                // T1 = 4×FP, the per-view word offset. It indexes the two neighbouring tables at
                // 0x8013F140 and 0x8013F148.
                c.T1 = b.ReadU32(c.SP + 0x6Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x6Cu, c.T1);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint __prev6 = c.V0;
                c.V0 = unchecked(c.V0 - 0xEC0u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-3776), c.V0, __prev6);
                uint __lhs7 = c.T1;
                uint __rhs7 = c.V0;
                c.V0 = __lhs7 + __rhs7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, __lhs7, __rhs7);
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // A zero word at 0x8013F140 + 4×FP turns the banner off for just this view.
                if (c.V0 != 0x0u)
                {
                    // S0 points at the per-view word at 0x8013F148 + 4×FP. That word plus 0x41 is
                    // the argument to TextSys_Word. S0 keeps the pointer so the same value can be
                    // fetched again after the calls in between.
                    c.S0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    uint __prev8 = c.S0;
                    c.S0 = unchecked(c.S0 - 0xEB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-3768), c.S0, __prev8);
                    uint __lhs9 = c.T1;
                    uint __rhs9 = c.S0;
                    c.S0 = __lhs9 + __rhs9;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 9, 16, c.S0, __lhs9, __rhs9);
                    c.A0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    uint __prev10 = c.A0;
                    // The +0x41 offset is applied both times the string is fetched, so the
                    // measuring call and the drawing call get the same argument.
                    c.A0 = unchecked(c.A0 + 0x41u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)65), c.A0, __prev10);
                    c.RA = 0x800D8F94u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // TextSys_Word's result goes straight to textpixels. The value textpixels
                    // returns is stored at SP+0x64 as w, and w sets the horizontal placement of
                    // every piece of the banner.
                    TextSys_Word__Fi(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.RA = 0x800D8F9Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    textpixels(c, m);
                    // V1 is the pointer held at GP+0x18D0. GP is used exactly as the caller set
                    // it.
                    c.V1 = b.ReadU32(c.GP + 0x18D0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x18D0u, c.V1);
                    c.T0 = b.ReadU32(c.SP + 0x60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x60u, c.T0);
                    // The half-word at +0x4A is sign-extended, so a negative stored position stays
                    // negative when added.
                    c.V1 = unchecked((uint)(short)b.ReadU16(c.V1 + 0x4Au));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x4Au, c.V1);
                    // Font_TextColor gets 4 before the text is fetched a second time and drawn.
                    c.A0 = 0x4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    b.WriteU32(c.SP + 0x64u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x64u, c.V0);
                    uint __lhs11 = c.V1;
                    uint __rhs11 = c.T0;
                    // S6 = that half-word plus the view offset. Example: 200 at +0x4A gives S6 =
                    // 200 for view 0 and S6 = 185 for view 1.
                    c.S6 = __lhs11 + __rhs11;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(22, 3, 8, c.S6, __lhs11, __rhs11);
                    c.RA = 0x800D8FB8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Font_TextColor__Fi(c, m);
                    // The string argument is rebuilt through S0 instead of being kept in a
                    // register across textpixels and Font_TextColor.
                    c.A0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    uint __prev12 = c.A0;
                    c.A0 = unchecked(c.A0 + 0x41u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)65), c.A0, __prev12);
                    c.RA = 0x800D8FC4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    TextSys_Word__Fi(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    // S0 is reused as the constant 160 (0xA0). Its pointer value is not needed
                    // after the second fetch.
                    c.S0 = 0xA0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.T1 = b.ReadU32(c.SP + 0x64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x64u, c.T1);
                    c.A2 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    uint __prev13 = c.T1;
                    // S4 = w >> 1, a logical shift, so a huge unsigned w cannot come out negative.
                    // A1 = 160 − S4 − 1. Example: w = 60 gives S4 = 30 and A1 = 129.
                    c.S4 = c.T1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 9, 1, c.S4, __prev13);
                    uint __prev14 = c.S4;
                    c.A1 = unchecked(c.S4 + 0x1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, (short)1, c.A1, __prev14);
                    uint __lhs15 = c.S0;
                    uint __rhs15 = c.A1;
                    c.A1 = __lhs15 - __rhs15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 16, 5, c.A1, __lhs15, __rhs15);
                    c.RA = 0x800D8FE4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Font_TextXY gets the string, 160 − S4 − 1 and S6.
                    Font_TextXY__FPcii(c, m);
                    // A2 = word at 0x8011F368 (0x8011F364 + 4). Bit 4 of this word picks the
                    // argument pairs below, and the same word is divided by 15 further on.
                    c.T0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    uint __prev16 = c.T0;
                    c.T0 = unchecked(c.T0 - 0xC9Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-3228), c.T0, __prev16);
                    c.A2 = unchecked(b.ReadU32(c.T0 + 0x4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 0x4u, c.A2);
                    uint __prev17 = c.A2;
                    // V0 = bit 4 of that word, and both tests that follow read it. Bit set gives
                    // S2 = 0x80 and S1 = 8. Bit clear gives S2 = 0x800000 and S1 = 10.
                    c.V0 = unchecked((uint)((int)c.A2 >> 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 4, c.V0, __prev17);
                    uint __prev18 = c.V0;
                    c.V0 = c.V0 & 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, __prev18);
                    if (c.V0 == 0x0u)
                    {
                        c.S2 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    }
                    else
                    {
                        c.S2 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                        // With bit 4 set, the 0x800000 stored just before is replaced by 0x80. S2
                        // is the last argument to the two left-hand Hud_FBuildGT4 calls.
                        c.S2 = 0x80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    }
                    if (c.V0 == 0x0u)
                    {
                        c.S1 = 0xAu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    }
                    else
                    {
                        c.S1 = 0xAu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                        // With bit 4 set, S1 ends as 8. S1 is stored at SP+0x10 as the fifth
                        // argument of the two left-hand halos.
                        c.S1 = 0x8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    }
                    // Signed multiply by 0x88888889; the steps that follow keep HI, add the
                    // dividend, shift right by 3 and subtract the sign. Together they give the
                    // truncating quotient q = A2 / 15. Example: A2 = 307 gives HI = −144, then
                    // 163, then 20, and 20 − 0 = 20.
                    c.V0 = 0x88880000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __prev19 = c.V0;
                    c.V0 = c.V0 | 0x8889u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x8889, c.V0, __prev19);
                    uint __lhs20 = c.A2;
                    uint __rhs20 = c.V0;
                    // The product is formed in 64 bits so HI holds the exact upper word of the
                    // signed multiply. LO is kept as well but is not read afterwards.
                    long __product = (long)((int)__lhs20) * (long)((int)__rhs20);
                    c.LO = unchecked((uint)__product);
                    c.HI = unchecked((uint)(__product >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, __lhs20, __rhs20, true);
                    // S7 = 160 − S4. It is the left reference for every piece placed to the left
                    // of the text. Example: w = 60 gives S7 = 130.
                    uint __lhs21 = c.S0;
                    uint __rhs21 = c.S4;
                    c.S7 = __lhs21 - __rhs21;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(23, 16, 20, c.S7, __lhs21, __rhs21);
                    uint __prev22 = c.S7;
                    // First left halo, at S7 − 35. Its third and fourth arguments both get the
                    // value of S0 worked out below.
                    c.A0 = unchecked(c.S7 - 0x23u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, unchecked((short)-35), c.A0, __prev22);
                    uint __prev23 = c.S6;
                    // S5 = S6 + 8 is the second coordinate shared by all four halos.
                    c.S5 = unchecked(c.S6 + 0x8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 22, (short)8, c.S5, __prev23);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    uint __prev24 = c.A2;
                    // V1 is 0 for a non-negative A2 and −1 for a negative one. Subtracting it
                    // rounds a negative quotient toward zero.
                    c.V1 = unchecked((uint)((int)c.A2 >> 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 31, c.V1, __prev24);
                    // SP+0x10 carries S1 as the fifth argument. It is written again before every
                    // halo call.
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint __lhs25 = c.T0;
                    uint __rhs25 = c.A2;
                    c.V0 = __lhs25 + __rhs25;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 6, c.V0, __lhs25, __rhs25);
                    uint __prev26 = c.V0;
                    // This is the shift by 3 that completes the quotient, applied to HI plus the
                    // dividend.
                    c.V0 = unchecked((uint)((int)c.V0 >> 3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, __prev26);
                    uint __lhs27 = c.V0;
                    uint __rhs27 = c.V1;
                    c.V0 = __lhs27 - __rhs27;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs27, __rhs27);
                    uint __prev28 = c.V0;
                    // V1 = 16q − q = 15q, then A2 − 15q is the remainder r. r lies in 0..14 for a
                    // non-negative A2 and in −14..0 for a negative one.
                    c.V1 = unchecked(c.V0 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __prev28);
                    uint __lhs29 = c.V1;
                    uint __rhs29 = c.V0;
                    c.V1 = __lhs29 - __rhs29;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __lhs29, __rhs29);
                    uint __lhs30 = c.A2;
                    uint __rhs30 = c.V1;
                    c.V1 = __lhs30 - __rhs30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 3, c.V1, __lhs30, __rhs30);
                    uint __prev31 = c.V1;
                    // V0 = ((32r − r) × 4 + r) × 2 = 250r.
                    c.V0 = unchecked(c.V1 << 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __prev31);
                    uint __lhs32 = c.V0;
                    uint __rhs32 = c.V1;
                    c.V0 = __lhs32 - __rhs32;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs32, __rhs32);
                    uint __prev33 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __prev33);
                    uint __lhs34 = c.V0;
                    uint __rhs34 = c.V1;
                    c.V0 = __lhs34 + __rhs34;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs34, __rhs34);
                    uint __prev35 = c.V0;
                    c.V0 = unchecked(c.V0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __prev35);
                    // S0 = 4000 − 250r. Example: A2 = 307 gives r = 7 and S0 = 2250. r = 0 gives
                    // 4000 and r = 14 gives 500. A negative A2 gives values above 4000.
                    c.V1 = 0xFA0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint __lhs36 = c.V1;
                    uint __rhs36 = c.V0;
                    c.S0 = __lhs36 - __rhs36;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, __lhs36, __rhs36);
                    // Flare_2DHalo gets S7 − 35, S6 + 8 and S0 twice, with S1 on the stack.
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    c.RA = 0x800D907Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_2DHalo__Fiiiii(c, m);
                    uint __prev37 = c.S7;
                    // Second left halo, 10 units further left at S7 − 45. It gets the same S5, S0,
                    // S0 and S1.
                    c.A0 = unchecked(c.S7 - 0x2Du);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, unchecked((short)-45), c.A0, __prev37);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    c.RA = 0x800D9094u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_2DHalo__Fiiiii(c, m);
                    // Hud_FBuildGT4 gets the record at 0x80112420, S7 − 38, S3 and S2. S3 = S6 + 5
                    // is shared by all four shape calls of the banner.
                    c.A0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __prev38 = c.A0;
                    c.A0 = unchecked(c.A0 + 0x2420u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)9248), c.A0, __prev38);
                    uint __prev39 = c.S7;
                    c.A1 = unchecked(c.S7 - 0x26u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, unchecked((short)-38), c.A1, __prev39);
                    uint __prev40 = c.S6;
                    c.S3 = unchecked(c.S6 + 0x5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 22, (short)5, c.S3, __prev40);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    c.RA = 0x800D90B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
                    c.A0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __prev41 = c.A0;
                    c.A0 = unchecked(c.A0 + 0x2420u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)9248), c.A0, __prev41);
                    // Same record again, 10 units further left at S7 − 48. It pairs with the halo
                    // at S7 − 45 just as S7 − 38 pairs with S7 − 35.
                    uint __prev42 = c.S7;
                    c.A1 = unchecked(c.S7 - 0x30u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, unchecked((short)-48), c.A1, __prev42);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    c.RA = 0x800D90C8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
                    // The word at 0x8011F368 is read again, so a change made by the calls above is
                    // seen here.
                    c.T1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    uint __prev43 = c.T1;
                    c.T1 = unchecked(c.T1 - 0xC9Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)-3228), c.T1, __prev43);
                    c.V0 = b.ReadU32(c.T1 + 0x4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 0x4u, c.V0);
                    uint __prev44 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, __prev44);
                    uint __prev45 = c.V0;
                    c.V0 = c.V0 & 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, __prev45);
                    // The two tests here are reversed. Bit 4 set now gives S2 = 0x800000 and S1 =
                    // 10, and bit clear gives 0x80 and 8. The two sides always get opposite pairs
                    // and swap when the bit changes.
                    if (c.V0 != 0x0u)
                    {
                        c.S2 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    }
                    else
                    {
                        c.S2 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                        c.S2 = 0x80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    }
                    if (c.V0 != 0x0u)
                    {
                        c.S1 = 0xAu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    }
                    else
                    {
                        c.S1 = 0xAu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                        c.S1 = 0x8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    }
                    uint __prev46 = c.S4;
                    // Right-hand halos at S4 + 192 and S4 + 202, which is 32 and 42 past 160 + S4.
                    // Example: w = 60 puts them at 222 and 232, the mirror of 95 and 85 on the
                    // left.
                    c.A0 = unchecked(c.S4 + 0xC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, (short)192, c.A0, __prev46);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    c.RA = 0x800D9110u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_2DHalo__Fiiiii(c, m);
                    uint __prev47 = c.S4;
                    c.A0 = unchecked(c.S4 + 0xCAu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, (short)202, c.A0, __prev47);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    // A3 is copied from A2, which holds S0, so this call also gets S0 for both
                    // values.
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    c.RA = 0x800D9128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Flare_2DHalo__Fiiiii(c, m);
                    c.A0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __prev48 = c.A0;
                    c.A0 = unchecked(c.A0 + 0x2420u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)9248), c.A0, __prev48);
                    uint __prev49 = c.S4;
                    // Right-hand shapes at S4 + 189 and S4 + 199. They mirror the left ones at S7
                    // − 38 and S7 − 48 and reuse the same record and S3.
                    c.A1 = unchecked(c.S4 + 0xBDu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, (short)189, c.A1, __prev49);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    c.RA = 0x800D9140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
                    c.A0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __prev50 = c.A0;
                    c.A0 = unchecked(c.A0 + 0x2420u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)9248), c.A0, __prev50);
                    uint __prev51 = c.S4;
                    c.A1 = unchecked(c.S4 + 0xC7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, (short)199, c.A1, __prev51);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    c.RA = 0x800D9158u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
                    uint __prev52 = c.S7;
                    // S0 = S7 − 49 is the left edge shared by Hud_BlackThinBox and the first flat
                    // box. With w = 60 that edge is 81. The box gets w + 98 = 158 and 17 (0x11).
                    c.S0 = unchecked(c.S7 - 0x31u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 23, unchecked((short)-49), c.S0, __prev52);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.T0 = b.ReadU32(c.SP + 0x64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x64u, c.T0);
                    c.A3 = 0x11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    uint __prev53 = c.T0;
                    c.A2 = unchecked(c.T0 + 0x62u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 8, (short)98, c.A2, __prev53);
                    c.RA = 0x800D9174u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_BlackThinBox__Fiiii(c, m);
                    // Hud_FBuildF4 gets 0, S7 − 49, S6 and 0x17 in registers and 17, 0, 0, 0 in
                    // the slots SP+0x10..0x1C. The later calls change only these values.
                    c.A0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.A2 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    c.A3 = 0x17u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // S1 now holds 17 for the SP+0x10 slot. Its earlier use as the halo size is
                    // over.
                    c.S1 = 0x11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    b.WriteU32(c.SP + 0x14u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                    b.WriteU32(c.SP + 0x18u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                    b.WriteU32(c.SP + 0x1Cu, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                    c.RA = 0x800D919Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildF4__FiiiiiUlcc(c, m);
                    c.A0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    uint __prev54 = c.S4;
                    // S0 = S4 + 186 is the start of two right-side boxes. One is at S6 with 0x15.
                    // The other is at S6 + 3 with 0x16 and 11 (0xB) at SP+0x10.
                    c.S0 = unchecked(c.S4 + 0xBAu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 20, (short)186, c.S0, __prev54);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.A2 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    c.A3 = 0x15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    b.WriteU32(c.SP + 0x14u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                    b.WriteU32(c.SP + 0x18u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                    b.WriteU32(c.SP + 0x1Cu, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                    c.RA = 0x800D91C4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildF4__FiiiiiUlcc(c, m);
                    c.A0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    uint __prev55 = c.S6;
                    c.A2 = unchecked(c.S6 + 0x3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 22, (short)3, c.A2, __prev55);
                    c.A3 = 0x16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.V0 = 0xBu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 0x10u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
                    b.WriteU32(c.SP + 0x14u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                    b.WriteU32(c.SP + 0x18u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                    b.WriteU32(c.SP + 0x1Cu, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                    c.RA = 0x800D91ECu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildF4__FiiiiiUlcc(c, m);
                    c.V0 = 0x460000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __prev56 = c.V0;
                    // V0 = 0x461414 goes into the second stack slot of the last box. The other
                    // boxes leave that slot 0.
                    c.V0 = c.V0 | 0x1414u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x1414, c.V0, __prev56);
                    c.A0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    uint __prev57 = c.S7;
                    // Last box: first argument 1, starting at S7 − 26, with w + 54. With w = 60 it
                    // starts at 104 and gets 114.
                    c.A1 = unchecked(c.S7 - 0x1Au);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, unchecked((short)-26), c.A1, __prev57);
                    c.T1 = b.ReadU32(c.SP + 0x64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x64u, c.T1);
                    c.A2 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    b.WriteU32(c.SP + 0x10u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1);
                    b.WriteU32(c.SP + 0x14u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
                    b.WriteU32(c.SP + 0x18u, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                    b.WriteU32(c.SP + 0x1Cu, 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                    uint __prev58 = c.T1;
                    c.A3 = unchecked(c.T1 + 0x36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 9, (short)54, c.A3, __prev58);
                    c.RA = 0x800D921Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_FBuildF4__FiiiiiUlcc(c, m);
                    // Restores T0 for the count read that follows the banner block.
                    c.T0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                }
            }
            c.V0 = b.ReadU32(c.T0 + 0x39E8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x39E8u, c.V0);
            // This block runs only on the last pass, when FP equals the current count.
            if (c.FP != c.V0)
            {
                c.T1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            }
            else
            {
                c.T1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                c.V0 = b.ReadU32(c.GP + 0x13D8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x13D8u, c.V0);
                uint __prev59 = c.V0;
                // A0 = the word at GP+0x13D8 shifted right by 6, keeping its sign. The unsigned
                // test (A0 − 1) < 30 passes only for 1 ≤ A0 ≤ 30. Example: 640 gives A0 = 10, so
                // BigBTCTime gets 10. A0 = 0 wraps to 0xFFFFFFFF and fails, as does any negative
                // A0.
                c.A0 = unchecked((uint)((int)c.V0 >> 6));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 6, c.A0, __prev59);
                uint __prev60 = c.A0;
                c.V0 = unchecked(c.A0 - 0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)-1, c.V0, __prev60);
                uint __prev61 = c.V0;
                c.V0 = (c.V0 < 0x1Eu) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x1E, c.V0, __prev61);
                if (c.V0 == 0x0u)
                {
                    // Picks Hud_BuildCdPlayer's first argument. It is 0 when the signed word at
                    // 0x8011F368 is below 0x240. Otherwise it is 1 when the byte at 0x8013D930 is
                    // 4 or more. Failing both, it is 1 only when the word at GP+0x13E0 is nonzero.
                    c.T1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    uint __prev62 = c.T1;
                    c.T1 = unchecked(c.T1 - 0xC9Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)-3228), c.T1, __prev62);
                    c.V0 = b.ReadU32(c.T1 + 0x4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 0x4u, c.V0);
                    uint __prev63 = c.V0;
                    c.V0 = ((int)c.V0 < 0x240) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x240, c.V0, __prev63);
                    if (c.V0 != 0x0u)
                    {
                        c.A0 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    else
                    {
                        c.A0 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Byte read with no sign extension. The tracker is told V0 has no tracked
                        // value rather than being given one.
                        c.V0 = b.ReadU8(c.V0 - 0x26D0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint __prev64 = c.V0;
                        c.V0 = (c.V0 < 0x4u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x4, c.V0, __prev64);
                        if (c.V0 == 0x0u)
                        {
                            c.A0 = 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.V0 = b.ReadU32(c.GP + 0x13E0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x13E0u, c.V0);
                            if (c.V0 == 0x0u)
                            {
                                c.A0 = 0x0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                        }
                    }
                    // The second argument is FP, the last view's index, because this block runs
                    // only on that pass.
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    c.RA = 0x800D92A8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_BuildCdPlayer__Fii(c, m);
                    c.T1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                }
                else
                {
                    c.T1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    c.RA = 0x800D9254u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // BigBTCTime gets the shifted value, still in A0 from the range test.
                    BigBTCTime__Fi(c, m);
                    c.T1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                }
            }

            // The dashboard block runs for views whose word at 0x80113A04 + 4×FP is nonzero. That
            // table starts 0x1C bytes past the view count.
            c.T0 = b.ReadU32(c.SP + 0x6Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x6Cu, c.T0);
            uint __prev65 = c.T1;
            c.T1 = unchecked(c.T1 + 0x39E8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)14824), c.T1, __prev65);
            uint __lhs66 = c.T0;
            uint __rhs66 = c.T1;
            c.V0 = __lhs66 + __rhs66;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 9, c.V0, __lhs66, __rhs66);
            c.V0 = b.ReadU32(c.V0 + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1Cu, c.V0);
            if (c.V0 != 0x0u)
            {
                // S4 picks one of two buffers: the pointer at GP+0x18D4 for view 0 and the one at
                // GP+0x18D8 for every other view. The node at S4 + 0x14 and the eight nodes from
                // S4 + 0x4EC come from it.
                if (c.FP != 0x0u)
                {
                    c.S4 = b.ReadU32(c.GP + 0x18D8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.GP + 0x18D8u, c.S4);
                }
                else
                {
                    c.S4 = b.ReadU32(c.GP + 0x18D4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.GP + 0x18D4u, c.S4);
                }
                // The four dashboard helpers each get FP as their only register argument, in this
                // fixed order.
                c.A0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                c.RA = 0x800D92E8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DashHUD_CheckWrongWay__Fi(c, m);
                c.A0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                c.RA = 0x800D92F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DashHUD_HUDCalc__Fi(c, m);
                c.A0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                c.RA = 0x800D92F8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildNumbers0__Fi(c, m);
                c.A0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                c.RA = 0x800D9300u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800D5A44(c, m);
                // Splices the node at 0x8013F698 + 0x30×FP into the list. The word at 0x1F800000
                // holds the address of the head word. The node takes the head's old low 24 bits
                // and the head takes the node's address. The top byte of each word is kept.
                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint __prev67 = c.A0;
                c.A0 = unchecked(c.A0 - 0x968u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-2408), c.A0, __prev67);
                c.T1 = 0xFF000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                c.T0 = b.ReadU32(c.SP + 0x70u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x70u, c.T0);
                c.A1 = 0x1F800000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                uint __lhs68 = c.T0;
                uint __rhs68 = c.A0;
                c.A0 = __lhs68 + __rhs68;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 4, c.A0, __lhs68, __rhs68);
                // V1 and V0 are the node word and the head word before the splice. Only their top
                // bytes and the head's link survive into the new values.
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                c.T0 = b.ReadU32(c.SP + 0x68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x68u, c.T0);
                uint __lhs69 = c.V1;
                uint __rhs69 = c.T1;
                c.V1 = __lhs69 & __rhs69;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, __lhs69, __rhs69);
                uint __lhs70 = c.V0;
                uint __rhs70 = c.T0;
                c.V0 = __lhs70 & __rhs70;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs70, __rhs70);
                uint __lhs71 = c.V1;
                uint __rhs71 = c.V0;
                c.V1 = __lhs71 | __rhs71;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs71, __rhs71);
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                // The head word is read again after the node is written, and A0 is masked to 24
                // bits to become the head's new link. A node linked later is reached before one
                // linked earlier.
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                uint __lhs72 = c.A0;
                uint __rhs72 = c.T0;
                c.A0 = __lhs72 & __rhs72;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 8, c.A0, __lhs72, __rhs72);
                uint __lhs73 = c.V0;
                uint __rhs73 = c.T1;
                c.V1 = __lhs73 & __rhs73;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 9, c.V1, __lhs73, __rhs73);
                uint __lhs74 = c.V1;
                uint __rhs74 = c.A0;
                c.V1 = __lhs74 | __rhs74;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, __lhs74, __rhs74);
                b.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                // The extra node at S4 + 0x14 is linked only when the per-view record word at
                // +0x44C is nonzero. SP+0x74 points at this view's record.
                c.T1 = b.ReadU32(c.SP + 0x74u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x74u, c.T1);
                c.V0 = b.ReadU32(c.T1 + 0x44Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 0x44Cu, c.V0);
                if (c.V0 == 0x0u)
                {
                    c.T0 = 0xFF000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                }
                else
                {
                    c.T0 = 0xFF000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    c.V0 = b.ReadU32(c.S4 + 0x14u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x14u, c.V0);
                    c.T1 = b.ReadU32(c.SP + 0x68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x68u, c.T1);
                    uint __lhs75 = c.V0;
                    uint __rhs75 = c.T0;
                    c.V0 = __lhs75 & __rhs75;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs75, __rhs75);
                    // V1 still holds the head value stored above, so its low 24 bits are the
                    // address of the node linked last. The new node takes that as its link.
                    uint __lhs76 = c.V1;
                    uint __rhs76 = c.T1;
                    c.V1 = __lhs76 & __rhs76;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, __lhs76, __rhs76);
                    uint __lhs77 = c.V0;
                    uint __rhs77 = c.V1;
                    c.V0 = __lhs77 | __rhs77;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs77, __rhs77);
                    b.WriteU32(c.S4 + 0x14u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x14u, c.V0);
                    uint __prev78 = c.S4;
                    c.V0 = unchecked(c.S4 + 0x14u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, (short)20, c.V0, __prev78);
                    // The head is read again and its low 24 bits are replaced by S4 + 0x14, which
                    // puts this node in front.
                    c.V1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    uint __lhs79 = c.V0;
                    uint __rhs79 = c.T1;
                    c.V0 = __lhs79 & __rhs79;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs79, __rhs79);
                    uint __lhs80 = c.V1;
                    uint __rhs80 = c.T0;
                    c.V1 = __lhs80 & __rhs80;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, __lhs80, __rhs80);
                    uint __lhs81 = c.V1;
                    uint __rhs81 = c.V0;
                    c.V1 = __lhs81 | __rhs81;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs81, __rhs81);
                    b.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                }
                c.T0 = b.ReadU32(c.SP + 0x74u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x74u, c.T0);
                // The next-player panel and the eight-node run need the record word at +0x450 to
                // be nonzero. A2 is 63 (0x3F) on every path that reaches the run.
                c.V0 = b.ReadU32(c.T0 + 0x450u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x450u, c.V0);
                if (c.V0 != 0x0u)
                {
                    // The panel is skipped, leaving only the eight nodes, in any of these cases:
                    // the word at +0x454 is zero, the word at GP+0x13E0 is nonzero, or the word at
                    // 0x801144B0 equals 1.
                    c.V0 = b.ReadU32(c.T0 + 0x454u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x454u, c.V0);
                    if (c.V0 == 0x0u)
                    {
                        c.A2 = 0x3Fu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    }
                    else
                    {
                        c.A2 = 0x3Fu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = b.ReadU32(c.GP + 0x13E0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x13E0u, c.V0);
                        if (c.V0 != 0x0u)
                        {
                            c.T1 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        }
                        else
                        {
                            c.T1 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                            uint __prev82 = c.T1;
                            c.T1 = unchecked(c.T1 + 0x44A4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)17572), c.T1, __prev82);
                            c.V0 = b.ReadU32(c.T1 + 0xCu);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 0xCu, c.V0);
                            c.T0 = 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                            if (c.V0 != c.T0)
                            {
                                c.A0 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                                c.RA = 0x800D93E8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Hud_NextPlayer gets FP. A negative result, or one of 9 or more,
                                // skips the panel. A result from 0 through 8 goes on, as long as
                                // the word at GP+0x13E0, read again after the call, is still zero.
                                Hud_NextPlayer__Fi(c, m);
                                if ((int)c.V0 < 0)
                                {
                                    uint __prev83 = c.V0;
                                    c.V0 = ((int)c.V0 < 0x9u) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)9, c.V0, __prev83);
                                    // Each path that rejoins the run sets A2 to 63 again, because
                                    // the panel code reuses A2 for arguments.
                                    c.A2 = 0x3Fu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                }
                                else
                                {
                                    uint __prev84 = c.V0;
                                    c.V0 = ((int)c.V0 < 0x9u) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)9, c.V0, __prev84);
                                    if (c.V0 == 0x0u)
                                    {
                                        c.A2 = 0x3Fu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    }
                                    else
                                    {
                                        c.A2 = 0x3Fu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        c.V0 = b.ReadU32(c.GP + 0x13E0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x13E0u, c.V0);
                                        if (c.V0 != 0x0u)
                                        {
                                            c.V0 = 0x80110000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 0x80110000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            uint __prev85 = c.V0;
                                            // S1 = 0x80111F5C, the base of the layout data the
                                            // panel uses. The signed half-words at +0x970 (plus
                                            // 2), +0x128 and +0x1A0 are kept in S0, S2 and S3
                                            // across the calls.
                                            c.S1 = unchecked(c.V0 + 0x1F5Cu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)8028, c.S1, __prev85);
                                            c.A0 = c.FP;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                                            c.S0 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x970u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S1 + 0x970u, c.S0);
                                            c.S2 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x128u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S1 + 0x128u, c.S2);
                                            c.S3 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x1A0u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S1 + 0x1A0u, c.S3);
                                            uint __prev86 = c.S0;
                                            c.S0 = unchecked(c.S0 + 0x2u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)2, c.S0, __prev86);
                                            c.RA = 0x800D9424u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // The value returned by
                                            // Hud_NextPlayerNameOrCarOrTime(FP) becomes the third
                                            // argument to sprintf. sprintf formats it with the
                                            // pattern at 0x8013EBE4 into the buffer at SP+0x20.
                                            // The buffer ends where SP+0x60 begins, so the text
                                            // plus its terminator has to fit in 64 bytes.
                                            Hud_NextPlayerNameOrCarOrTime__Fi(c, m);
                                            uint __prev87 = c.SP;
                                            c.A0 = unchecked(c.SP + 0x20u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __prev87);
                                            c.A1 = 0x80140000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                            uint __prev88 = c.A1;
                                            c.A1 = unchecked(c.A1 - 0x141Cu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-5148), c.A1, __prev88);
                                            c.A2 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                                            c.RA = 0x800D9438u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            sprintf(c, m);
                                            c.A0 = 0x1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                            c.RA = 0x800D9440u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // Hud_GoTpage gets 1 before the two Hud_BuildString
                                            // calls and 0 after them.
                                            Hud_GoTpage__Fi(c, m);
                                            uint __prev89 = c.SP;
                                            c.A0 = unchecked(c.SP + 0x20u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __prev89);
                                            c.RA = 0x800D9448u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // The buffer is changed in place before either
                                            // Hud_BuildString call reads it.
                                            uppercase__FPc(c, m);
                                            uint __prev90 = c.SP;
                                            c.A0 = unchecked(c.SP + 0x20u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __prev90);
                                            // First Hud_BuildString call: 0, 0 and 0 in registers,
                                            // then 0 and 1 on the stack. Its V0 result is taken as
                                            // the text's extent when the second call is placed.
                                            c.A1 = 0x0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                            c.A2 = c.A1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                                            c.A3 = c.A1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                                            c.T1 = 0x1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                            b.WriteU32(c.SP + 0x10u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0x0u);
                                            b.WriteU32(c.SP + 0x14u, c.T1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x14u, c.T1);
                                            c.RA = 0x800D9468u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_BuildString__FPciiiib(c, m);
                                            uint __prev91 = c.SP;
                                            c.A0 = unchecked(c.SP + 0x20u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __prev91);
                                            c.A3 = 0x800000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                            uint __prev92 = c.A3;
                                            c.A3 = c.A3 | 0x8080u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)0x8080, c.A3, __prev92);
                                            uint __lhs93 = c.S0;
                                            uint __rhs93 = c.V0;
                                            // S0 = (S0 − V0) >> 1, a signed shift. Example: S0 =
                                            // 102 and V0 = 60 give an offset of 21, which is added
                                            // to x.
                                            c.S0 = __lhs93 - __rhs93;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, __lhs93, __rhs93);
                                            c.V1 = b.ReadU32(c.GP + 0x18D0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x18D0u, c.V1);
                                            c.V0 = b.ReadU32(c.GP + 0x1410u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410u, c.V0);
                                            c.T0 = b.ReadU32(c.SP + 0x60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x60u, c.T0);
                                            // x and y are the signed half-words at +0x38 and +0x3A
                                            // of the structure at GP+0x18D0. g is the word at
                                            // GP+0x1410. These set the position of every piece in
                                            // the panel.
                                            c.A1 = unchecked((uint)(short)b.ReadU16(c.V1 + 0x38u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 0x38u, c.A1);
                                            c.A2 = unchecked((uint)(short)b.ReadU16(c.V1 + 0x3Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 0x3Au, c.A2);
                                            uint __prev94 = c.S0;
                                            c.S0 = unchecked((uint)((int)c.S0 >> 1));
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 1, c.S0, __prev94);
                                            b.WriteU32(c.SP + 0x10u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0x0u);
                                            b.WriteU32(c.SP + 0x14u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                                            uint __lhs95 = c.A1;
                                            uint __rhs95 = c.S0;
                                            c.A1 = __lhs95 + __rhs95;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, __lhs95, __rhs95);
                                            uint __lhs96 = c.A2;
                                            uint __rhs96 = c.V0;
                                            c.A2 = __lhs96 + __rhs96;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, __lhs96, __rhs96);
                                            // h1 is the half-word at S1+0x12A. The second call's
                                            // second coordinate is y + g + offset − h1 + 1, and
                                            // its colour is 0x808080 in A3.
                                            c.V0 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x12Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x12Au, c.V0);
                                            uint __lhs97 = c.A2;
                                            uint __rhs97 = c.T0;
                                            c.A2 = __lhs97 + __rhs97;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, __lhs97, __rhs97);
                                            uint __lhs98 = c.A2;
                                            uint __rhs98 = c.V0;
                                            c.A2 = __lhs98 - __rhs98;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, __lhs98, __rhs98);
                                            uint __prev99 = c.A2;
                                            c.A2 = unchecked(c.A2 + 0x1u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __prev99);
                                            c.RA = 0x800D94B4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_BuildString__FPciiiib(c, m);
                                            c.A0 = 0x0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            c.RA = 0x800D94BCu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_GoTpage__Fi(c, m);
                                            uint __prev100 = c.S1;
                                            // The shape record at S1 + 0x118 is placed at x and y
                                            // + g + offset − h1. h1 lies 0x12 into that record,
                                            // and S2 lies 0x10 into it.
                                            c.A0 = unchecked(c.S1 + 0x118u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)280, c.A0, __prev100);
                                            c.A3 = 0x800000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                            uint __prev101 = c.A3;
                                            c.A3 = c.A3 | 0x8080u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)0x8080, c.A3, __prev101);
                                            c.V1 = b.ReadU32(c.GP + 0x18D0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x18D0u, c.V1);
                                            c.V0 = b.ReadU32(c.GP + 0x1410u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410u, c.V0);
                                            c.T1 = b.ReadU32(c.SP + 0x60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x60u, c.T1);
                                            c.A2 = unchecked((uint)(short)b.ReadU16(c.V1 + 0x3Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 0x3Au, c.A2);
                                            c.A1 = unchecked((uint)(short)b.ReadU16(c.V1 + 0x38u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 0x38u, c.A1);
                                            uint __lhs102 = c.A2;
                                            uint __rhs102 = c.V0;
                                            c.A2 = __lhs102 + __rhs102;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, __lhs102, __rhs102);
                                            c.V0 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x12Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x12Au, c.V0);
                                            uint __lhs103 = c.A2;
                                            uint __rhs103 = c.T1;
                                            c.A2 = __lhs103 + __rhs103;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 9, c.A2, __lhs103, __rhs103);
                                            uint __lhs104 = c.A2;
                                            uint __rhs104 = c.V0;
                                            c.A2 = __lhs104 - __rhs104;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, __lhs104, __rhs104);
                                            c.RA = 0x800D94F0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
                                            uint __prev105 = c.S1;
                                            // The shape record at S1 + 0x12C is placed at x + S2 +
                                            // S3. Its second coordinate subtracts the half-word at
                                            // S1+0x13E, which lies 0x12 into this record.
                                            c.A0 = unchecked(c.S1 + 0x12Cu);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)300, c.A0, __prev105);
                                            c.A3 = 0x800000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                            uint __prev106 = c.A3;
                                            c.A3 = c.A3 | 0x8080u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)0x8080, c.A3, __prev106);
                                            c.V0 = b.ReadU32(c.GP + 0x18D0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18D0u, c.V0);
                                            c.T0 = b.ReadU32(c.SP + 0x60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x60u, c.T0);
                                            c.A1 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x38u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x38u, c.A1);
                                            c.A2 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x3Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 0x3Au, c.A2);
                                            c.V0 = b.ReadU32(c.GP + 0x1410u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410u, c.V0);
                                            uint __lhs107 = c.A1;
                                            uint __rhs107 = c.S2;
                                            c.A1 = __lhs107 + __rhs107;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, __lhs107, __rhs107);
                                            uint __lhs108 = c.A1;
                                            uint __rhs108 = c.S3;
                                            c.A1 = __lhs108 + __rhs108;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 19, c.A1, __lhs108, __rhs108);
                                            uint __lhs109 = c.A2;
                                            uint __rhs109 = c.V0;
                                            c.A2 = __lhs109 + __rhs109;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, __lhs109, __rhs109);
                                            c.V0 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x13Eu));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x13Eu, c.V0);
                                            uint __lhs110 = c.A2;
                                            uint __rhs110 = c.T0;
                                            c.A2 = __lhs110 + __rhs110;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, __lhs110, __rhs110);
                                            uint __lhs111 = c.A2;
                                            uint __rhs111 = c.V0;
                                            c.A2 = __lhs111 - __rhs111;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, __lhs111, __rhs111);
                                            c.RA = 0x800D952Cu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
                                            c.A0 = 0x0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            // Flat box under the text row: it starts at x + 2 with
                                            // length S2 + S3 + 3, its top is y + g + offset − h1,
                                            // and h1 goes on the stack.
                                            uint __lhs112 = c.S2;
                                            uint __rhs112 = c.S3;
                                            c.A3 = __lhs112 + __rhs112;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 18, 19, c.A3, __lhs112, __rhs112);
                                            c.V0 = b.ReadU32(c.GP + 0x18D0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18D0u, c.V0);
                                            c.V1 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x12Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 0x12Au, c.V1);
                                            c.T1 = b.ReadU32(c.SP + 0x60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x60u, c.T1);
                                            c.A1 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x38u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x38u, c.A1);
                                            c.A2 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x3Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 0x3Au, c.A2);
                                            c.V0 = b.ReadU32(c.GP + 0x1410u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410u, c.V0);
                                            uint __prev113 = c.A3;
                                            c.A3 = unchecked(c.A3 + 0x3u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)3, c.A3, __prev113);
                                            b.WriteU32(c.SP + 0x10u, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10u, c.V1);
                                            b.WriteU32(c.SP + 0x14u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                                            b.WriteU32(c.SP + 0x18u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                                            b.WriteU32(c.SP + 0x1Cu, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                                            uint __prev114 = c.A1;
                                            c.A1 = unchecked(c.A1 + 0x2u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, __prev114);
                                            uint __lhs115 = c.A2;
                                            uint __rhs115 = c.V0;
                                            c.A2 = __lhs115 + __rhs115;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, __lhs115, __rhs115);
                                            uint __lhs116 = c.A2;
                                            uint __rhs116 = c.T1;
                                            c.A2 = __lhs116 + __rhs116;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 9, c.A2, __lhs116, __rhs116);
                                            uint __lhs117 = c.A2;
                                            uint __rhs117 = c.V1;
                                            c.A2 = __lhs117 - __rhs117;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, __lhs117, __rhs117);
                                            c.RA = 0x800D9574u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_FBuildF4__FiiiiiUlcc(c, m);
                                            c.V0 = 0x80140000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            uint __prev118 = c.V0;
                                            c.V0 = unchecked(c.V0 - 0x1468u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-5224), c.V0, __prev118);
                                            uint __lhs119 = c.FP;
                                            uint __rhs119 = c.V0;
                                            c.V0 = __lhs119 + __rhs119;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 2, c.V0, __lhs119, __rhs119);
                                            // One byte per view at 0x8013EB98 + FP. Nonzero gives
                                            // 2 and zero gives 3 as the SP+0x10 value of the next
                                            // box.
                                            c.V0 = b.ReadU8(c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            if (c.V0 != 0x0u)
                                            {
                                                c.V1 = 0x2u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            }
                                            else
                                            {
                                                c.V1 = 0x2u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                c.V1 = 0x3u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            }
                                            c.A0 = 0x0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            c.V0 = b.ReadU32(c.GP + 0x18D0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18D0u, c.V0);
                                            c.T0 = b.ReadU32(c.SP + 0x60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x60u, c.T0);
                                            c.A1 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x38u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x38u, c.A1);
                                            c.A2 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x3Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 0x3Au, c.A2);
                                            c.V0 = b.ReadU32(c.GP + 0x1410u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410u, c.V0);
                                            // Left edge box at x and y + g + offset, with 3 in A3.
                                            c.A3 = 0x3u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                            b.WriteU32(c.SP + 0x10u, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10u, c.V1);
                                            b.WriteU32(c.SP + 0x14u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                                            b.WriteU32(c.SP + 0x18u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                                            b.WriteU32(c.SP + 0x1Cu, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                                            uint __lhs120 = c.A2;
                                            uint __rhs120 = c.V0;
                                            c.A2 = __lhs120 + __rhs120;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, __lhs120, __rhs120);
                                            uint __lhs121 = c.A2;
                                            uint __rhs121 = c.T0;
                                            c.A2 = __lhs121 + __rhs121;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, __lhs121, __rhs121);
                                            c.RA = 0x800D95CCu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_FBuildF4__FiiiiiUlcc(c, m);
                                            c.A0 = 0x0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            c.A3 = 0x3u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                            c.V0 = b.ReadU32(c.GP + 0x18D0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18D0u, c.V0);
                                            c.T1 = b.ReadU32(c.SP + 0x60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x60u, c.T1);
                                            c.A1 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x38u));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x38u, c.A1);
                                            c.A2 = unchecked((uint)(short)b.ReadU16(c.V0 + 0x3Au));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 0x3Au, c.A2);
                                            c.V0 = c.A3;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                                            b.WriteU32(c.SP + 0x10u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
                                            b.WriteU32(c.SP + 0x14u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
                                            b.WriteU32(c.SP + 0x18u, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0x0u);
                                            b.WriteU32(c.SP + 0x1Cu, 0x0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1Cu, 0x0u);
                                            // Right edge box. It starts at x + S2 + S3 + (the
                                            // half-word at S1+0x13C, 0x10 into the second record)
                                            // − 3 and gets the same top and 3 in both A3 and
                                            // SP+0x10.
                                            c.V0 = unchecked((uint)(short)b.ReadU16(c.S1 + 0x13Cu));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x13Cu, c.V0);
                                            uint __lhs122 = c.A1;
                                            uint __rhs122 = c.S2;
                                            c.A1 = __lhs122 + __rhs122;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, __lhs122, __rhs122);
                                            uint __lhs123 = c.A1;
                                            uint __rhs123 = c.S3;
                                            c.A1 = __lhs123 + __rhs123;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 19, c.A1, __lhs123, __rhs123);
                                            uint __lhs124 = c.A1;
                                            uint __rhs124 = c.V0;
                                            c.A1 = __lhs124 + __rhs124;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __lhs124, __rhs124);
                                            c.V0 = b.ReadU32(c.GP + 0x1410u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410u, c.V0);
                                            uint __prev125 = c.A1;
                                            c.A1 = unchecked(c.A1 - 0x3u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-3, c.A1, __prev125);
                                            uint __lhs126 = c.A2;
                                            uint __rhs126 = c.V0;
                                            c.A2 = __lhs126 + __rhs126;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, __lhs126, __rhs126);
                                            uint __lhs127 = c.A2;
                                            uint __rhs127 = c.T1;
                                            c.A2 = __lhs127 + __rhs127;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 9, c.A2, __lhs127, __rhs127);
                                            c.RA = 0x800D961Cu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Hud_FBuildF4__FiiiiiUlcc(c, m);
                                            // Sets A2 back to 63, which the node run below counts
                                            // from.
                                            c.A2 = 0x3Fu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A1, the address of the head word, is loaded again instead of relying on any
                    // earlier register value. A0 starts at S4 + 0x4EC.
                    c.A1 = 0x1F800000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                    uint __prev128 = c.S4;
                    c.A0 = unchecked(c.S4 + 0x4ECu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, (short)1260, c.A0, __prev128);
                    // Links eight nodes spaced 20 bytes apart. A2 goes from 64 to 71. Each step
                    // links A0 and then moves it on, and the loop stops once A2 reaches 71 (0x47).
                    // The last node, at S4 + 0x578, ends up first in the list.
                    for(;;)
                    {
                        Interrupts.Poll(c, m);
                        uint __prev129 = c.A2;
                        // A2 counts up at the top of each step, so a start of 63 gives exactly
                        // eight links.
                        c.A2 = unchecked(c.A2 + 0x1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __prev129);
                        c.T0 = 0xFF000000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                        c.V0 = b.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        c.V1 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                        c.T1 = b.ReadU32(c.SP + 0x68u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x68u, c.T1);
                        uint __lhs130 = c.V0;
                        uint __rhs130 = c.T0;
                        c.V0 = __lhs130 & __rhs130;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs130, __rhs130);
                        uint __lhs131 = c.V1;
                        uint __rhs131 = c.T1;
                        c.V1 = __lhs131 & __rhs131;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, __lhs131, __rhs131);
                        uint __lhs132 = c.V0;
                        uint __rhs132 = c.V1;
                        c.V0 = __lhs132 | __rhs132;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs132, __rhs132);
                        uint __lhs133 = c.A0;
                        uint __rhs133 = c.T1;
                        // The node's address is masked before the node word is written, and then
                        // becomes the head's new link.
                        c.V1 = __lhs133 & __rhs133;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, __lhs133, __rhs133);
                        b.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        uint __lhs134 = c.V0;
                        uint __rhs134 = c.T0;
                        c.V0 = __lhs134 & __rhs134;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs134, __rhs134);
                        uint __lhs135 = c.V0;
                        uint __rhs135 = c.V1;
                        c.V0 = __lhs135 | __rhs135;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs135, __rhs135);
                        b.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        uint __prev136 = c.A2;
                        c.V0 = ((int)c.A2 < 0x47) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)0x47, c.V0, __prev136);
                        if (c.V0 == 0x0u)
                        {
                            break;
                        }
                        uint __prev137 = c.A0;
                        c.A0 = unchecked(c.A0 + 0x14u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, __prev137);
                    }
                    uint __prev138 = c.A0;
                    c.A0 = unchecked(c.A0 + 0x14u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, __prev138);
                }
            }
            // Hud_BuildReplay runs only for view 0, and only when the word at 0x8013E6D8 is 2 or
            // more and the word at 0x80118300 is zero.
            if (c.FP != 0x0u)
            {
                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 0x1928u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1928u, c.V0);
                uint __prev139 = c.V0;
                c.V0 = ((int)c.V0 < 0x2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x2, c.V0, __prev139);
                if (c.V0 == 0x0u)
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 0x7D00u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7D00u, c.V0);
                    if (c.V0 == 0x0u)
                    {
                        uint __prev140 = c.A0;
                        c.A0 = unchecked(c.A0 - 0x908u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-2312), c.A0, __prev140);
                        c.RA = 0x800D96B0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_BuildReplay__Fv(c, m);
                        c.A0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                }
            }
            // The node at 0x8013F6F8 + 0x30×FP is linked on every pass, spliced the same way as
            // the dashboard node. Both arms above leave A0 = 0x80140000 for this.
            uint __prev141 = c.A0;
            c.A0 = unchecked(c.A0 - 0x908u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-2312), c.A0, __prev141);
            c.T1 = 0xFF000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            c.T0 = b.ReadU32(c.SP + 0x70u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x70u, c.T0);
            c.A1 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            uint __lhs142 = c.T0;
            uint __rhs142 = c.A0;
            c.A0 = __lhs142 + __rhs142;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 4, c.A0, __lhs142, __rhs142);
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.T0 = b.ReadU32(c.SP + 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x68u, c.T0);
            uint __lhs143 = c.V1;
            uint __rhs143 = c.T1;
            c.V1 = __lhs143 & __rhs143;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, __lhs143, __rhs143);
            uint __lhs144 = c.V0;
            uint __rhs144 = c.T0;
            c.V0 = __lhs144 & __rhs144;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs144, __rhs144);
            uint __lhs145 = c.V1;
            uint __rhs145 = c.V0;
            c.V1 = __lhs145 | __rhs145;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs145, __rhs145);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            uint __lhs146 = c.A0;
            uint __rhs146 = c.T0;
            // A0 becomes the node's 24-bit address, which is then stored into the head word's low
            // bits.
            c.A0 = __lhs146 & __rhs146;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 8, c.A0, __lhs146, __rhs146);
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.T0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            uint __lhs147 = c.V0;
            uint __rhs147 = c.T1;
            c.V0 = __lhs147 & __rhs147;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs147, __rhs147);
            uint __lhs148 = c.V0;
            uint __rhs148 = c.A0;
            c.V0 = __lhs148 | __rhs148;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __lhs148, __rhs148);
            b.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            // Same per-view word at 0x80113A04 + 4×FP as the dashboard test.
            c.T1 = b.ReadU32(c.SP + 0x6Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x6Cu, c.T1);
            uint __prev149 = c.T0;
            c.T0 = unchecked(c.T0 + 0x39E8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)14824), c.T0, __prev149);
            uint __lhs150 = c.T1;
            uint __rhs150 = c.T0;
            c.V0 = __lhs150 + __rhs150;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, __lhs150, __rhs150);
            c.V0 = b.ReadU32(c.V0 + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1Cu, c.V0);
            if (c.V0 != 0x0u)
            {
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint __prev151 = c.V0;
                c.V0 = unchecked(c.V0 - 0x1468u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-5224), c.V0, __prev151);
                uint __lhs152 = c.FP;
                uint __rhs152 = c.V0;
                c.V0 = __lhs152 + __rhs152;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 2, c.V0, __lhs152, __rhs152);
                c.V0 = b.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Hud_BuildWingmanInterface(FP) also needs the view's byte at 0x8013EB98 to be
                // nonzero and the word at 0x8013E6D8 to be below 2, the opposite of the replay
                // test.
                if (c.V0 != 0x0u)
                {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 0x1928u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1928u, c.V0);
                    uint __prev153 = c.V0;
                    c.V0 = ((int)c.V0 < 0x2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x2, c.V0, __prev153);
                    if (c.V0 != 0x0u)
                    {
                        c.A0 = c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                        c.RA = 0x800D9758u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_BuildWingmanInterface__Fi(c, m);
                    }
                }
            }
            // End of pass. A2 points at the per-view entry at 0x8013EC30 + 4×FP and A0 at the node
            // 0x8013F6A4 + 0x30×FP. Both are worked out from the current offsets before those move
            // on.
            c.A2 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint __prev154 = c.A2;
            c.A2 = unchecked(c.A2 - 0x13D0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-5072), c.A2, __prev154);
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint __prev155 = c.A0;
            c.A0 = unchecked(c.A0 - 0x95Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-2396), c.A0, __prev155);
            c.T1 = b.ReadU32(c.SP + 0x6Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x6Cu, c.T1);
            c.T0 = b.ReadU32(c.SP + 0x70u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x70u, c.T0);
            c.A1 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            uint __lhs156 = c.T1;
            uint __rhs156 = c.A2;
            c.A2 = __lhs156 + __rhs156;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 9, 6, c.A2, __lhs156, __rhs156);
            uint __prev157 = c.T1;
            // The offsets advance by 4, 0x30 and 0xB4, keeping them equal to 4×FP, 0x30×FP and
            // 0x801144A4 + 0xB4×FP for the next pass.
            c.T1 = unchecked(c.T1 + 0x4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)4, c.T1, __prev157);
            uint __lhs158 = c.T0;
            uint __rhs158 = c.A0;
            c.A0 = __lhs158 + __rhs158;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 4, c.A0, __lhs158, __rhs158);
            uint __prev159 = c.T0;
            c.T0 = unchecked(c.T0 + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)48, c.T0, __prev159);
            b.WriteU32(c.SP + 0x6Cu, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x6Cu, c.T1);
            c.T1 = 0xFF000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            b.WriteU32(c.SP + 0x70u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x70u, c.T0);
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.T0 = b.ReadU32(c.SP + 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x68u, c.T0);
            uint __lhs160 = c.V1;
            uint __rhs160 = c.T1;
            c.V1 = __lhs160 & __rhs160;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, __lhs160, __rhs160);
            uint __lhs161 = c.V0;
            uint __rhs161 = c.T0;
            c.V0 = __lhs161 & __rhs161;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs161, __rhs161);
            uint __lhs162 = c.V1;
            uint __rhs162 = c.V0;
            c.V1 = __lhs162 | __rhs162;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs162, __rhs162);
            c.T0 = 0xFF000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // Links the end-of-pass node, which puts it ahead of every node linked earlier in this
            // pass.
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            c.T1 = b.ReadU32(c.SP + 0x74u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x74u, c.T1);
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint __prev163 = c.T1;
            c.T1 = unchecked(c.T1 + 0xB4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)180, c.T1, __prev163);
            b.WriteU32(c.SP + 0x74u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x74u, c.T1);
            c.T1 = b.ReadU32(c.SP + 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x68u, c.T1);
            uint __lhs164 = c.V0;
            uint __rhs164 = c.T0;
            c.V0 = __lhs164 & __rhs164;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs164, __rhs164);
            uint __lhs165 = c.A0;
            uint __rhs165 = c.T1;
            c.A0 = __lhs165 & __rhs165;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 9, c.A0, __lhs165, __rhs165);
            uint __lhs166 = c.V0;
            uint __rhs166 = c.A0;
            c.V0 = __lhs166 | __rhs166;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __lhs166, __rhs166);
            b.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            // Draw_StopRenderingView gets the same table word that func_800BEDAC received at the
            // start of the pass. FP is raised before the call, so the callee sees the next view's
            // index in FP.
            c.A0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
            uint __prev167 = c.FP;
            c.FP = unchecked(c.FP + 0x1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)1, c.FP, __prev167);
            c.RA = 0x800D97E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_StopRenderingView__Fi(c, m);
            // T0 = 0x80110000 again for the count read at the loop head.
            c.T0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        }
        // The epilogue reloads RA, FP and S0–S7 from the slots the prologue wrote and frees the
        // 0xA0 bytes, so SP goes back to its value on entry.
        c.RA = b.ReadU32(c.SP + 0x9Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x9Cu, c.RA);
        c.FP = b.ReadU32(c.SP + 0x98u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x98u, c.FP);
        c.S7 = b.ReadU32(c.SP + 0x94u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x94u, c.S7);
        c.S6 = b.ReadU32(c.SP + 0x90u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x90u, c.S6);
        c.S5 = b.ReadU32(c.SP + 0x8Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x8Cu, c.S5);
        c.S4 = b.ReadU32(c.SP + 0x88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x88u, c.S4);
        c.S3 = b.ReadU32(c.SP + 0x84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x84u, c.S3);
        c.S2 = b.ReadU32(c.SP + 0x80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x80u, c.S2);
        c.S1 = b.ReadU32(c.SP + 0x7Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x7Cu, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x78u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x78u, c.S0);
        uint __restoreSp = c.SP;
        c.SP = unchecked(c.SP + 0xA0u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)160, c.SP, __restoreSp);
        return;
    }
}
