/*
 * Reads a byte at 0x8013EA7C and turns it into an argument of 0 or 16 for PadGetState. If that
 * call returns 2, it sets bit 0 in the words at offsets 0x248 and 0x260 of the object whose
 * pointer is at GP+0xD04, for each offset where IsEnabled__10tPMenuItem returns nonzero. Otherwise
 * it clears bit 0 at those offsets, for each one where func_800A9350 returns nonzero. Every change
 * also stores 1 to the word at 0x8013E5D0. All register state travels in CpuContext and all guest
 * memory goes through IMemory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// An installed hook in slot 948 fully replaces the body; without one, the _Orig method runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(948)]
    public static void MPause_ControllerLogic__Fv(CpuContext c, IMemory m) { var h = __HookSlots[948]; if (h != null) { h(c, m); return; }
        MPause_ControllerLogic__Fv_Orig(c, m); }

    /// <summary>
    /// Opens a 24-byte stack frame that saves RA at SP+20 and S0 at SP+16, and restores both before
    /// returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MPause_ControllerLogic__Fv_Orig(CpuContext c, IMemory m) { var psm = (PSMemory)m; var p = Pgxp.CpuTracking;
c.A0 = 0x80140000u; // lui
// Each "if (p)" line repeats the preceding operation for PGXP tracking, using MIPS register
// numbers (4 = A0, 16 = S0, 29 = SP, 31 = RA).
if (p) PgxpCpu.Lui(4, c.A0);
c.A0 = psm.ReadU8(c.A0 - 0x1584u); // lbu
if (p) PgxpCpu.Invalidate(4);
c.SP = unchecked(c.SP - 24u); // addiu
if (p) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, unchecked(c.SP + 24u));
psm.WriteU32(c.SP + 20u, c.RA); // sw
if (p) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
psm.WriteU32(c.SP + 16u, c.S0); // sw
if (p) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
// Maps the byte to 0 or 16: byte 0 gives 0, then 0 << 4 = 0; byte 5 gives 1, then 1 << 4 = 16.
var _t = c.A0;
c.A0 = 0u < _t ? 1u : 0u; // sltu
if (p) PgxpCpu.Sltu(4, 0, 4, c.A0, 0u, _t);
var _s = c.A0;
c.A0 = c.A0 << (int)(4 & 31); // sll
if (p) PgxpCpu.Sll(4, 4, 4, c.A0, _s);
// RA is loaded with the guest return address before each call, as the guest code would, even
// though the call itself is a direct C# call.
c.RA = 0x8009F1CCu; // lui
if (p) PgxpCpu.Const(31, c.RA);
PadGetState(c, m);
c.V1 = 2; // addiu
if (p) PgxpCpu.Const(3, c.V1);
if (c.V0 == c.V1) {
// S0 is reloaded from GP+0xD04 before each item, so each offset is taken from the pointer's
// current value.
c.S0 = psm.ReadU32(c.GP + 0xD04u); // lw
if (p) PgxpCpu.Lw(16, c.GP + 0xD04u, c.S0);
var _u = c.S0;
c.A0 = c.S0 + 0x248u; // addiu
if (p) PgxpCpu.Addi(4, 16, 584, c.A0, _u);
c.RA = 0x8009F1E4u; // lui
if (p) PgxpCpu.Const(31, c.RA);
IsEnabled__10tPMenuItem(c, m);
if (c.V0 == 0) {
c.V1 = 1; // addiu
if (p) PgxpCpu.Const(3, c.V1);
} else {
c.V1 = 1; // addiu
if (p) PgxpCpu.Const(3, c.V1);
// ORing with V1 = 1 sets bit 0, for example 0x10 becomes 0x11.
c.V0 = psm.ReadU32(c.S0 + 0x248u); // lw
if (p) PgxpCpu.Lw(2, c.S0 + 584u, c.V0);
c.At = 0x80140000u; // lui
if (p) PgxpCpu.Lui(1, c.At);
psm.WriteU32(c.At - 0x1A30u, c.V1); // sw
if (p) PgxpCpu.Sw(3, c.At - 6704u, c.V1);
var _v = c.V0;
var _w = c.V1;
c.V0 = _v | _w; // or
if (p) PgxpCpu.Bitwise(2, 2, 3, c.V0, _v, _w);
psm.WriteU32(c.S0 + 0x248u, c.V0); // sw
if (p) PgxpCpu.Sw(2, c.S0 + 584u, c.V0);
}
c.S0 = psm.ReadU32(c.GP + 0xD04u); // lw
if (p) PgxpCpu.Lw(16, c.GP + 0xD04u, c.S0);
var _x = c.S0;
c.A0 = c.S0 + 0x260u; // addiu
if (p) PgxpCpu.Addi(4, 16, 608, c.A0, _x);
c.RA = 0x8009F20Cu; // lui
if (p) PgxpCpu.Const(31, c.RA);
IsEnabled__10tPMenuItem(c, m);
if (c.V0 == 0) {
c.V1 = 1; // addiu
if (p) PgxpCpu.Const(3, c.V1);
} else {
c.V1 = 1; // addiu
if (p) PgxpCpu.Const(3, c.V1);
c.V0 = psm.ReadU32(c.S0 + 0x260u); // lw
if (p) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
c.At = 0x80140000u; // lui
if (p) PgxpCpu.Lui(1, c.At);
psm.WriteU32(c.At - 0x1A30u, c.V1); // sw
if (p) PgxpCpu.Sw(3, c.At - 6704u, c.V1);
var _y = c.V0;
var _z = c.V1;
c.V0 = _y | _z; // or
if (p) PgxpCpu.Bitwise(2, 2, 3, c.V0, _y, _z);
psm.WriteU32(c.S0 + 0x260u, c.V0); // sw
if (p) PgxpCpu.Sw(2, c.S0 + 608u, c.V0);
}
} else {
// When PadGetState returns anything other than 2, this path clears the same bits instead.
c.S0 = psm.ReadU32(c.GP + 0xD04u); // lw
if (p) PgxpCpu.Lw(16, c.GP + 0xD04u, c.S0);
var _aa = c.S0;
c.A0 = c.S0 + 0x248u; // addiu
if (p) PgxpCpu.Addi(4, 16, 584, c.A0, _aa);
c.RA = 0x8009F234u; // lui
if (p) PgxpCpu.Const(31, c.RA);
func_800A9350(c, m);
// V0 ends as 1 in both branches, so this path leaves V0 = 1 for the caller.
if (c.V0 == 0) {
c.V0 = 1; // addiu
if (p) PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 1; // addiu
if (p) PgxpCpu.Const(2, c.V0);
c.At = 0x80140000u; // lui
if (p) PgxpCpu.Lui(1, c.At);
psm.WriteU32(c.At - 0x1A30u, c.V0); // sw
if (p) PgxpCpu.Sw(2, c.At - 6704u, c.V0);
c.V0 = psm.ReadU32(c.S0 + 0x248u); // lw
if (p) PgxpCpu.Lw(2, c.S0 + 584u, c.V0);
// The mask 0xFFFFFFFE clears only bit 0, for example 0x11 becomes 0x10.
c.V1 = 0xFFFFFFFEu; // addiu
if (p) PgxpCpu.Const(3, c.V1);
var _ab = c.V0;
var _ac = c.V1;
c.V0 = _ab & _ac; // and
if (p) PgxpCpu.Bitwise(2, 2, 3, c.V0, _ab, _ac);
psm.WriteU32(c.S0 + 0x248u, c.V0); // sw
if (p) PgxpCpu.Sw(2, c.S0 + 584u, c.V0);
}
c.S0 = psm.ReadU32(c.GP + 0xD04u); // lw
if (p) PgxpCpu.Lw(16, c.GP + 0xD04u, c.S0);
var _ad = c.S0;
c.A0 = c.S0 + 0x260u; // addiu
if (p) PgxpCpu.Addi(4, 16, 608, c.A0, _ad);
c.RA = 0x8009F260u; // lui
if (p) PgxpCpu.Const(31, c.RA);
func_800A9350(c, m);
if (c.V0 == 0) {
c.V0 = 1; // addiu
if (p) PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 1; // addiu
if (p) PgxpCpu.Const(2, c.V0);
c.At = 0x80140000u; // lui
if (p) PgxpCpu.Lui(1, c.At);
psm.WriteU32(c.At - 0x1A30u, c.V0); // sw
if (p) PgxpCpu.Sw(2, c.At - 6704u, c.V0);
c.V0 = psm.ReadU32(c.S0 + 0x260u); // lw
if (p) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
c.V1 = 0xFFFFFFFEu; // addiu
if (p) PgxpCpu.Const(3, c.V1);
var _ae = c.V0;
var _af = c.V1;
c.V0 = _ae & _af; // and
if (p) PgxpCpu.Bitwise(2, 2, 3, c.V0, _ae, _af);
psm.WriteU32(c.S0 + 0x260u, c.V0); // sw
if (p) PgxpCpu.Sw(2, c.S0 + 608u, c.V0);
}
}
// Restores RA and S0 from the frame and pops the 24 bytes, so SP matches its value on entry.
c.RA = psm.ReadU32(c.SP + 20u); // lw
if (p) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
c.S0 = psm.ReadU32(c.SP + 16u); // lw
if (p) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
c.SP = unchecked(c.SP + 24u); // addiu
if (p) PgxpCpu.Addi(29, 29, 24, c.SP, unchecked(c.SP - 24u));
return; }

    /// <summary>
    /// Dispatches slot 949 the same way: an installed hook replaces the body, otherwise
    /// MPause_Logic__Fv_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(949)]
    public static void MPause_Logic__Fv(CpuContext c, IMemory m) { var h = __HookSlots[949]; if (h != null) { h(c, m); return; }
        MPause_Logic__Fv_Orig(c, m); }

}
