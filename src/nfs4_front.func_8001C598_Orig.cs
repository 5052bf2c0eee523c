/*
 * Implements options-menu routines over an emulated CPU context. Each method reads its arguments
 * from registers A0–A3 and caller stack slots, saves RA and any S registers it uses in its own
 * stack frame, and reads or writes object fields through PSMemory at fixed byte offsets. The
 * public entries check a numbered hook slot and run the hook in place of the _Orig body when one
 * is installed. The tOptionsMenuUi body chains into __5tMenuUi and tMenuConstructor and then fills
 * its own fields, while ___12tOptionsMenu_Orig stores the same address constant at offset 104
 * before handing off to ___5tMenu. Indirect calls go through Dispatcher.Call, using a target word
 * from a record whose preceding signed halfword is added to the object pointer. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu with the same
 * register numbers.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    // -------------------------------------------------------------------
    // _Orig functions
    // -------------------------------------------------------------------

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C598_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // pc only keeps the incoming SP so PGXP can be given the value from before the adjustment.
        uint pc = c.SP;
        c.SP    = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, pc);
        // S0, S1 and RA are saved because S0 and S1 are overwritten below and both calls change
        // RA; all three are reloaded from these offsets before returning.
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0    = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // Sums the two signed 16-bit fields at +32 and +34 of the object passed in A0.
        c.V0    = (uint)(short)mem.ReadU16(c.S0 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 32u, c.V0);
        c.V1    = (uint)(short)mem.ReadU16(c.S0 + 34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 34u, c.V1);
        {
        var    b    = c.V1; c.V1    = c.V0 + b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, c.V0, b); }
        {
        // V0 is 1 when the sum is at most 128; otherwise V1 is forced to 128. Together with the
        // negative check below, the result is clamped to 0..128: 100 + 50 = 150 stores 128, and
        // -10 + 3 = -7 stores 0.
        var    a    = c.V1; c.V0    = (int)a < 129 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, a); }
        if (c.V0 != 0u)
        {
            // A1 is copied to S1 on both paths so it survives the indirect call and can be passed
            // on to UpdateTransition.
            c.S1    = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        }
        else
        {
            c.S1    = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V1    = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        if ((int)c.V1 < 0)
        {
            c.V1    = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        c.V0    = mem.ReadU32(c.S0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
        // Only the low 16 bits of the clamped sum are written back, into +32; the field at +34
        // keeps its value.
        mem.WriteU16(c.S0 + 32u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 32u, c.V1);
        // The word at +24 points to a record: its signed halfword at +72 is added to S0 to form
        // the first argument, and its word at +76 is the call target.
        c.A0    = (uint)(short)mem.ReadU16(c.V0 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 72u, c.A0);
        c.V0    = mem.ReadU32(c.V0 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 76u, c.V0);
        { uint __old_A0 = c.A0;
        var    b    = c.S0; c.A0    = b + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, b, __old_A0); }
        c.RA    = 0x8001C5F4u;
        // S0 and S1 are callee-saved, so after this call they still hold the object pointer and
        // the second argument for reuse.
        Dispatcher.Call(c, m, c.V0);
        c.A0    = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1    = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA    = 0x8001C600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // UpdateTransition runs only after the indirect call, with the unadjusted object pointer
        // and the original second argument.
        UpdateTransition__9tMenuItemb(c, m);
        c.RA    = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1    = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0    = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
        var    b    = c.SP; c.SP    = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, b); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(178)]
    public static void __12tOptionsMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsiiP9tMenuIteme(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 178 replaces the _Orig body completely; the body isn't run.
        var hook = __HookSlots[178];
        if (hook != null) { hook(c, m); return; }
        __12tOptionsMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsiiP9tMenuIteme_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __12tOptionsMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsiiP9tMenuIteme_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        uint pc = c.SP;
        c.SP    = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, pc);
        // After the 48-byte frame is taken, SP+64..SP+84 are the caller's slots at its
        // SP+16..SP+36, which hold the fifth through tenth arguments.
        c.T0    = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 64u, c.T0);
        c.T1    = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 68u, c.T1);
        c.V0    = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72u, c.V0);
        mem.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        // The eighth and ninth arguments go into S1 and S2, whose old values were saved first, so
        // they survive both calls and end up at +120 and +124.
        c.S1    = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        c.S0    = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        c.S2    = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        c.V1    = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 84u, c.V1);
        mem.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        {
        // Shifting left and then arithmetically right by 16 sign-extends the seventh argument's
        // low halfword: 0x0001FFFF becomes 0xFFFFFFFF (-1), while 5 stays 5.
        var    b    = c.V0; c.V0    = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, b); }
        {
        var    b    = c.V0; c.V0    = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, b); }
        // The fifth, sixth and sign-extended seventh arguments are stored again at SP+16..24 as
        // this frame's outgoing stack arguments, so __5tMenuUi receives them with A0–A3 passed
        // through unchanged.
        mem.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        mem.WriteU32(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20u, c.T1);
        mem.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        c.RA    = 0x8001C65Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
        c.A0    = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        {
        // SP+88 equals the caller's SP+40, just past the tenth argument slot, so tMenuConstructor
        // gets that stack address in A2 rather than a value; A1 is the tenth argument itself.
        var    b    = c.SP; c.A2    = c.SP + 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 88, c.A2, b); }
        c.V0    = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1    = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 84u, c.A1);
        {
        var    b    = c.V0; c.V0    = c.V0 + 3840u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3840, c.V0, b); }
        // 0x80010000 + 3840 is written to +104 after __5tMenuUi returns and before
        // tMenuConstructor runs; the ___12tOptionsMenu_Orig body stores the same value there.
        mem.WriteU32(c.S0 + 104u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 104u, c.V0);
        c.RA    = 0x8001C678u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        tMenuConstructor__5tMenuP9tMenuItemPv(c, m);
        // V0 returns the object pointer. The halfword at +114 and the word at +116 start at zero,
        // and +120 and +124 receive the eighth and ninth arguments.
        c.V0    = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        mem.WriteU32(c.V0 + 116u, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116u, 0x0u);
        mem.WriteU16(c.V0 + 114u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 114u, 0x0u);
        mem.WriteU32(c.V0 + 120u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 120u, c.S1);
        mem.WriteU32(c.V0 + 124u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 124u, c.S2);
        c.RA    = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S2    = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1    = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0    = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        {
        var    b    = c.SP; c.SP    = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, b); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(179)]
    public static void ___12tOptionsMenu(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 179 runs instead of ___12tOptionsMenu_Orig.
        var hook = __HookSlots[179];
        if (hook != null) { hook(c, m); return; }
        ___12tOptionsMenu_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___12tOptionsMenu_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        uint pc = c.SP;
        c.SP    = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, pc);
        c.V0    = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
        var    b    = c.V0; c.V0    = c.V0 + 3840u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3840, c.V0, b); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // The same constant as in the constructor body goes to +104 before ___5tMenu runs. A0 is
        // passed on unchanged, and RA is the only register the 24-byte frame saves.
        mem.WriteU32(c.A0 + 104u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 104u, c.V0);
        c.RA    = 0x8001C6BCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ___5tMenu(c, m);
        c.RA    = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        {
        var    b    = c.SP; c.SP    = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, b); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(180)]
    public static void DebounceKeys__12tOptionsMenu(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 180 runs instead of DebounceKeys__12tOptionsMenu_Orig.
        var hook = __HookSlots[180];
        if (hook != null) { hook(c, m); return; }
        DebounceKeys__12tOptionsMenu_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DebounceKeys__12tOptionsMenu_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        uint pc = c.SP;
        c.SP    = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, pc);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // The word at +8 indexes 4-byte slots starting at +16; for example, index 2 reads the
        // pointer at A0+24.
        c.V0    = mem.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
        {
        var    b    = c.V0; c.V0    = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, b); }
        {
        var    b    = c.A0; var a = c.V0;     c.A0    = b + a; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, b, a); }
        c.V1    = mem.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16u, c.V1);
        // A null slot skips the call and returns with V0 = 0.
        if (c.V1 == 0u)
        {
            c.V0    = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0    = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V0    = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            {
            // Bit 0 of the first word of the slot's object is tested. XOR with 1 makes V0 nonzero
            // only when that bit is clear, so a set bit also returns 0 without calling.
            var    b    = c.V0; c.V0    = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, b); }
            {
            var    b    = c.V0; c.V0    = c.V0 ^ 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, b); }
            if (c.V0 == 0u)
            {
                c.V0    = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0    = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // This uses the same indirect pattern: the record at +24 supplies a signed
                // halfword at +16, added to the slot's object pointer to form A0, and a target
                // word at +20.
                c.V0    = mem.ReadU32(c.V1 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
                c.A0    = (uint)(short)mem.ReadU16(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                c.V0    = mem.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                {
                var    b    = c.V1; var a = c.A0;     c.A0    = b + a; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, b, a); }
                c.RA    = 0x8001C728u;
                // On this path V0 keeps whatever the called routine leaves in it, not 0.
                Dispatcher.Call(c, m, c.V0);
            }
        }
        c.RA    = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        {
        var    b    = c.SP; c.SP    = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, b); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(181)]
    public static void TransitionOff__12tOptionsMenu(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 181 runs instead of TransitionOff__12tOptionsMenu_Orig.
        var hook = __HookSlots[181];
        if (hook != null) { hook(c, m); return; }
        TransitionOff__12tOptionsMenu_Orig(c, m);
    }
}
