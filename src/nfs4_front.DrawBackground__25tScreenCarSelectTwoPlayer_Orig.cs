/*
 * Draws one frame of the background for the car-select screen object passed in A0, working on an
 * emulated register context and memory. It first restricts drawing to a 512-wide rectangle taken
 * from the current draw environment. It then queries the object's virtual methods into a stack
 * buffer, and either draws a rounded panel plus a call to func_8003AC64 or a fallback set of
 * calls. Next it manages brightness and the video wall by comparing a global word with a stamp
 * kept at object offset 892, uploads shapes once loaded, and makes two more virtual calls. Finally
 * it sets a draw area again, using the lower half of the height when the flag byte at offset 556
 * of a global object equals 1; each `if (CpuTracking)` line reports the step just done to PgxpCpu.
 */
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class nfs4_front {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void DrawBackground__25tScreenCarSelectTwoPlayer_Orig (CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    uint _tmp;
    // Reserves a 296-byte frame laid out as follows: 16..32 holds stack arguments for calls taking
    // more than four values, 40..46 a panel rectangle, 48 onward a buffer filled by virtual calls,
    // 256..262 a draw-area rectangle, and 264..288 the saved S0..S5 and RA.
    _tmp = c.SP;
    c.SP = c.SP - 296;
    if (CpuTracking) PgxpCpu.Addi(29, 29, (short)(-296), c.SP, _tmp);
    mem.WriteU32(c.SP + 264, c.S0);
    if (CpuTracking) PgxpCpu.Sw(16, c.SP + 264, c.S0);
    // S0 keeps the screen object for the whole function, because A0 is overwritten as the first
    // argument of every call made below.
    c.S0 = c.A0;
    if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    c.V0 = 2148794368;
    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
    // Both arguments of Draw_GetDRAWENV__Fii come from global words. Its result in V0 is moved to
    // S5, and only the halfword at S5+2 is used afterwards, as the y of both draw-area rectangles.
    c.A0 = mem.ReadU32(c.V0 - 6480);
    if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 6480, c.A0);
    c.V0 = 2148794368;
    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A1 = mem.ReadU32(c.V0 - 5476);
    if (CpuTracking) PgxpCpu.Lw(5, c.V0 - 5476, c.A1);
    mem.WriteU32(c.SP + 280, c.S4);
    if (CpuTracking) PgxpCpu.Sw(20, c.SP + 280, c.S4);
    // S4 is the default third argument (79) for func_8003AC64 on the panel path; it is raised to
    // 184 only when the flag byte equals 1.
    c.S4 = 79;
    if (CpuTracking) PgxpCpu.Const(20, c.S4);
    mem.WriteU32(c.SP + 288, c.RA);
    if (CpuTracking) PgxpCpu.Sw(31, c.SP + 288, c.RA);
    mem.WriteU32(c.SP + 284, c.S5);
    if (CpuTracking) PgxpCpu.Sw(21, c.SP + 284, c.S5);
    mem.WriteU32(c.SP + 276, c.S3);
    if (CpuTracking) PgxpCpu.Sw(19, c.SP + 276, c.S3);
    mem.WriteU32(c.SP + 272, c.S2);
    if (CpuTracking) PgxpCpu.Sw(18, c.SP + 272, c.S2);
    mem.WriteU32(c.SP + 268, c.S1);
    if (CpuTracking) PgxpCpu.Sw(17, c.SP + 268, c.S1);
    // RA is loaded with a fixed return address before each direct call, matching the link value
    // the callee would see in the emulated context.
    c.RA = 2147739768;
    if (CpuTracking) PgxpCpu.Const(31, c.RA);
    nfs4_nfs4.Draw_GetDRAWENV__Fii(c, m);
    // 0x1F800004 holds a bump pointer to free packet memory, and 0x1F800000 holds the address of
    // the list head word that the new packet is linked behind.
    c.T1 = 528482304;
    if (CpuTracking) PgxpCpu.Lui(9, c.T1);
    _tmp = c.T1;
    c.T1 = c.T1 | 4;
    if (CpuTracking) PgxpCpu.Ori(9, 9, (ushort)4, c.T1, _tmp);
    c.A3 = 16711680;
    if (CpuTracking) PgxpCpu.Lui(7, c.A3);
    _tmp = c.A3;
    c.A3 = c.A3 | 65535;
    if (CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, _tmp);
    _tmp = c.SP;
    // Fills the draw-area rectangle at SP+256 with x = 0, y = halfword at S5+2, width = 512, and
    // height = halfword read from the global at offset -4244.
    c.A1 = c.SP + 256;
    if (CpuTracking) PgxpCpu.Addi(5, 29, (short)256, c.A1, _tmp);
    c.A0 = mem.ReadU32(c.T1);
    if (CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
    c.S5 = c.V0;
    if (CpuTracking) PgxpCpu.Move(21, 2, c.S5);
    mem.WriteU16(c.SP + 256, (ushort)0);
    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 256, 0);
    c.V1 = mem.ReadU16(c.S5 + 2);
    if (CpuTracking) PgxpCpu.Lh(3, c.S5 + 2, c.V1);
    c.V0 = 512;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.SP + 260, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 260, c.V0);
    c.V0 = 2148794368;
    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU16(c.V0 - 4244);
    if (CpuTracking) PgxpCpu.Lh(2, c.V0 - 4244, c.V0);
    c.A2 = 528482304;
    if (CpuTracking) PgxpCpu.Lui(6, c.A2);
    c.A2 = mem.ReadU32(c.A2);
    if (CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
    c.T0 = 4278190080;
    if (CpuTracking) PgxpCpu.Lui(8, c.T0);
    mem.WriteU16(c.SP + 258, (ushort)c.V1);
    if (CpuTracking) PgxpCpu.Sh(3, c.SP + 258, c.V1);
    mem.WriteU16(c.SP + 262, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 262, c.V0);
    // The packet's first word keeps its own top byte but takes the low 24 bits of the head word,
    // so it now links to whatever the head linked to. For example, a head word of 0x00123456 gives
    // the packet a link of 0x123456.
    c.V1 = mem.ReadU32(c.A0);
    if (CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    c.V0 = mem.ReadU32(c.A2);
    if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
    _tmp = c.V1;
    var t6_0 = c.T0; 
    c.V1 = _tmp & t6_0;
    if (CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, _tmp, t6_0);
    _tmp = c.V0;
    var t7_0 = c.A3; 
    c.V0 = _tmp & t7_0;
    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, _tmp, t7_0);
    _tmp = c.V1;
    var v0_0 = c.V0; 
    c.V1 = _tmp | v0_0;
    if (CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _tmp, v0_0);
    mem.WriteU32(c.A0, c.V1);
    if (CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
    c.V0 = mem.ReadU32(c.A2);
    if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
    _tmp = c.A0;
    c.V1 = c.A0 + 12;
    if (CpuTracking) PgxpCpu.Addi(3, 4, (short)12, c.V1, _tmp);
    // Advances the bump pointer by 12 bytes so the packet at A0 stays reserved; SetDrawArea_nfs4
    // later fills it, with the rectangle in A1.
    mem.WriteU32(c.T1, c.V1);
    if (CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
    _tmp = c.A0;
    var t3_0 = c.A3; 
    c.V1 = _tmp & t3_0;
    if (CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, _tmp, t3_0);
    _tmp = c.V0;
    var t0_0 = c.T0; 
    c.V0 = _tmp & t0_0;
    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _tmp, t0_0);
    _tmp = c.V0;
    var v1_0 = c.V1; 
    c.V0 = _tmp | v1_0;
    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _tmp, v1_0);
    // The head keeps its top byte and takes the packet's low 24 bits, completing the insertion.
    // The list order therefore depends on the two reads of the head word happening before this
    // write.
    mem.WriteU32(c.A2, c.V0);
    if (CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
    c.RA = 2147739896;
    if (CpuTracking) PgxpCpu.Const(31, c.RA);
    // SetDrawArea_nfs4 receives the packet in A0 and the rectangle in A1; A2 and A3 still hold the
    // head address and the 24-bit mask.
    nfs4_nfs4.SetDrawArea_nfs4(c, m);
    // S2 keeps the upper half of the global area so that the object pointer at S2+6568 can be
    // reread. Its byte at offset 556 is reloaded after calls instead of being cached in a
    // register.
    c.S2 = 2147811328;
    if (CpuTracking) PgxpCpu.Lui(18, c.S2);
    c.V1 = mem.ReadU32(c.S2 + 6568);
    if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 6568, c.V1);
    c.V0 = 290;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    // Fills the panel rectangle at SP+40 with x = 290, y = 25, width = 200, and height = 12. Only
    // when the flag byte equals 1 is y changed to 130.
    mem.WriteU16(c.SP + 40, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
    c.V0 = 25;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.SP + 42, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
    c.V0 = mem.ReadU8(c.V1 + 556);
    if (CpuTracking) PgxpCpu.Invalidate(r: 2);
    c.S3 = 1;
    if (CpuTracking) PgxpCpu.Const(19, c.S3);
    // Both arms load 200 for the width; only the equal arm also stores 130 as y beforehand.
    if (c.V0 != c.S3) {
        c.V0 = 200;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V0 = 200;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 130;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 42, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
        c.V0 = 200;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    mem.WriteU16(c.SP + 44, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
    c.V0 = 12;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    _tmp = c.SP;
    // S1 points to the buffer at SP+48, which virtual calls receive in A1. Later code reads byte 0
    // of it as a signed x offset and byte 7 (SP+55) as a brightness selector.
    c.S1 = c.SP + 48;
    if (CpuTracking) PgxpCpu.Addi(17, 29, (short)48, c.S1, _tmp);
    mem.WriteU16(c.SP + 46, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
    // Performs a virtual call. The word at S0+96 is a table; the signed halfword at table+104 is
    // added to S0 to form the callee's object pointer, and the word at table+108 is the target
    // address passed to Dispatcher.Call. For example, a halfword of -8 hands the callee S0-8.
    c.V0 = mem.ReadU32(c.S0 + 96);
    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
    c.A1 = c.S1;
    if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 104);
    if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 104, c.A0);
    c.V0 = mem.ReadU32(c.V0 + 108);
    if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 108, c.V0);
    _tmp = c.S0;
    var a0_0 = c.A0; 
    c.A0 = _tmp + a0_0;
    if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _tmp, a0_0);
    c.RA = 2147739992;
    Dispatcher.Call(c, m, c.V0);
    // A nonzero result from that call selects the panel path; zero selects the fallback in the
    // else arm.
    if (c.V0 != 0) {
        // Panel y becomes 20, or 128 when the flag byte equals 1; that case also sets S4 to 184.
        // The 128 loaded in the other arm is never stored.
        c.V1 = 20;
        if (CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 6568);
        if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 6568, c.V0);
        mem.WriteU16(c.SP + 42, (ushort)c.V1);
        if (CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
        c.V0 = mem.ReadU8(c.V0 + 556);
        if (CpuTracking) PgxpCpu.Invalidate(r: 2);
        if (c.V0 != c.S3) {
            c.V0 = 128;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 128;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S4 = 184;
            if (CpuTracking) PgxpCpu.Const(20, c.S4);
            mem.WriteU16(c.SP + 42, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
        }
        // The word at S0+924 grows by 3 each time this path runs and is later passed as a stack
        // argument. The fallback path passes it without incrementing it.
        c.V0 = mem.ReadU32(c.S0 + 924);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 924, c.V0);
        _tmp = c.SP;
        c.A1 = c.SP + 40;
        if (CpuTracking) PgxpCpu.Addi(5, 29, (short)40, c.A1, _tmp);
        _tmp = c.V0;
        c.V0 = c.V0 + 3;
        if (CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, _tmp);
        mem.WriteU32(c.S0 + 924, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 924, c.V0);
        // The rounded rectangle's first argument is the signed byte 0 of the buffer plus 290, so
        // -10 gives 280. A1 is the panel rectangle and A2 is 0.
        c.A0 = (uint)(sbyte)mem.ReadU8(c.SP + 48);
        if (CpuTracking) PgxpCpu.Invalidate(r: 4);
        c.A2 = 0;
        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        _tmp = c.A0;
        c.A0 = c.A0 + 290;
        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)290, c.A0, _tmp);
        c.RA = 2147740064;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
        // Makes a second virtual call, through table slots 96/100, passing the same buffer again
        // in A1.
        c.V0 = mem.ReadU32(c.S0 + 96);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
        c.A1 = c.S1;
        if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 96);
        if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 96, c.A0);
        c.V0 = mem.ReadU32(c.V0 + 100);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 100, c.V0);
        _tmp = c.S0;
        var a0_1 = c.A0; 
        c.A0 = _tmp + a0_1;
        if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _tmp, a0_1);
        c.RA = 2147740092;
        Dispatcher.Call(c, m, c.V0);
        // Indexes a word table at global offset 12024 by the flag byte times 4, so a byte of 1
        // reads the entry at 12028. The word at entry+2264 decides the brightness handling below.
        c.V0 = mem.ReadU32(c.S2 + 6568);
        if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 6568, c.V0);
        c.V1 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU8(c.V0 + 556);
        if (CpuTracking) PgxpCpu.Invalidate(r: 2);
        _tmp = c.V1;
        c.S1 = c.V1 + 12024;
        if (CpuTracking) PgxpCpu.Addi(17, 3, (short)12024, c.S1, _tmp);
        _tmp = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp);
        _tmp = c.V0;
        var s1_0 = c.S1; 
        c.V0 = _tmp + s1_0;
        if (CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _tmp, s1_0);
        c.V0 = mem.ReadU32(c.V0);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 2264);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
        // When the entry field is nonzero, brightness is set through SetBrightness(this, 0, 0),
        // and the global word at -4212 is copied into S0+892. This restarts the elapsed count
        // tested against 129 below.
        if (c.V0 == 0) {
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        } else {
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0;
            if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 2147740152;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            SetBrightness__16tScreenCarSelectss(c, m);
            c.V0 = 2148794368;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 4212);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
            mem.WriteU32(c.S0 + 892, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 892, c.V0);
        }
        // Rereads the same entry field after the possible SetBrightness call. Only a zero field
        // continues to the checks on the halfwords at offsets 884 and 888.
        c.V0 = mem.ReadU32(c.S2 + 6568);
        if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 6568, c.V0);
        c.V0 = mem.ReadU8(c.V0 + 556);
        if (CpuTracking) PgxpCpu.Invalidate(r: 2);
        _tmp = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp);
        _tmp = c.V0;
        var s1_1 = c.S1; 
        c.V0 = _tmp + s1_1;
        if (CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _tmp, s1_1);
        c.V0 = mem.ReadU32(c.V0);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 2264);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
        if (c.V0 != 0) {
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        } else {
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 884);
            if (CpuTracking) PgxpCpu.Lh(3, c.S0 + 884, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 888);
            if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 888, c.V0);
            // The video wall is turned on only if both halfwords are equal and zero, and the
            // global word minus the stamp at S0+892 is 129 or more. For example, a stamp of 1000
            // with a global of 1128 does nothing, while 1129 triggers it.
            if (c.V1 == c.V0) {
                if (c.V1 != 0) {
                    c.V0 = 2148794368;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2148794368;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 4212);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 892);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 892, c.V1);
                    _tmp = c.V0;
                    var v1_1 = c.V1; 
                    c.V0 = _tmp - v1_1;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _tmp, v1_1);
                    _tmp = c.V0;
                    // A signed comparison, so a negative difference counts as less than 129 and
                    // does nothing.
                    c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, _tmp);
                    if (c.V0 == 0) {
                        c.V0 = mem.ReadU8(c.SP + 55);
                        if (CpuTracking) PgxpCpu.Invalidate(r: 2);
                        if (c.V0 == 0) {
                            // The brightness argument is 32, raised to 128 when byte 7 of the
                            // buffer is nonzero. In the zero arm, A0 still holds S0 from the
                            // earlier move.
                            c.A1 = 32;
                            if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        } else {
                            c.A1 = 32;
                            if (CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A1 = 128;
                            if (CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = c.S0;
                            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.A2 = 0;
                        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 2147740304;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetBrightness__16tScreenCarSelectss(c, m);
                        _tmp = c.S0;
                        c.A0 = c.S0 + 772;
                        if (CpuTracking) PgxpCpu.Addi(4, 16, (short)772, c.A0, _tmp);
                        c.RA = 2147740312;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // S0+772 is passed as the tVideoWall object embedded in the screen.
                        TurnOn__10tVideoWall(c, m);
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                }
            }
        }
        // UpdateBrightness(this, 0) runs on every panel-path outcome, since each branch above
        // leaves A0 equal to S0.
        c.A1 = 0;
        if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147740324;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        UpdateBrightness__16tScreenCarSelects(c, m);
        c.V0 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A3 and the value stored at SP+16 are fixed 32-bit patterns passed to func_8003AC64 as
        // raw words.
        c.A3 = 1071185920;
        if (CpuTracking) PgxpCpu.Lui(7, c.A3);
        _tmp = c.A3;
        c.A3 = c.A3 | 39322;
        if (CpuTracking) PgxpCpu.Ori(7, 7, (ushort)39322, c.A3, _tmp);
        c.V1 = mem.ReadU32(c.V0 + 6568);
        if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 6568, c.V1);
        c.V0 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Clears the global word at offset 5960 before func_8003AC64 on both paths.
        mem.WriteU32(c.V0 + 5960, 0);
        if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 5960, 0);
        c.V0 = 3239968768;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        _tmp = c.V0;
        c.V0 = c.V0 | 26214;
        if (CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26214, c.V0, _tmp);
        c.V1 = mem.ReadU8(c.V1 + 556);
        if (CpuTracking) PgxpCpu.Invalidate(r: 3);
        _tmp = c.SP;
        c.A0 = c.SP + 48;
        if (CpuTracking) PgxpCpu.Addi(4, 29, (short)48, c.A0, _tmp);
        // Stack arguments for func_8003AC64: SP+16 holds the constant, SP+20 the unsigned low byte
        // of S0+884, SP+24 zero, SP+28 the counter at S0+924, and SP+32 the flag byte. The
        // register arguments are the buffer, 278, and S4.
        mem.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 884);
        if (CpuTracking) PgxpCpu.Invalidate(r: 2);
        c.A1 = 278;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.SP + 24, 0);
        if (CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
        mem.WriteU32(c.SP + 20, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 924);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 924, c.V0);
        c.A2 = c.S4;
        if (CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        mem.WriteU32(c.SP + 32, c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.SP + 32, c.V1);
        mem.WriteU32(c.SP + 28, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        c.RA = 2147740404;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003AC64(c, m);
        c.A0 = c.S0;
        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    } else {
        c.V1 = 20;
        if (CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // On the fallback path, byte 0 of the buffer is set to 0xFF before the slot 96/100 call
        // fills it.
        mem.WriteU8(c.SP + 48, (byte)c.V0);
        if (CpuTracking) PgxpCpu.InvalidateMem(addr: c.SP + 48, v: c.V0);
        c.V0 = mem.ReadU32(c.S0 + 96);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
        c.A1 = c.S1;
        if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 96);
        if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 96, c.A0);
        c.V0 = mem.ReadU32(c.V0 + 100);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 100, c.V0);
        _tmp = c.S0;
        var a0_2 = c.A0; 
        c.A0 = _tmp + a0_2;
        if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _tmp, a0_2);
        c.RA = 2147740448;
        Dispatcher.Call(c, m, c.V0);
        c.A3 = 1071185920;
        if (CpuTracking) PgxpCpu.Lui(7, c.A3);
        _tmp = c.A3;
        c.A3 = c.A3 | 39322;
        if (CpuTracking) PgxpCpu.Ori(7, 7, (ushort)39322, c.A3, _tmp);
        c.V1 = mem.ReadU32(c.S2 + 6568);
        if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 6568, c.V1);
        c.V0 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 + 5960, 0);
        if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 5960, 0);
        c.V0 = 3239968768;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        _tmp = c.V0;
        c.V0 = c.V0 | 26214;
        if (CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26214, c.V0, _tmp);
        c.V1 = mem.ReadU8(c.V1 + 556);
        if (CpuTracking) PgxpCpu.Invalidate(r: 3);
        c.A0 = c.S1;
        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        mem.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 884);
        if (CpuTracking) PgxpCpu.Invalidate(r: 2);
        c.A1 = 278;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.SP + 24, 0);
        if (CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
        mem.WriteU32(c.SP + 20, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 924);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 924, c.V0);
        // Uses the same argument layout as the panel path, except that the third argument is fixed
        // at 79, regardless of the flag byte.
        c.A2 = 79;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 32, c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.SP + 32, c.V1);
        mem.WriteU32(c.SP + 28, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        c.RA = 2147740524;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003AC64(c, m);
        // Makes an extra virtual call through slots 128/132, passing only the adjusted object
        // pointer.
        c.V0 = mem.ReadU32(c.S0 + 96);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 128);
        if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 128, c.A0);
        c.V0 = mem.ReadU32(c.V0 + 132);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 132, c.V0);
        _tmp = c.S0;
        var a0_3 = c.A0; 
        c.A0 = _tmp + a0_3;
        if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _tmp, a0_3);
        c.RA = 2147740552;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.S0;
        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    }
    // Passes S0+40 as the shape information to IsShapeFileLoaded. The branch after it tests the
    // word at S0+44, not the call's return value.
    _tmp = c.S0;
    c.A1 = c.S0 + 40;
    if (CpuTracking) PgxpCpu.Addi(5, 16, (short)40, c.A1, _tmp);
    c.RA = 2147740564;
    if (CpuTracking) PgxpCpu.Const(31, c.RA);
    IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
    c.V0 = mem.ReadU32(c.S0 + 44);
    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 44, c.V0);
    // A0 is reused as an upload flag. It ends as 1 only if the word at S0+44 is nonzero, the
    // halfword at S0+792 is not -1, the table field is zero, and the global word minus the stamp
    // is at least 129.
    if (c.V0 == 0) {
        c.A0 = 0;
        if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    } else {
        c.A0 = 0;
        if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 792);
        if (CpuTracking) PgxpCpu.Lh(3, c.S0 + 792, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 2147811328;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147811328;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 6568);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
            c.V1 = 2147811328;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU8(c.V0 + 556);
            if (CpuTracking) PgxpCpu.Invalidate(r: 2);
            _tmp = c.V1;
            c.V1 = c.V1 + 12024;
            if (CpuTracking) PgxpCpu.Addi(3, 3, (short)12024, c.V1, _tmp);
            _tmp = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp);
            _tmp = c.V0;
            var v1_2 = c.V1; 
            c.V0 = _tmp + v1_2;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp, v1_2);
            c.V0 = mem.ReadU32(c.V0);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 2264);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
            if (c.V0 != 0) {
                c.V0 = 2148794368;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148794368;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 4212);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                c.V1 = mem.ReadU32(c.S0 + 892);
                if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 892, c.V1);
                _tmp = c.V0;
                var v1_3 = c.V1; 
                c.V0 = _tmp - v1_3;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _tmp, v1_3);
                _tmp = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, _tmp);
                _tmp = c.V0;
                // The XOR with 1 inverts the less-than-129 result, so the flag is 1 for an elapsed
                // value of 129 or more.
                c.A0 = c.V0 ^ 1;
                if (CpuTracking) PgxpCpu.Ori(4, 2, (ushort)1, c.A0, _tmp);
            }
        }
    }
    // Every path through this branch sets S1 to the global upper half, which the flag-byte reread
    // below depends on.
    if (c.A0 == 0) {
        c.V0 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.S1 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(17, c.S1);
    } else {
        c.V0 = 2147811328;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 6568);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
        c.V1 = mem.ReadU8(c.V0 + 556);
        if (CpuTracking) PgxpCpu.Invalidate(r: 3);
        c.V0 = 1;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // The fourth argument to UploadShapes is 65 when the flag byte equals 1, and 0 otherwise.
        if (c.V1 != c.V0) {
            c.A3 = 0;
            if (CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        } else {
            c.A3 = 0;
            if (CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.A3 = 65;
            if (CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        c.A0 = c.S0;
        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        _tmp = c.S0;
        c.A1 = c.S0 + 40;
        if (CpuTracking) PgxpCpu.Addi(5, 16, (short)40, c.A1, _tmp);
        c.A2 = 0;
        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // UploadShapes receives this, S0+40, 0 and A3, with 5 and 0 as stack arguments.
        c.V0 = 5;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        mem.WriteU32(c.SP + 20, 0);
        if (CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
        c.RA = 2147740732;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        UploadShapes__7tScreenR17tShapeInformationssss(c, m);
        _tmp = c.S0;
        c.A0 = c.S0 + 772;
        if (CpuTracking) PgxpCpu.Addi(4, 16, (short)772, c.A0, _tmp);
        c.RA = 2147740740;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        TurnOn__10tVideoWall(c, m);
        // After the upload, brightness is set only when the halfwords at offsets 888 and 884 are
        // equal. Unlike the earlier check, there is no test for zero here.
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 888);
        if (CpuTracking) PgxpCpu.Lh(3, c.S0 + 888, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 884);
        if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 884, c.V0);
        if (c.V1 != c.V0) {
            c.S1 = 2147811328;
            if (CpuTracking) PgxpCpu.Lui(17, c.S1);
        } else {
            c.S1 = 2147811328;
            if (CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V0 = mem.ReadU8(c.SP + 55);
            if (CpuTracking) PgxpCpu.Invalidate(r: 2);
            if (c.V0 == 0) {
                c.A1 = 32;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                c.A1 = 32;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A1 = 128;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A2 = 0;
            if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2147740792;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            SetBrightness__16tScreenCarSelectss(c, m);
        }
    }
    c.V0 = mem.ReadU32(c.S1 + 6568);
    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 6568, c.V0);
    // The y slot at SP+42 is reused as an argument: 0, or 105 when the flag byte equals 1. It is
    // read back sign-extended into A1 for the slot 80/84 call.
    mem.WriteU16(c.SP + 42, (ushort)0);
    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
    c.V0 = mem.ReadU8(c.V0 + 556);
    if (CpuTracking) PgxpCpu.Invalidate(r: 2);
    c.S2 = 1;
    if (CpuTracking) PgxpCpu.Const(18, c.S2);
    if (c.V0 != c.S2) {
        c.V0 = 105;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V0 = 105;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 42, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
    }
    c.V0 = mem.ReadU32(c.S0 + 96);
    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
    c.A1 = (uint)(short)mem.ReadU16(c.SP + 42);
    if (CpuTracking) PgxpCpu.Lh(5, c.SP + 42, c.A1);
    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 80);
    if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 80, c.A0);
    c.V0 = mem.ReadU32(c.V0 + 84);
    if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 84, c.V0);
    _tmp = c.S0;
    var a0_4 = c.A0; 
    c.A0 = _tmp + a0_4;
    if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _tmp, a0_4);
    c.RA = 2147740852;
    Dispatcher.Call(c, m, c.V0);
    // Makes the last virtual call, through slots 136/140, passing only the adjusted object
    // pointer.
    c.V0 = mem.ReadU32(c.S0 + 96);
    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 136);
    if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 136, c.A0);
    c.V0 = mem.ReadU32(c.V0 + 140);
    if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 140, c.V0);
    _tmp = c.S0;
    var a0_5 = c.A0; 
    c.A0 = _tmp + a0_5;
    if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _tmp, a0_5);
    c.RA = 2147740880;
    Dispatcher.Call(c, m, c.V0);
    c.V0 = 2148794368;
    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
    // Rebuilds the draw-area rectangle. The height is now read as a word from global offset -4244
    // and halved toward zero by adding its sign bit before an arithmetic shift: 240 gives 120, and
    // -5 gives -2.
    mem.WriteU16(c.SP + 256, (ushort)0);
    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 256, 0);
    c.A0 = mem.ReadU16(c.S5 + 2);
    if (CpuTracking) PgxpCpu.Lh(4, c.S5 + 2, c.A0);
    c.V1 = mem.ReadU32(c.V0 - 4244);
    if (CpuTracking) PgxpCpu.Lw(3, c.V0 - 4244, c.V1);
    c.V0 = 512;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.SP + 260, (ushort)c.V0);
    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 260, c.V0);
    _tmp = c.V1;
    c.V0 = c.V1 >> 31;
    if (CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _tmp);
    _tmp = c.V1;
    var v0_1 = c.V0; 
    c.V1 = _tmp + v0_1;
    if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp, v0_1);
    c.V0 = mem.ReadU32(c.S1 + 6568);
    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 6568, c.V0);
    _tmp = c.V1;
    c.V1 = (uint)((int)c.V1 >> 1);
    if (CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _tmp);
    mem.WriteU16(c.SP + 258, (ushort)c.A0);
    if (CpuTracking) PgxpCpu.Sh(4, c.SP + 258, c.A0);
    mem.WriteU16(c.SP + 262, (ushort)c.V1);
    if (CpuTracking) PgxpCpu.Sh(3, c.SP + 262, c.V1);
    c.V0 = mem.ReadU8(c.V0 + 556);
    if (CpuTracking) PgxpCpu.Invalidate(r: 2);
    // When the flag byte equals 1, y is increased by the half height, selecting the lower half.
    // For example, y 0 with a full height of 240 becomes y 120 with height 120.
    if (c.V0 != c.S2) {
        c.T1 = 528482304;
        if (CpuTracking) PgxpCpu.Lui(9, c.T1);
    } else {
        c.T1 = 528482304;
        if (CpuTracking) PgxpCpu.Lui(9, c.T1);
        _tmp = c.A0;
        var v1_4 = c.V1; 
        c.V0 = _tmp + v1_4;
        if (CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, _tmp, v1_4);
        mem.WriteU16(c.SP + 258, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 258, c.V0);
    }
    // Allocates and links a new 12-byte packet in the same way as at the start, this time for the
    // final draw area.
    _tmp = c.T1;
    c.T1 = c.T1 | 4;
    if (CpuTracking) PgxpCpu.Ori(9, 9, (ushort)4, c.T1, _tmp);
    c.A3 = 16711680;
    if (CpuTracking) PgxpCpu.Lui(7, c.A3);
    _tmp = c.A3;
    c.A3 = c.A3 | 65535;
    if (CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, _tmp);
    _tmp = c.SP;
    c.A1 = c.SP + 256;
    if (CpuTracking) PgxpCpu.Addi(5, 29, (short)256, c.A1, _tmp);
    c.T0 = 4278190080;
    if (CpuTracking) PgxpCpu.Lui(8, c.T0);
    c.A0 = mem.ReadU32(c.T1);
    if (CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
    c.A2 = 528482304;
    if (CpuTracking) PgxpCpu.Lui(6, c.A2);
    c.A2 = mem.ReadU32(c.A2);
    if (CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
    c.V1 = mem.ReadU32(c.A0);
    if (CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    c.V0 = mem.ReadU32(c.A2);
    if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
    _tmp = c.V1;
    var t0_1 = c.T0; 
    c.V1 = _tmp & t0_1;
    if (CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, _tmp, t0_1);
    _tmp = c.V0;
    var t3_1 = c.A3; 
    c.V0 = _tmp & t3_1;
    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, _tmp, t3_1);
    _tmp = c.V1;
    var v0_2 = c.V0; 
    c.V1 = _tmp | v0_2;
    if (CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _tmp, v0_2);
    mem.WriteU32(c.A0, c.V1);
    if (CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
    c.V0 = mem.ReadU32(c.A2);
    if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
    _tmp = c.A0;
    c.V1 = c.A0 + 12;
    if (CpuTracking) PgxpCpu.Addi(3, 4, (short)12, c.V1, _tmp);
    mem.WriteU32(c.T1, c.V1);
    if (CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
    _tmp = c.A0;
    var t3_2 = c.A3; 
    c.V1 = _tmp & t3_2;
    if (CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, _tmp, t3_2);
    _tmp = c.V0;
    var t0_2 = c.T0; 
    c.V0 = _tmp & t0_2;
    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _tmp, t0_2);
    _tmp = c.V0;
    var v1_5 = c.V1; 
    c.V0 = _tmp | v1_5;
    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _tmp, v1_5);
    mem.WriteU32(c.A2, c.V0);
    if (CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
    c.RA = 2147741040;
    if (CpuTracking) PgxpCpu.Const(31, c.RA);
    nfs4_nfs4.SetDrawArea_nfs4(c, m);
    // Restores RA and S0..S5 from the frame and releases the 296 bytes, leaving the caller's
    // registers as they were on entry.
    c.RA = mem.ReadU32(c.SP + 288);
    if (CpuTracking) PgxpCpu.Lw(31, c.SP + 288, c.RA);
    c.S5 = mem.ReadU32(c.SP + 284);
    if (CpuTracking) PgxpCpu.Lw(21, c.SP + 284, c.S5);
    c.S4 = mem.ReadU32(c.SP + 280);
    if (CpuTracking) PgxpCpu.Lw(20, c.SP + 280, c.S4);
    c.S3 = mem.ReadU32(c.SP + 276);
    if (CpuTracking) PgxpCpu.Lw(19, c.SP + 276, c.S3);
    c.S2 = mem.ReadU32(c.SP + 272);
    if (CpuTracking) PgxpCpu.Lw(18, c.SP + 272, c.S2);
    c.S1 = mem.ReadU32(c.SP + 268);
    if (CpuTracking) PgxpCpu.Lw(17, c.SP + 268, c.S1);
    c.S0 = mem.ReadU32(c.SP + 264);
    if (CpuTracking) PgxpCpu.Lw(16, c.SP + 264, c.S0);
    _tmp = c.SP;
    c.SP = c.SP + 296;
    if (CpuTracking) PgxpCpu.Addi(29, 29, (short)296, c.SP, _tmp);

}

}
