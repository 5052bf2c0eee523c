/*
 * Two routines look up a text type's style byte and a per-state colour in fixed tables, then pass
 * the text on to FETextRender_FullTextRGB__FPcssics; two dispatchers let hook slots 261 and 262
 * replace a routine. Both lookups use a table at 0x80051AA0 with six bytes per type: byte 0 is the
 * style, and byte 3 plus the state is an index into a table of 4-byte colours at 0x80051B50. The
 * fade variant first passes the looked-up colour and its own first argument through
 * CalcFadeVal__Fii, and renders with whatever that call leaves in V0. All work is done on the
 * emulated MIPS registers in c and the emulated stack in m, and each register change is mirrored
 * to PGXP when CpuTracking is set.
 */
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static unsafe partial class nfs4_front {
    // Looks up the colour and style byte for the text type and state, then renders via the RGB path
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates_Orig(
        RecompOne.Runtime.Context.CpuContext c,
        RecompOne.Runtime.Memory.IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so callers
        // must pass the concrete emulated memory.
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // prev, lhs and rhs keep the operand values from before each step, because the PGXP calls
        // need both the old and the new value.
        uint prev, lhs, rhs;

        // Prologue
        prev = c.SP;
        // A 32-byte frame moves the caller's stack arguments up by 32, so its fifth and sixth
        // arguments, at caller SP+16 and SP+20, are read here at SP+48 and SP+52.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);

        // Table base addresses
        c.T1 = 0x80050000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        c.T0 = 0x80050000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 = c.T0 + 0x1AA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)0x1AA0, c.T0, prev);

        // Row offset = type * 6
        prev = c.A3;
        // Type times six is built as ((type << 1) + type) << 1, so type 2 gives 4, then 6, then a
        // row offset of 12.
        c.V1 = c.A3 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.A3;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
        prev = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
        prev = c.V1;
        // A3 now holds the offset of the type's state bytes, which is 15 for type 2, so the
        // original type value is gone from A3 after this step.
        c.A3 = c.V1 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, (short)3, c.A3, prev);

        prev = c.T1;
        c.T1 = c.T1 + 0x1B50u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)0x1B50, c.T1, prev);
        lhs = c.V1;
        rhs = c.T0;
        // V1 becomes the address of the type's row; for type 2 this is 0x80051AA0 + 12 =
        // 0x80051AAC, the style byte read further down.
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);

        // Sign-extend x and y
        prev = c.A1;
        // Shifting left 16 and then arithmetic right 16 keeps only the low half of x and y as
        // signed shorts, so a register holding 0x0001FFFF becomes 0xFFFFFFFF, which is -1.
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
        prev = c.A2;
        c.A2 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, prev);
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);

        // State argument
        c.V0 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
        prev = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);

        // RA is saved because the call setup below overwrites c.RA, and it is read back in the
        // epilogue.
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);

        // Style byte for the type
        c.V1 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        // Colour index for the type and state
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = lhs + rhs;
        // State is added to the row's offset of 3, so only state values 0 to 2 stay inside the
        // type's six-byte row. For example, type 2 with state 1 reads the index byte at 0x80051AA0
        // + 16.
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.T0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
        c.A3 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

        // The caller's sixth argument is sign-extended to 16 bits below and handed on as the
        // callee's sixth argument.
        c.V0 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52u, c.V0);

        // Colour from the colour table
        prev = c.A3;
        // Colour entries are four bytes wide, so with index 5 the colour word comes from
        // 0x80051B50 + 20. The load then replaces the address held in A3 with the colour.
        c.A3 = c.A3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, prev);
        lhs = c.A3;
        rhs = c.T1;
        c.A3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 9, c.A3, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        c.A3 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);

        // Stack arguments for the RGB render
        mem.WriteU32(c.SP + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);

        // RA is set to the return address the emulated code expects; the C# call returns control
        // to the next line in any case.
        c.RA = 0x80021094u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);

        // Epilogue
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        prev = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
    }

    /// <summary>
    /// Slot 261 is checked on every call: a registered delegate gets the context and memory and
    /// runs instead of the original routine, with no fallback after it. When the slot is empty, the
    /// _Orig body runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(261)]
    public static void FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(
        RecompOne.Runtime.Context.CpuContext c,
        RecompOne.Runtime.Memory.IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[261];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates_Orig(c, m);
    }

    // Looks up the colour index for the text type and state, fades it, then renders via the RGB path
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates_Orig(
        RecompOne.Runtime.Context.CpuContext c,
        RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint prev, lhs, rhs;

        // Prologue and saved registers
        prev = c.SP;
        // The 56-byte frame puts the caller's stack arguments at SP+72, SP+76 and SP+80. S0 to S5
        // are saved here because this routine keeps values in them across the two calls.
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, prev);
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        // The text in A1, x in A2 and, further on, y in A3 are moved into S5, S3 and S4 so they
        // survive CalcFadeVal__Fii.
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        // The first argument moves from A0 to A1 so that it becomes the second argument of
        // CalcFadeVal__Fii; A0 is then reused for the colour table address.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A0 = 0x80050000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        c.S2 = 0x80050000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);

        // Type argument
        c.V0 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72u, c.V0);
        prev = c.S2;
        c.S2 = c.S2 + 0x1AA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)0x1AA0, c.S2, prev);

        mem.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);

        // Row offset = type * 6
        prev = c.V0;
        // S0 keeps the type's row offset, type times six, so that after the fade call the style
        // byte can be read at table plus S0.
        c.S0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, prev);
        lhs = c.S0;
        rhs = c.V0;
        c.S0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
        prev = c.S0;
        c.S0 = c.S0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, prev);

        // State argument
        c.V0 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 76u, c.V0);
        prev = c.S0;
        c.V1 = c.S0 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)3, c.V1, prev);

        // Colour index for the type and state
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.S2;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, lhs, rhs);
        // This reads the colour index at 0x80051AA0 + 6*type + 3 + state, using the same table
        // layout as the non-fade routine.
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // Colour from the colour table
        prev = c.A0;
        c.A0 = c.A0 + 0x1B50u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1B50, c.A0, prev);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        // A0 becomes the looked-up colour, the first argument of CalcFadeVal__Fii.
        c.A0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

        // The caller's seventh argument is loaded before the call into S1, which survives the
        // call; it is stored later as the renderer's sixth argument.
        c.S1 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 80u, c.S1);
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);

        // Apply the fade to the colour
        c.RA = 0x8002111Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fii(c, m);

        // Arguments for the RGB render
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        prev = c.S3;
        c.S3 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 16, c.S3, prev);
        prev = c.S3;
        c.A1 = (uint)((int)c.S3 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 19, 16, c.A1, prev);
        lhs = c.S0;
        rhs = c.S2;
        c.S0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, lhs, rhs);
        prev = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, prev);
        prev = c.S1;
        c.S1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, prev);
        prev = c.S4;
        c.S4 = c.S4 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 16, c.S4, prev);
        prev = c.S4;
        c.A2 = (uint)((int)c.S4 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 20, 16, c.A2, prev);

        // Style byte for the type
        c.V1 = mem.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The colour given to the renderer is the value in V0 after CalcFadeVal__Fii, not the raw
        // colour from the table.
        c.A3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);

        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);

        c.RA = 0x80021150u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);

        // Restore saved registers and epilogue
        c.RA = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, prev);
    }

    /// <summary>
    /// Slot 262 works the same way: a registered delegate replaces the positioned-text routine
    /// completely, and when the slot is empty the _Orig routine runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(262)]
    public static void FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(
        RecompOne.Runtime.Context.CpuContext c,
        RecompOne.Runtime.Memory.IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[262];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType_Orig(c, m);
    }
}
