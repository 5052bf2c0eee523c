/*
 * Builds and tears down an in-memory menu object on an emulated MIPS CPU, with the register file
 * in CpuContext and memory in PSMemory. The first method sets up a 40-byte stack frame and calls
 * __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs with the incoming arguments. It then stores an
 * address at offset 104, zeroes several halfword fields and calls
 * tMenuConstructor__5tMenuP9tMenuItemPv. The two HookSlot methods run a registered hook in place
 * of their _Orig body when one is present. When Pgxp.CpuTracking is on, each step is also mirrored
 * into PgxpCpu, using register numbers and the prior value held in t.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_main;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Expects the object pointer in A0. Saves S0 and RA in the frame and restores both before
    /// returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __18tInsideBoxSongMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint t;
uint __bt = c.SP;
c.SP = c.SP - 40u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(-40)), c.SP, __bt);
ram.WriteU32(c.SP + 32u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
// With a 40-byte frame, SP+56 is the caller's SP+16, so these four loads take the fifth through
// eighth arguments.
c.T0 = ram.ReadU32(c.SP + 56u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 56u, c.T0);
c.T1 = ram.ReadU32(c.SP + 60u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 60u, c.T1);
c.V0 = ram.ReadU32(c.SP + 64u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
c.V1 = ram.ReadU32(c.SP + 68u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68u, c.V1);
ram.WriteU32(c.SP + 36u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
t = c.V0;
// Shifting left then arithmetically right by 16 keeps only the signed low halfword, so 0x0001FFFF
// becomes 0xFFFFFFFF (-1).
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
t = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
// Passes the fifth, sixth and sign-extended seventh arguments on to the base call in this frame's
// outgoing slots.
ram.WriteU32(c.SP + 16u, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
ram.WriteU32(c.SP + 20u, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20u, c.T1);
ram.WriteU32(c.SP + 24u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
// Sets RA to the return address the callee would see after a real jump-and-link.
c.RA = 0x8001EAB8u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
__5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);  /* call */
c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
c.V1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
// 0x80010000 + 3184 gives the address 0x80010C70 stored in the object.
c.V0 = 0x80010000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
t = c.V0;
c.V0 = c.V0 + 3184u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(3184), c.V0, t);
ram.WriteU32(c.S0 + 104u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 104u, c.V0);
// A0 counts 0 to 5 and V1 steps by 2, zeroing halfwords at 116–124 and 126–134. The counter
// reaches 5 on the fifth pass, so V1 advances only four times.
while (true)
{
// Lets pending interrupts be serviced on each pass.
RecompOne.Runtime.Interrupts.Poll(c, m);
ram.WriteU16(c.V1 + 126u, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 126u, 0u);
ram.WriteU16(c.V1 + 116u, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 116u, 0u);
t = c.A0;
c.A0 = c.A0 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(1), c.A0, t);
t = c.A0;
c.V0 = (uint)((int)c.A0 < 5 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)(5), c.V0, t);
if (c.V0 == 0u) break;
t = c.V1;
c.V1 = c.V1 + 2u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(2), c.V1, t);
}
t = c.V1;
c.V1 = c.V1 + 2u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(2), c.V1, t);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
// A1 is the eighth argument, and A2 points to whatever the caller placed after it.
c.A1 = ram.ReadU32(c.SP + 68u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 68u, c.A1);
t = c.SP;
c.A2 = c.SP + 72u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(72), c.A2, t);
c.RA = 0x8001EAF4u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
tMenuConstructor__5tMenuP9tMenuItemPv(c, m);  /* call */
c.V0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
// These two fields are zeroed only after tMenuConstructor__5tMenuP9tMenuItemPv returns, so they
// are zero when this method exits.
ram.WriteU16(c.V0 + 110u, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 110u, 0u);
ram.WriteU16(c.V0 + 112u, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 112u, 0u);
c.RA = ram.ReadU32(c.SP + 36u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
c.S0 = ram.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
t = c.SP;
c.SP = c.SP + 40u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(40), c.SP, t);
    return;
    }

    /// <summary>
    /// A hook in slot 222 fully replaces ___18tInsideBoxSongMenu_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(222)]
    public static void ___18tInsideBoxSongMenu(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[222];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        ___18tInsideBoxSongMenu_Orig(c, m);
    }

    /// <summary>
    /// Stores the same 0x80010C70 at A0+104, then calls ___14tInsideBoxMenu with A0 unchanged. Only
    /// RA is saved, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___18tInsideBoxSongMenu_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint t;
uint __bt = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(-24)), c.SP, __bt);
c.V0 = 0x80010000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
t = c.V0;
c.V0 = c.V0 + 3184u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(3184), c.V0, t);
ram.WriteU32(c.SP + 16u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
ram.WriteU32(c.A0 + 104u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 104u, c.V0);
c.RA = 0x8001EB28u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
___14tInsideBoxMenu(c, m);  /* call */
c.RA = ram.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
t = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, t);
    return;
    }

    /// <summary>
    /// A hook in slot 223 fully replaces Draw__18tInsideBoxSongMenusssss_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(223)]
    public static void Draw__18tInsideBoxSongMenusssss(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[223];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Draw__18tInsideBoxSongMenusssss_Orig(c, m);
    }

}
