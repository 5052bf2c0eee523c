/*
 * Builds and drives a menu item object held in emulated memory, working only on CpuContext
 * registers and the PSMemory view of IMemory. One body calls func_800A8168 and then fills two
 * fields, another fills one field and then calls func_800A819C, and the input body picks one of
 * two table entries based on a key word and calls it through Dispatcher. Each body reserves a
 * stack frame by lowering SP, saves RA and any S registers it reuses, and restores them before
 * returning. Public entry points first check a __HookSlots entry, which can replace the body
 * entirely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Constructor-style body that expects the object pointer in A0 and a value in A2. It leaves
    /// the object pointer in V0, writes a fixed constant at object+8 and the A2 value at object+12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __25tPMenuItemLeftRightChoiceUiP14tPListIterator_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        var org = c.SP;
        // Reserves a 32-byte frame. S0, S1 and RA are saved at SP+16, SP+20 and SP+24, and the
        // matching reads below put them back before SP is raised.
        c.SP = c.SP - 32;
        // The guard skips the PgxpCpu record when tracking is off. The same pattern follows every
        // register or memory step in this file.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, org);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A0 and A2 are copied into S0 and S1 because the call below may change the argument
        // registers, while S registers are saved by any callee that uses them.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // Loads RA with the address a hardware call would leave, for code that reads or saves RA.
        // The C# call itself returns normally.
        c.RA = 0x800A8208; // ret addr
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 to A3 exactly as this method received them, so it works on the same
        // object.
        func_800A8168(c, m);
        // The object pointer becomes the return value in V0.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.V1 =  2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var org_28 = c.V1;
        // 2147811328 + 27096 gives 2147838424, the same constant func_800A8230_Orig stores.
        // Writing it after the call means it replaces anything the callee left at +8.
        c.V1 = c.V1 + 27096;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 27096, c.V1, org_28);
        b.WriteU32(c.V0 + 8, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8, c.V1);
        // Stores the third argument at +12. ProcessInput later reads this field to find its call
        // table.
        b.WriteU32(c.V0 + 12, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 12, c.S1);
        c.RA = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var org_97 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, org_97);
        return;
    }

    /// <summary>
    /// Runs the delegate in hook slot 1075 instead of the body when one is set. Otherwise it runs
    /// func_800A8230_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1075)]
    public static void func_800A8230(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1075];
        if (hook != null) { hook(c, m); return; }
        func_800A8230_Orig(c, m);
    }

    /// <summary>
    /// Stores the constant 2147838424 at A0+8, then calls func_800A819C with the arguments
    /// unchanged. Only RA needs saving, in a 24-byte frame at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8230_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        var org = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, org);
        c.V0 =  2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var x = c.V0;
        c.V0 = c.V0 + 27096;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 27096, c.V0, x);
        b.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // This write happens before the call, unlike the constructor-style body, so the callee
        // sees the new +8 value.
        b.WriteU32(c.A0 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
        c.RA = 0x800A8248; // ret addr
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800A819C(c, m);
        c.RA = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var org_15 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, org_15);
        return;
    }

    /// <summary>
    /// Hook slot 1076 replaces the input body when set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1076)]
    public static void ProcessInput__25tPMenuItemLeftRightChoiceR13tInputKeyTypeR13tPMenuCommand(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1076];
        if (hook != null) { hook(c, m); return; }
        ProcessInput__25tPMenuItemLeftRightChoiceR13tInputKeyTypeR13tPMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// Expects the item in A0 and a pointer to a key word in A1. A key word of 2048 or 4096 selects
    /// a table entry to call, and the key word is then overwritten with 1. Any other value leaves
    /// memory unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__25tPMenuItemLeftRightChoiceR13tInputKeyTypeR13tPMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        var org = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, org);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        b.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 keeps the key word's address so the result can be written back after the dispatched
        // call.
        c.V1 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.V0 = 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var handled = true;
        // For 2048 the table is the word at +8 of the object stored at item+12. The signed
        // halfword at +40 and the call address at +44 are used.
        if (c.V1 == c.V0)
        {
            c.V0 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = b.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12, c.V1);
            c.V0 = b.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 40, c.A0);
            c.V0 = b.ReadU32(c.V0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44, c.V0);
            // Every dispatched call gets 0xFFFFFFFF as its second argument.
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            c.V0 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A1 is set before the 4096 test, so on the unhandled path A1 and V0 are still left
            // changed.
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            if (c.V1 == c.V0)
            {
                c.V1 = b.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12, c.V1);
                c.V0 = b.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                // For 4096 the same table is used with the halfword at +32 and the address at +36.
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 32, c.A0);
                c.V0 = b.ReadU32(c.V0 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 36, c.V0);
            }
            else
            {
                // Skips the call and the write-back, so a caller can tell an unhandled key by the
                // unchanged key word.
                handled = false;
            }
        }
        if (handled)
        {
            var by = c.V1;
            var bx = c.A0;
            // The call's first argument is the object pointer plus the signed halfword. For
            // example, an object at 0x80100000 with a halfword of -4 gives 0x800FFFFC.
            c.A0 = by + bx;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, by, bx);
            c.RA = 0x800A82CC; // ret addr
            // Dispatcher.Call runs the routine whose address is in V0, with A0 and A1 prepared
            // above.
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Marks the key word as handled by storing 1 at the address kept in S0.
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        }
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var org_67 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, org_67);
        return;
    }

    /// <summary>
    /// Hook slot 1077 replaces Draw__25tPMenuItemLeftRightChoiceb_Orig when set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1077)]
    public static void Draw__25tPMenuItemLeftRightChoiceb(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1077];
        if (hook != null) { hook(c, m); return; }
        Draw__25tPMenuItemLeftRightChoiceb_Orig(c, m);
    }
}
