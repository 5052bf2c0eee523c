/*
 * Draws the track-select screen's video wall for one frame, working on an emulated CPU context and
 * memory. It opens an 88-byte stack frame and saves the callee-saved registers there. It fills a
 * stack buffer with the current track's data, then draws text, a background image and a
 * translucent square, and resets the blend mode. If bit 0 of the halfword at screen+58 is set and
 * the word at screen+664 is zero, it refreshes the wall images once. It always ends by updating
 * the transition of the wall object at screen+608 and drawing it. Each register step is mirrored
 * to PgxpCpu while CpuTracking is on. The second method sends input handling through hook slot
 * 723.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawVideoWall__18tScreenTrackSelect_Orig(CpuContext c, IMemory m)
    {
        var mp = (PSMemory)m;
        uint __sp = c.SP;
        // Frame layout: the outgoing stack arguments are at +16 and +20, the track buffer starts
        // at +24, and the saved S0, S1, S2 and RA are at +72 to +84.
        c.SP -= 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-88), c.SP, __sp);
        mp.WriteU32(c.SP + 76, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
        // The screen pointer moves from A0 into S1 so that it survives the calls below, which
        // reuse the argument registers.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Each __n local keeps the operand's old value for the Pgxp call that follows it.
        uint __0 = c.V1;
        c.V1 = c.V1 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)22712, c.V1, __0);
        mp.WriteU32(c.SP + 84, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84, c.RA);
        mp.WriteU32(c.SP + 80, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
        mp.WriteU32(c.SP + 72, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
        // A byte at offset 70 of the table acts as an index. It is added to the table base, and
        // the byte at index+35 becomes A1. For example, index 3 reads base+38.
        c.V0 = mp.ReadU8(c.V1 + 70);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint __1 = c.A0;
        c.A0 = c.A0 + 23816;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23816, c.A0, __1);
        uint __2 = c.V0;
        uint __3 = c.V1;
        c.V0 = __2 + __3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __2, __3);
        c.A1 = mp.ReadU8(c.V0 + 35);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        uint __4 = c.SP;
        // A2 points GetTrack at the stack buffer. Later the code reads buffer bytes 42 (SP+66) and
        // 3 (SP+27) from it.
        c.A2 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)24, c.A2, __4);
        // RA holds the guest return address that the callee sees.
        c.RA = 2147754776;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetTrack__13tTrackManagersR17tTrackInformation(c, m);
        c.A1 = 478;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 33;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A0 = mp.ReadU8(c.SP + 66);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The fifth and sixth arguments go on the stack at +16 and +20, because A0 to A3 carry
        // only the first four.
        mp.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
        mp.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        uint __5 = c.A0;
        // The text call's first argument is the buffer byte plus 67. For example, a byte of 5
        // gives 72.
        c.A0 = c.A0 + 67;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)67, c.A0, __5);
        c.RA = 2147754812;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 150;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mp.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // The fourth argument is the first word of the screen object. The value 150 at SP+16 is
        // the fifth.
        c.A3 = mp.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1, c.A3);
        c.A2 = 28;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147754840;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 320;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 160;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S2 stays 1 across the calls below. It serves as a stack argument, as the bit-0 mask, and
        // as the value stored at +664.
        c.S2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        mp.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        mp.WriteU32(c.SP + 20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
        c.RA = 2147754876;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147754884;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FeDraw_SetABRMode__Fi(c, m);
        // This is a 16-bit read. ANDing it with 1 keeps only the lowest bit.
        c.V0 = mp.ReadU16(c.S1 + 58);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 58, c.V0);
        uint __6 = c.V0;
        uint __7 = c.S2;
        c.V0 = __6 & __7;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, __6, __7);
        // Both branches set S0 to screen+608. Only a set bit can lead to an image refresh.
        if (c.V0 == 0) {
        uint __8 = c.S1;
        c.S0 = c.S1 + 608;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)608, c.S0, __8);
        } else {
        uint __9 = c.S1;
        c.S0 = c.S1 + 608;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)608, c.S0, __9);
        c.V0 = mp.ReadU32(c.S1 + 664);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 664, c.V0);
        // A zero at +664 means the refresh has not run yet. Writing 1 there afterwards makes later
        // frames skip it until something clears the field.
        if (c.V0 == 0) {
        // Buffer byte 3 from GetTrack becomes the second argument to func_80036BCC.
        c.A1 = mp.ReadU8(c.SP + 27);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147754932;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80036BCC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147754940;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        UpdateImages__10tVideoWall(c, m);
        mp.WriteU32(c.S1 + 664, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 664, c.S2);
        uint __10 = c.S1;
        c.S0 = c.S1 + 608;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)608, c.S0, __10);
        }}
        // This is the shared tail. The transition update runs before Draw, both on the wall object
        // in S0.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147754956;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        UpdateTransition__10tVideoWall(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147754964;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw__10tVideoWall(c, m);
        // The saved registers are reloaded from the frame, and SP+=88 releases the frame opened at
        // entry.
        c.RA = mp.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA);
        c.S2 = mp.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
        c.S1 = mp.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
        c.S0 = mp.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
        uint __11 = c.SP;
        c.SP += 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, __11);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(723)]
    public static void ProcessInput__18tScreenTrackSelect7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        // A registered hook replaces the original entirely, and the _Orig method is then not
        // called. With an empty slot, the call falls through unchanged.
        var hook = __HookSlots[723];
        if (hook is not null) { hook(c, m); return; }
        ProcessInput__18tScreenTrackSelect7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }
}
