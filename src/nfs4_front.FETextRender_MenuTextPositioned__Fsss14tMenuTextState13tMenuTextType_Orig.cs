/*
 * Three text-render bodies narrow and reorder their register arguments to fit the MIPS calling
 * convention on a CpuContext and stack memory, then forward to
 * FETextRender_MenuTextPositionedJustifyFade, either directly or through
 * MenuTextPositionedJustify. MenuTextPositioned and MenuTextFade both read a byte from a table of
 * 6-byte entries indexed by the type argument, and pass that byte on as a justify argument. Before
 * the lookup, both replace a type of 14 with the result of TextSys_WordFlags.
 * MenuTextPositionedJustify shifts its own arguments one slot right and puts 0 in front of them
 * for the fade routine. The public wrappers run a registered hook slot when one is set and
 * otherwise run the _Orig body, and each register operation is mirrored to PgxpCpu while
 * CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Sets up a 48-byte frame, saves S0–S3 and RA there, and keeps the four register arguments in
    /// S0–S3 so they survive the calls below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP -= 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, c.SP + 48); }
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        mem.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36, c.S3); }
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        // SP+64 is the 48-byte frame plus 16, which is the caller's first stack-passed slot, so A1
        // now holds the fifth argument, the type.
        c.A1 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 64, c.A1); }
        c.V0 = 14;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
        // A type of exactly 14 is replaced by TextSys_WordFlags applied to the first argument; the
        // result is used both for the table lookup and as the type passed on.
        if (c.A1 == c.V0)
        {
            uint i0 = c.S0;
            // A shift left then an arithmetic shift right by 16 sign-extends the low half:
            // 0x0001FFFF becomes 0xFFFF0000 and then 0xFFFFFFFF, i.e. -1.
            c.A0 = c.S0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 16, 16, c.A0, i0); }
            uint i1 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, i1); }
            // RA is loaded with the return address the original jump-and-link would have set, so
            // the callee saves the same value on its own frame.
            c.RA = 2147619252;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.TextSys_WordFlags__Fi(c, m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        }
        uint i2 = c.S0;
        c.A0 = c.S0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 16, 16, c.A0, i2); }
        // The table base is built from an upper half plus 6816, the same way in both lookups in
        // this file.
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint i3 = c.V1;
        c.V1 = c.V1 + 6816;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 6816, c.V1, i3); }
        uint i4 = c.A1;
        // Computes type × 6 as ((type << 1) + type) << 1. Type 3 gives 6 + 3 = 9, then 18, so the
        // byte is read from base + 19.
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, i4); }
        uint i5 = c.V0;
        uint i6 = c.A1;
        c.V0 = i5 + i6;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, i5, i6); }
        uint i7 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, i7); }
        uint i8 = c.V0;
        uint i9 = c.V1;
        c.V0 = i8 + i9;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, i8, i9); }
        // Byte 1 of the entry becomes the fourth argument; PGXP invalidates A3 for this byte load
        // instead of tracking it.
        c.A3 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        uint i10 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, i10); }
        // Outgoing stack slots: SP+20 gets the possibly replaced type and SP+16 gets the original
        // fourth argument, so the callee sees them as its sixth and fifth arguments.
        mem.WriteU32(c.SP + 20, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 20, c.A1); }
        uint i11 = c.S1;
        // The second and third arguments are truncated to signed 16-bit values before the call,
        // like the first.
        c.A1 = c.S1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 17, 16, c.A1, i11); }
        uint i12 = c.S2;
        c.A2 = c.S2 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 18, 16, c.A2, i12); }
        uint i13 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, i13); }
        uint i14 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, i14); }
        mem.WriteU32(c.SP + 16, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
        c.RA = 2147619320;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        // Restores RA and S0–S3 from the frame before SP is released, so the caller gets its saved
        // registers back unchanged.
        c.RA = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
        c.S3 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
        uint i15 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, i15); }
    }

    /// <summary>
    /// A non-null delegate in hook slot 263 fully replaces the body; the _Orig version runs only
    /// when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(263)]
    public static void FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[263];
        if (slot != null) { slot(c, m); return; }
        FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType_Orig(c, m);
    }

    /// <summary>
    /// Sets up a 64-byte frame and saves S0–S5 and RA. It keeps the first argument in S5, the third
    /// in S4, the fourth (type) in S0, and the second argument, sign-extended to 16 bits, in S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP -= 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, c.SP + 64); }
        mem.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 52, c.S5); }
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
        c.S0 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
        uint i16 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, i16); }
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
        uint i17 = c.A1;
        c.S1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 5, 16, c.S1, i17); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        mem.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 48, c.S4); }
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 6, c.S4); }
        mem.WriteU32(c.SP + 56, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 56, c.RA); }
        mem.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44, c.S3); }
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
        c.RA = 2147619408;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Both helpers receive the same 16-bit value in A0. Their V0 results are parked in S3 and
        // S2 because later calls overwrite V0, and A0 is reloaded from S1 between them.
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
        c.RA = 2147619420;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800B9F78(c, m);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
        c.V0 = 14;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The same type-14 substitution as in MenuTextPositioned, keyed here on the sign-extended
        // second argument.
        if (c.S0 == c.V0)
        {
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 2147619444;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.TextSys_WordFlags__Fi(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        }
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint i18 = c.V1;
        c.V1 = c.V1 + 6816;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 6816, c.V1, i18); }
        uint i19 = c.S0;
        // The same type × 6 entry offset as above; the byte at offset 1 is loaded into V0 a few
        // steps further down.
        c.V0 = c.S0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, i19); }
        uint i20 = c.V0;
        uint i21 = c.S0;
        c.V0 = i20 + i21;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, i20, i21); }
        uint i22 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, i22); }
        uint i23 = c.V0;
        uint i24 = c.V1;
        c.V0 = i23 + i24;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, i23, i24); }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        uint i25 = c.S3;
        // The two helper results are narrowed to signed 16 bits and become the third and fourth
        // register arguments; A1 reuses the already sign-extended S1.
        c.A2 = c.S3 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 19, 16, c.A2, i25); }
        uint i26 = c.S2;
        c.A3 = c.S2 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 18, 16, c.A3, i26); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        uint i27 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, i27); }
        c.V0 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint i28 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, i28); }
        // Stack arguments land at SP+16 (table byte), SP+20 (the third argument) and SP+24 (the
        // possibly replaced type), which the fade routine receives as its fifth to seventh
        // arguments.
        mem.WriteU32(c.SP + 20, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 20, c.S4); }
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
        c.RA = 2147619516;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
        // Restores RA and S0–S5 in reverse order before freeing the 64-byte frame.
        c.RA = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 56, c.RA); }
        c.S5 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 52, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        uint i29 = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, i29); }
    }

    /// <summary>
    /// A non-null delegate in hook slot 264 fully replaces the body; otherwise the _Orig version
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(264)]
    public static void FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[264];
        if (slot != null) { slot(c, m); return; }
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType_Orig(c, m);
    }

    /// <summary>
    /// Saves only RA, since no saved registers are used. It forwards to
    /// MenuTextPositionedJustifyFade with 0 as the first argument and every argument here moved one
    /// position later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP -= 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40); }
        // The fourth argument, narrowed to 16 bits, goes into the outgoing fifth-argument slot at
        // SP+16.
        uint i30 = c.A3;
        c.A3 = c.A3 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 16, c.A3, i30); }
        // SP+56 and SP+60 are the frame size 40 plus 16 and plus 20, i.e. the caller's fifth and
        // sixth arguments. They are stored again at SP+20 and SP+24 as the callee's sixth and
        // seventh.
        c.V0 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 56, c.V0); }
        c.V1 = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 60, c.V1); }
        uint i31 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, i31); }
        mem.WriteU32(c.SP + 16, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 16, c.A3); }
        uint i32 = c.A2;
        c.A3 = c.A2 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 6, 16, c.A3, i32); }
        uint i33 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, i33); }
        mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        mem.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
        uint i34 = c.A0;
        c.V0 = c.A0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, i34); }
        mem.WriteU32(c.SP + 24, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 24, c.V1); }
        uint i35 = c.A1;
        c.V1 = c.A1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 16, c.V1, i35); }
        // The leading argument is 0. The original first and second arguments move to A1 and A2,
        // and the third has already moved to A3, each sign-extended from 16 bits.
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        uint i36 = c.V0;
        c.A1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 16, c.A1, i36); }
        uint i37 = c.V1;
        c.A2 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 3, 16, c.A2, i37); }
        c.RA = 2147619620;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
        // Only RA was saved, so only RA is restored before the 40-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        uint i38 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, i38); }
    }
}
