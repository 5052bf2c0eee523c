/*
 * Four entry points, each of which first checks a numbered hook slot and runs the installed
 * delegate in place of its built-in body. The first three bodies write a two-word record at the
 * address passed in $a0: the value 1, then the word at 0x80051EE0 plus a fixed offset. They then
 * call SetState__16tScreenCarSelecti with the word at 0x800524CC in $a0 and a state number in $a1.
 * The first two also pass another offset from the same global word to func_800181F4 and then
 * func_800181D4, with $a1 set to all ones. When Pgxp.CpuTracking is on, every register and memory
 * step is also reported to PgxpCpu.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static unsafe partial class nfs4_front
{
    /// <summary>
    /// When slot 472 holds a delegate, that delegate runs instead of func_8002C910_Orig and the
    /// built-in body is skipped, so a hook that wants the default behaviour must call
    /// func_8002C910_Orig itself.
    /// </summary>
    [HookSlot(472)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C910(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[472];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_8002C910_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C910_Orig(CpuContext c, IMemory m)
    {
        PSMemory bus = (PSMemory)m;
        // Opens a 24-byte frame with the caller's $s0 at SP+16 and $ra at SP+20, both restored
        // before SP is raised by the same 24; unchecked keeps the 32-bit wraparound of the
        // register.
        uint origSP = c.SP; c.SP = unchecked(c.SP - 24u /* -24 */);
        // Each Pgxp.CpuTracking line repeats the step above it to PgxpCpu with the MIPS register
        // number, so a changed step needs its matching call changed too, or the tracker falls out
        // of step.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29 /* $sp */, 29 /* $sp */, (short)(-24), c.SP, origSP); }
        // $a0 holds the caller's record pointer; copying it to $a2 frees $a0 for the first
        // argument of SetState__16tScreenCarSelecti.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6 /* $a2 */, 4 /* $a0 */, c.A2); }
        c.A1 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2 /* $v0 */, c.V0); }
        bus.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16 /* $s0 */, c.SP + 16u, c.S0); }
        // The 0x80050000 base goes in $s0, a saved register that callees preserve by the MIPS
        // convention, so every later read at base+7904 can use it after the calls.
        c.S0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16 /* $s0 */, c.S0); }
        c.A0 = bus.ReadU32(c.V0 + 9420u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.V0 + 9420u, c.A0); }
        c.V0 = bus.ReadU32(c.S0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2 /* $v0 */, c.S0 + 7904u, c.V0); }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3 /* $v1 */, c.V1); }
        // $ra must be stored before the first call overwrites it; it is reloaded from SP+20 on the
        // way out.
        bus.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31 /* $ra */, c.SP + 20u, c.RA); }
        bus.WriteU32(c.A2, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3 /* $v1 */, c.A2, c.V1); }
        // Worked example: if the word at 0x80051EE0 holds B, the record's second word becomes B +
        // 7496 (0x1d48), giving the record {1, B + 0x1d48}.
        uint origV0 = c.V0; c.V0 = unchecked(c.V0 + 7496u /* 0x1d48 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2 /* $v0 */, 2 /* $v0 */, (short)7496 /* 0x1d48 */, c.V0, origV0); }
        bus.WriteU32(c.A2 + 4u /* 0x4 */, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2 /* $v0 */, c.A2 + 4u, c.V0); }
        // $ra is set to a fixed address just past this call, as a jal would set it, so the callee
        // and any hook see the return point they expect.
        c.RA = 2147666248u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        SetState__16tScreenCarSelecti(c, m);
        // The global word is read again rather than kept in a register, since the call may clobber
        // argument registers; the argument becomes B + 7268 with $a1 = 0xFFFFFFFF.
        c.A0 = bus.ReadU32(c.S0 + 7904u /* 0x1ee0 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.S0 + 7904u, c.A0); }
        c.A1 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        uint origA0 = c.A0; c.A0 = unchecked(c.A0 + 7268u /* 0x1c64 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4 /* $a0 */, 4 /* $a0 */, (short)7268 /* 0x1c64 */, c.A0, origA0); }
        c.RA = 2147666264u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        func_800181F4(c, m);
        // The same argument pair is rebuilt for func_800181D4 because func_800181F4 may have
        // changed $a0 and $a1.
        c.A0 = bus.ReadU32(c.S0 + 7904u /* 0x1ee0 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.S0 + 7904u, c.A0); }
        c.A1 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        uint origA0_1 = c.A0; c.A0 = unchecked(c.A0 + 7268u /* 0x1c64 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4 /* $a0 */, 4 /* $a0 */, (short)7268 /* 0x1c64 */, c.A0, origA0_1); }
        c.RA = 2147666280u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        func_800181D4(c, m);
        // $ra and $s0 are reloaded before SP is raised; reading them after the increment would hit
        // the wrong slots.
        c.RA = bus.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31 /* $ra */, c.SP + 20u, c.RA); }
        c.S0 = bus.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16 /* $s0 */, c.SP + 16u, c.S0); }
        uint origSP_1 = c.SP; c.SP = unchecked(c.SP + 24u /* 0x18 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29 /* $sp */, 29 /* $sp */, (short)24 /* 0x18 */, c.SP, origSP_1); }
    }

    /// <summary>
    /// Same hook pattern as slot 472, with slot 473 taking the place of func_8002C978_Orig.
    /// </summary>
    [HookSlot(473)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C978(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[473];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_8002C978_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C978_Orig(CpuContext c, IMemory m)
    {
        PSMemory bus = (PSMemory)m;
        uint origSP = c.SP; c.SP = unchecked(c.SP - 24u /* -24 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29 /* $sp */, 29 /* $sp */, (short)(-24), c.SP, origSP); }
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6 /* $a2 */, 4 /* $a0 */, c.A2); }
        // Apart from the return addresses, this body differs from func_8002C910_Orig only in state
        // 3 and its offsets: the record points to B + 7732 (0x1e34) and both calls get B + 7620
        // (0x1dc4).
        c.A1 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2 /* $v0 */, c.V0); }
        bus.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16 /* $s0 */, c.SP + 16u, c.S0); }
        c.S0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16 /* $s0 */, c.S0); }
        c.A0 = bus.ReadU32(c.V0 + 9420u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.V0 + 9420u, c.A0); }
        c.V0 = bus.ReadU32(c.S0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2 /* $v0 */, c.S0 + 7904u, c.V0); }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3 /* $v1 */, c.V1); }
        bus.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31 /* $ra */, c.SP + 20u, c.RA); }
        bus.WriteU32(c.A2, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3 /* $v1 */, c.A2, c.V1); }
        uint origV0 = c.V0; c.V0 = unchecked(c.V0 + 7732u /* 0x1e34 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2 /* $v0 */, 2 /* $v0 */, (short)7732 /* 0x1e34 */, c.V0, origV0); }
        bus.WriteU32(c.A2 + 4u /* 0x4 */, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2 /* $v0 */, c.A2 + 4u, c.V0); }
        c.RA = 2147666352u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        SetState__16tScreenCarSelecti(c, m);
        c.A0 = bus.ReadU32(c.S0 + 7904u /* 0x1ee0 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.S0 + 7904u, c.A0); }
        c.A1 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        uint origA0 = c.A0; c.A0 = unchecked(c.A0 + 7620u /* 0x1dc4 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4 /* $a0 */, 4 /* $a0 */, (short)7620 /* 0x1dc4 */, c.A0, origA0); }
        c.RA = 2147666368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        func_800181F4(c, m);
        c.A0 = bus.ReadU32(c.S0 + 7904u /* 0x1ee0 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.S0 + 7904u, c.A0); }
        c.A1 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        uint origA0_1 = c.A0; c.A0 = unchecked(c.A0 + 7620u /* 0x1dc4 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4 /* $a0 */, 4 /* $a0 */, (short)7620 /* 0x1dc4 */, c.A0, origA0_1); }
        c.RA = 2147666384u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        func_800181D4(c, m);
        c.RA = bus.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31 /* $ra */, c.SP + 20u, c.RA); }
        c.S0 = bus.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16 /* $s0 */, c.SP + 16u, c.S0); }
        uint origSP_1 = c.SP; c.SP = unchecked(c.SP + 24u /* 0x18 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29 /* $sp */, 29 /* $sp */, (short)24 /* 0x18 */, c.SP, origSP_1); }
    }

    /// <summary>
    /// Slot 474 replaces MenuExtended_GoToUpgrades__FR12tMenuCommand_Orig whenever a delegate is
    /// installed.
    /// </summary>
    [HookSlot(474)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_GoToUpgrades__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[474];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        MenuExtended_GoToUpgrades__FR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_GoToUpgrades__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        PSMemory bus = (PSMemory)m;
        uint origSP = c.SP; c.SP = unchecked(c.SP - 24u /* -24 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29 /* $sp */, 29 /* $sp */, (short)(-24), c.SP, origSP); }
        // $s0 is not saved here because the base is needed only before the single call, so the
        // frame keeps just $ra at SP+16.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2 /* $v0 */, c.V0); }
        c.V0 = bus.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2 /* $v0 */, c.V0 + 7904u, c.V0); }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3 /* $v1 */, c.V1); }
        bus.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31 /* $ra */, c.SP + 16u, c.RA); }
        // Both record stores go through $a0 before it is overwritten with the word from
        // 0x800524CC; loading that word earlier would write the record to the wrong address.
        bus.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3 /* $v1 */, c.A0, c.V1); }
        // With B at 0x80051EE0, the record becomes {1, B + 7988 (0x1f34)}.
        uint origV0 = c.V0; c.V0 = unchecked(c.V0 + 7988u /* 0x1f34 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2 /* $v0 */, 2 /* $v0 */, (short)7988 /* 0x1f34 */, c.V0, origV0); }
        bus.WriteU32(c.A0 + 4u /* 0x4 */, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2 /* $v0 */, c.A0 + 4u, c.V0); }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2 /* $v0 */, c.V0); }
        c.A0 = bus.ReadU32(c.V0 + 9420u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4 /* $a0 */, c.V0 + 9420u, c.A0); }
        // State 4 is passed, and unlike the two methods above no follow-up calls come after
        // SetState__16tScreenCarSelecti.
        c.A1 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5 /* $a1 */, c.A1); }
        c.RA = 2147666448u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31 /* $ra */, c.RA); }
        SetState__16tScreenCarSelecti(c, m);
        c.RA = bus.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31 /* $ra */, c.SP + 16u, c.RA); }
        uint origSP_1 = c.SP; c.SP = unchecked(c.SP + 24u /* 0x18 */);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29 /* $sp */, 29 /* $sp */, (short)24 /* 0x18 */, c.SP, origSP_1); }
    }

    /// <summary>
    /// Slot 475 replaces GenericMenuSaveGame__Fi_Orig when a delegate is installed; otherwise the
    /// call goes straight through with the same context and memory.
    /// </summary>
    [HookSlot(475)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GenericMenuSaveGame__Fi(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[475];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        GenericMenuSaveGame__Fi_Orig(c, m);
    }

}
