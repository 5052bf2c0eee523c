/*
 * Runs several guest MIPS routines as C# methods that share one CpuContext register file and
 * PSMemory. Each public entry reads its HookSlots entry and runs an installed delegate instead of
 * the _Orig body. An _Orig body reserves a 24-byte stack frame, saves RA (and S0 where it reuses
 * it), calls other translated routines with a constant guest return address in RA, then reloads
 * the saved registers and frees the frame. When Pgxp.CpuTracking is on, each register or memory
 * step is also reported to PgxpCpu by MIPS register number (2 V0, 3 V1, 4 A0, 16 S0, 29 SP, 31
 * RA).
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

#pragma warning disable CS0109, CS0162, CS0219, CS1522, CS8071

namespace Recompiled
{
public static partial class nfs4_nfs4
{
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(184)]
public static void func_80063A38(CpuContext c, IMemory m)
{
    // A non-null slot replaces the whole routine: the hook gets the same context and memory, and
    // the _Orig body does not run.
    var __hook_ptr = __HookSlots[184];
    if (__hook_ptr != null) { __hook_ptr(c, m); return; }
    func_80063A38_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80063A38_Orig(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    {
// The 24 bytes are released at the end; SP+16 keeps RA across the nested call.
var _t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t); }
// Upper and lower halves form 0x80010000 + 22076 = 0x8001563C, which is stored at offset 20 of the
// object addressed by A0 before ___11AIHigh_Base runs.
c.V0 = (uint)(32769u << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{ var _t = c.V0; c.V0 = c.V0 + 22076u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22076, c.V0, _t); }
{ mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
{ mem.WriteU32(c.A0 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20u, c.V0); }
// 2147891792 = 0x80063A50, the guest return address for the nested call; only code that reads RA
// sees it.
c.RA = (uint)(2147891792u);
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
___11AIHigh_Base(c, m);
// The nested call may overwrite RA, so it is reloaded from the frame.
c.RA = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
{
var _t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t);
}
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(185)]
public static void HighExecute__12AIHigh_Human(CpuContext c, IMemory m)
{
    var __hook_ptr = __HookSlots[185];
    if (__hook_ptr != null) { __hook_ptr(c, m); return; }
    HighExecute__12AIHigh_Human_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void HighExecute__12AIHigh_Human_Orig(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    {
var _t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t); }
{ mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
{ mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
// S0 keeps the object address across HandleCops__13AIHigh_Player, which still gets it in A0; the
// caller's S0 was saved at SP+16.
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
c.RA = (uint)(2147891828u);
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
HandleCops__13AIHigh_Player(c, m);
// The object's first word is used as a pointer, and the byte at offset 145 of what it points to is
// set to 1 after cop handling.
c.V1 = mem.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
c.V0 = (uint)(1u);
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
{ mem.WriteU8(c.V1 + 145u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 145u, c.V0); }
// The word at offset 4 of the object becomes the argument to StateExecute__12AIState_Base.
c.A0 = mem.ReadU32(c.S0 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
c.RA = (uint)(2147891852u);
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
StateExecute__12AIState_Base(c, m);
c.RA = mem.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
c.S0 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
{
var _t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t);
}
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(186)]
public static void __12AIHigh_HumanP8Car_tObj(CpuContext c, IMemory m)
{
    var __hook_ptr = __HookSlots[186];
    if (__hook_ptr != null) { __hook_ptr(c, m); return; }
    __12AIHigh_HumanP8Car_tObj_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void __12AIHigh_HumanP8Car_tObj_Orig(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    {
var _t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t); }
{ mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
{ mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
c.RA = (uint)(2147891888u);
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// A0 and A1 pass through unchanged to __13AIHigh_PlayerP8Car_tObj.
__13AIHigh_PlayerP8Car_tObj(c, m);
// 0x80010000 + 22680 = 0x80015898 is written to offset 20 after the base call, so it replaces any
// value that call stored there.
c.V0 = (uint)(32769u << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{ var _t = c.V0; c.V0 = c.V0 + 22680u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22680, c.V0, _t); }
{ mem.WriteU32(c.S0 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0); }
// The object address is returned in V0.
c.V0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
c.RA = mem.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
c.S0 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
{
var _t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t);
}
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(187)]
public static void func_80063AD0(CpuContext c, IMemory m)
{
    var __hook_ptr = __HookSlots[187];
    if (__hook_ptr != null) { __hook_ptr(c, m); return; }
    func_80063AD0_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80063AD0_Orig(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    {
var _t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t); }
// Same steps as func_80063A38_Orig, storing 0x8001563C at offset 20 of the A0 object; only the
// return address 0x80063AE8 differs.
c.V0 = (uint)(32769u << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{ var _t = c.V0; c.V0 = c.V0 + 22076u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22076, c.V0, _t); }
{ mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
{ mem.WriteU32(c.A0 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20u, c.V0); }
c.RA = (uint)(2147891944u);
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
___11AIHigh_Base(c, m);
c.RA = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
{
var _t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t);
}
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(188)]
public static void CheckForWipeOut__15AIHigh_Opponent(CpuContext c, IMemory m)
{
    var __hook_ptr = __HookSlots[188];
    if (__hook_ptr != null) { __hook_ptr(c, m); return; }
    CheckForWipeOut__15AIHigh_Opponent_Orig(c, m);
}
}
}

#pragma warning restore CS0109, CS0162, CS0219, CS1522
