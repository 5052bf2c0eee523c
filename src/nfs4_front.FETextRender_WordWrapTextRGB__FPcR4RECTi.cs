/*
 * Passes word-wrapped front-end text through a chain of wrappers that rearrange MIPS argument
 * registers and stack slots, ending in FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib.
 * WordWrap sign-extends a 16-bit id and hands it to WordWrapFade, which swaps it for the value
 * TextSys_Word__Fi returns and uses that as the text argument. WordWrapText and WordWrap pass a
 * leading 0 as the fade input. WordWrapTextFade picks a 6-byte table row by its fifth argument,
 * gets a fade value from CalcFadeVal__Fii and passes row bytes on, while WordWrapTextRGB passes
 * zeros instead. Each public entry defers to a hook in its __HookSlots index if one is set,
 * otherwise runs its _Orig body on the shared CpuContext and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Hook slot 267: a non-null delegate in __HookSlots[267] runs instead of the original body,
    /// which is then not called at all; with no hook the call falls through to the _Orig method.
    /// The other wrappers below follow the same pattern with their own slot numbers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(267)]
    public static void FETextRender_WordWrapTextRGB__FPcR4RECTi(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[267];
        if (__h is not null) { __h(c, m); return; }
        FETextRender_WordWrapTextRGB__FPcR4RECTi_Orig(c, m);
    }

    /// <summary>
    /// Forwards A0–A2 unchanged and sets every remaining justify argument to zero: A3 and the stack
    /// slots at SP+16 and SP+20, which under the MIPS O32 convention hold the fifth and sixth
    /// arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_WordWrapTextRGB__FPcR4RECTi_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psmem = (PSMemory)m;
        uint __uOld0;
        __uOld0 = c.SP;
        // Opens a 32-byte frame; only the return address is kept in it, at SP+24, because the
        // nested call overwrites RA.
        c.SP = unchecked(c.SP - 32);
        // Each Pgxp line mirrors the preceding register or memory operation into the precision
        // tracker using MIPS register numbers (29 is SP, 31 is RA, 7 is A3), and does nothing when
        // CpuTracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, __uOld0);
        c.A3 = unchecked(0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        _psmem.WriteU32(unchecked((uint)(c.SP + 24)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 24)), c.RA);
        _psmem.WriteU32(unchecked((uint)(c.SP + 16)), unchecked(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.SP + 16)), 0);
        _psmem.WriteU32(unchecked((uint)(c.SP + 20)), unchecked(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.SP + 20)), 0);
        // RA is set to the fixed guest return address that a jump-and-link at this point would
        // have left.
        c.RA = 2147621008; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);

        // Restores RA and pops the frame in reverse order of the prologue; SP must return to its
        // entry value or the caller's stack offsets break.
        c.RA = _psmem.ReadU32(unchecked((uint)(c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 24)), c.RA);
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __uOld0);
        return;

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(268)]
    public static void FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[268];
        if (__h is not null) { __h(c, m); return; }
        FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType_Orig(c, m);
    }

    /// <summary>
    /// Takes a fade input in A0, the text in A1, the rect in A2, a byte offset in A3 and a row
    /// index e as fifth argument, read at SP+64, which is the caller's SP+16 once this 48-byte
    /// frame is open.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psmem = (PSMemory)m;
        uint __uOld0;
        uint __i0;
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP - 48);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, __uOld0);
        c.T0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        // S0–S3 are callee-saved, so their old values go to SP+24..SP+36 before S2 and S3 take
        // over A1 and A2, which must survive the CalcFadeVal__Fii call.
        _psmem.WriteU32(unchecked((uint)(c.SP + 32)), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked((uint)(c.SP + 32)), c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        _psmem.WriteU32(unchecked((uint)(c.SP + 36)), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked((uint)(c.SP + 36)), c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        _psmem.WriteU32(unchecked((uint)(c.SP + 28)), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 28)), c.S1);
        // S1 holds the base of a table of 6-byte rows (a fixed upper half plus 6816) and stays
        // live across the first call for the second row lookup.
        c.S1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.V0 = _psmem.ReadU32(unchecked((uint)(c.SP + 64)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.SP + 64)), c.V0);
        __uOld0 = c.S1;
        c.S1 = unchecked(c.S1 + (uint)(int)unchecked((short)6816));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)6816), c.S1, __uOld0);
        _psmem.WriteU32(unchecked((uint)(c.SP + 40)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 40)), c.RA);
        _psmem.WriteU32(unchecked((uint)(c.SP + 24)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 24)), c.S0);
        __uOld0 = c.V0;
        // S0 = 6e built from shifts and an add: (e<<1)+e is 3e, shifted once more is 6e; with e =
        // 2 this gives 12, the byte offset of row 2.
        c.S0 = unchecked(c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, __uOld0);
        __uOld0 = c.S0;
        __i0 = c.V0;
        c.S0 = unchecked(__uOld0 + (uint)__i0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __uOld0, __i0);
        __uOld0 = c.S0;
        c.S0 = unchecked(c.S0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, __uOld0);
        __uOld0 = c.S0;
        // The selected byte sits at base + 6e + 3 + A3; for e = 2 and A3 = 1 that is base + 16,
        // byte 4 of row 2.
        c.V0 = unchecked(c.S0 + (uint)(int)unchecked((short)3));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)3), c.V0, __uOld0);
        __uOld0 = c.A3;
        __i0 = c.V0;
        c.A3 = unchecked(__uOld0 + (uint)__i0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, __uOld0, __i0);
        __uOld0 = c.A3;
        __i0 = c.S1;
        c.A3 = unchecked(__uOld0 + (uint)__i0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, __uOld0, __i0);
        // A byte load gives the tracker no value to follow, so the register is invalidated rather
        // than mirrored.
        c.V0 = (uint)_psmem.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        __uOld0 = c.V1;
        // The loaded byte indexes a table of 32-bit words at the same upper half plus 6992;
        // shifting by 2 scales it to a word offset, so a byte of 5 reads the word at +20.
        c.V1 = unchecked(c.V1 + (uint)(int)unchecked((short)6992));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)6992), c.V1, __uOld0);
        __uOld0 = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __uOld0);
        __uOld0 = c.V0;
        __i0 = c.V1;
        c.V0 = unchecked(__uOld0 + (uint)__i0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __uOld0, __i0);
        c.A0 = _psmem.ReadU32(unchecked((uint)(c.V0 + 0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(c.V0 + 0)), c.A0);
        // CalcFadeVal__Fii gets that word in A0 and the original first argument, kept in T0, in
        // A1; its V0 result becomes the justify call's third argument.
        c.A1 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
        c.RA = 2147621128; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        CalcFadeVal__Fii(c, m);

        // The justify call receives the text and rect one register earlier than they arrived, in
        // A0 and A1.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        __uOld0 = c.S0;
        __i0 = c.S1;
        // Adding the base turns S0 into the row's address; byte 1 goes to A3 and byte 0 to the
        // fifth-argument slot, while the sixth slot at SP+20 is forced to zero.
        c.S0 = unchecked(__uOld0 + (uint)__i0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, __uOld0, __i0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A3 = (uint)_psmem.ReadU8(unchecked((uint)(c.S0 + 1)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.V1 = (uint)_psmem.ReadU8(unchecked((uint)(c.S0 + 0)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        _psmem.WriteU32(unchecked((uint)(c.SP + 20)), unchecked(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.SP + 20)), 0);
        _psmem.WriteU32(unchecked((uint)(c.SP + 16)), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked((uint)(c.SP + 16)), c.V1);
        c.RA = 2147621164; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);

        // Restores RA and S0–S3 from the slots they were saved to before releasing the 48-byte
        // frame, so the caller sees its saved registers unchanged.
        c.RA = _psmem.ReadU32(unchecked((uint)(c.SP + 40)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 40)), c.RA);
        c.S3 = _psmem.ReadU32(unchecked((uint)(c.SP + 36)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked((uint)(c.SP + 36)), c.S3);
        c.S2 = _psmem.ReadU32(unchecked((uint)(c.SP + 32)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked((uint)(c.SP + 32)), c.S2);
        c.S1 = _psmem.ReadU32(unchecked((uint)(c.SP + 28)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(c.SP + 28)), c.S1);
        c.S0 = _psmem.ReadU32(unchecked((uint)(c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 24)), c.S0);
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, __uOld0);
        return;

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(269)]
    public static void FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[269];
        if (__h is not null) { __h(c, m); return; }
        FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType_Orig(c, m);
    }

    /// <summary>
    /// Passes 0 as the fade input and shifts the four register arguments up by one: A0–A2 move to
    /// A1–A3 and the incoming A3 goes to the fifth-argument slot at SP+16. V0, V1 and T0 carry the
    /// old values because each A register is overwritten before its value is moved on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psmem = (PSMemory)m;
        uint __uOld0;
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, __uOld0);
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        c.V1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        c.T0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 6, c.T0);
        c.A0 = unchecked(0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A2 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        // This store must come before A3 is overwritten with T0, or the fifth argument would be
        // lost.
        _psmem.WriteU32(unchecked((uint)(c.SP + 16)), c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked((uint)(c.SP + 16)), c.A3);
        _psmem.WriteU32(unchecked((uint)(c.SP + 24)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 24)), c.RA);
        c.A3 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
        c.RA = 2147621236; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType(c, m);

        c.RA = _psmem.ReadU32(unchecked((uint)(c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 24)), c.RA);
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __uOld0);
        return;

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(270)]
    public static void FETextRender_WordWrapFade__FisR4RECT14tMenuTextState13tMenuTextType(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[270];
        if (__h is not null) { __h(c, m); return; }
        FETextRender_WordWrapFade__FisR4RECT14tMenuTextState13tMenuTextType_Orig(c, m);
    }

    /// <summary>
    /// Takes a fade input in A0, a 16-bit id in A1, further arguments in A2 and A3 and a fifth at
    /// SP+64, and replaces the id with the value TextSys_Word__Fi returns before calling
    /// WordWrapTextFade.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_WordWrapFade__FisR4RECT14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psmem = (PSMemory)m;
        uint __uOld0;
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP - 48);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, __uOld0);
        _psmem.WriteU32(unchecked((uint)(c.SP + 28)), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 28)), c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        __uOld0 = c.A1;
        // Shift left 16 then arithmetic right 16 sign-extends the low half of A1: 0x0001FFFF
        // becomes 0xFFFFFFFF, that is -1, and any upper bits the caller left are dropped.
        c.A0 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 16, c.A0, __uOld0);
        _psmem.WriteU32(unchecked((uint)(c.SP + 24)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 24)), c.S0);
        // The fifth argument and the other inputs are parked in callee-saved S0–S3 so they survive
        // the TextSys_Word__Fi call, unlike the A registers.
        c.S0 = _psmem.ReadU32(unchecked((uint)(c.SP + 64)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 64)), c.S0);
        __uOld0 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, __uOld0);
        _psmem.WriteU32(unchecked((uint)(c.SP + 32)), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked((uint)(c.SP + 32)), c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        _psmem.WriteU32(unchecked((uint)(c.SP + 36)), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked((uint)(c.SP + 36)), c.S3);
        _psmem.WriteU32(unchecked((uint)(c.SP + 40)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 40)), c.RA);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        c.RA = 2147621304; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        nfs4_nfs4.TextSys_Word__Fi(c, m);

        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // The returned V0 becomes the text argument; the fifth argument is stored at this frame's
        // SP+16, where the callee reads it as its own SP+64.
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.A3 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
        _psmem.WriteU32(unchecked((uint)(c.SP + 16)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 16)), c.S0);
        c.RA = 2147621328; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType(c, m);

        c.RA = _psmem.ReadU32(unchecked((uint)(c.SP + 40)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 40)), c.RA);
        c.S3 = _psmem.ReadU32(unchecked((uint)(c.SP + 36)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked((uint)(c.SP + 36)), c.S3);
        c.S2 = _psmem.ReadU32(unchecked((uint)(c.SP + 32)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked((uint)(c.SP + 32)), c.S2);
        c.S1 = _psmem.ReadU32(unchecked((uint)(c.SP + 28)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(c.SP + 28)), c.S1);
        c.S0 = _psmem.ReadU32(unchecked((uint)(c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 24)), c.S0);
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, __uOld0);
        return;

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(271)]
    public static void FETextRender_WordWrap__FsR4RECT14tMenuTextState13tMenuTextType(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[271];
        if (__h is not null) { __h(c, m); return; }
        FETextRender_WordWrap__FsR4RECT14tMenuTextState13tMenuTextType_Orig(c, m);
    }

    /// <summary>
    /// Sign-extends the 16-bit id from A0 into A1, passes 0 as the fade input and moves A1 and A2
    /// up to A2 and A3, with the incoming A3 going to the fifth-argument slot; WordWrapFade
    /// sign-extends the id again, which leaves it unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_WordWrap__FsR4RECT14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psmem = (PSMemory)m;
        uint __uOld0;
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, __uOld0);
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        c.V1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
        __uOld0 = c.A0;
        // A1 is derived from A0 before A0 is cleared; reversing these two steps would pass 0 as
        // the id.
        c.A1 = unchecked(c.A0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, __uOld0);
        c.A0 = unchecked(0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        __uOld0 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __uOld0);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        _psmem.WriteU32(unchecked((uint)(c.SP + 16)), c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked((uint)(c.SP + 16)), c.A3);
        _psmem.WriteU32(unchecked((uint)(c.SP + 24)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 24)), c.RA);
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        c.RA = 2147621400; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        FETextRender_WordWrapFade__FisR4RECT14tMenuTextState13tMenuTextType(c, m);

        // As in the other thin wrappers, only RA needed a save slot because no callee-saved
        // register is used here.
        c.RA = _psmem.ReadU32(unchecked((uint)(c.SP + 24)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 24)), c.RA);
        __uOld0 = c.SP;
        c.SP = unchecked(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __uOld0);
        return;
    }
}
