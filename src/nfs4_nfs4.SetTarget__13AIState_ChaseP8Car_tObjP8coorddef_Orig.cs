/*
 * Recompiled MIPS routines for a chase AI state work on a structure passed in A0, through a shared
 * CpuContext and emulated memory, and mirror each register step to PgxpCpu when Pgxp.CpuTracking
 * is set. SetTarget records a target car and a three-word coordinate, derives two -1/0/1 flags
 * from that coordinate against two fields of the car, clears the words at +112 to +120, then calls
 * SetUp through its hook wrapper. SetMurderMode writes +112 and +116 only while +112 is zero, so
 * after SetTarget clears it, the next SetMurderMode call takes effect. The public wrappers run a
 * registered hook from __HookSlots in place of the _Orig body when one is present.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Bios;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
/// <summary>
/// Takes the state pointer in A0, the car in A1 and a pointer to three words in A2. It builds a
/// 32-byte frame saving S0 to S2 and RA, which are restored before returning.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SetTarget__13AIState_ChaseP8Car_tObjP8coorddef_Orig(CpuContext c, IMemory memory)
{
    PSMemory m = (PSMemory)memory;
    { uint @a = c.SP; c.SP = c.SP + 4294967264u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, @a); } }
    m.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
    m.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    c.S1 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
    m.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
    m.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
    c.V0 = m.ReadU32(c.S0 + 72u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 72u, c.V0); }
    // Offset 72 holds the current target car. SetNewTargetCar on the sub-object at +8 runs only
    // when the car changes, with A1 still holding the new car.
    if (c.V0 == c.S1)
    {
        c.S2 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
    }
    else
    {
        // A2 is copied into S2 on both paths because S2 survives the call below while argument
        // registers may not.
        c.S2 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        { uint @a = c.S0; c.A0 = c.S0 + 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 8, c.A0, @a); } }
        c.RA = 0x800706a0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetNewTargetCar__10AIDelayCarP8Car_tObj(c, memory);
    }
    // The car is stored only after the comparison above, so that test sees the old target.
    m.WriteU32(c.S0 + 72u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S0 + 72u, c.S1); }
    // Three words are copied from the coordinate to +76, +80 and +84. Then +88 and +92 are zeroed,
    // so they stay 0 when the coordinate lies inside the range tested below.
    c.A3 = m.ReadU32(c.S2 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S2 + 0u, c.A3); }
    c.T0 = m.ReadU32(c.S2 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S2 + 4u, c.T0); }
    c.T1 = m.ReadU32(c.S2 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.S2 + 8u, c.T1); }
    m.WriteU32(c.S0 + 76u, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S0 + 76u, c.A3); }
    m.WriteU32(c.S0 + 80u, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S0 + 80u, c.T0); }
    m.WriteU32(c.S0 + 84u, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.S0 + 84u, c.T1); }
    c.V0 = m.ReadU32(c.S0 + 72u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 72u, c.V0); }
    m.WriteU32(c.S0 + 88u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 88u, 0); }
    m.WriteU32(c.S0 + 92u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 92u, 0); }
    // The flag at +92 comes from +76 against the car's word at +308, call it R: -1 if below -R, 1
    // if above R, else 0. Example with R = 100: -150 gives -1, 50 leaves 0, 150 gives 1. Both
    // comparisons are signed.
    c.A0 = m.ReadU32(c.V0 + 308u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 308u, c.A0); }
    c.V1 = m.ReadU32(c.S0 + 76u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 76u, c.V1); }
    { uint @b = 0u; uint @sub = c.A0; c.V0 = @b - @sub; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 4, c.V0, @b, @sub); } }
    { uint @lhs = c.V1; uint @rhs = c.V0; c.V0 = (int)@lhs < (int)@rhs ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, @lhs, @rhs); } }
    bool storeX = true;
    if (c.V0 != 0)
    {
        c.V0 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
    else
    {
        // V0 is set to -1 and then overwritten. storeX stays true only if the second compare
        // holds, and V0 becomes 1 for that store.
        c.V0 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        { uint @lhs = c.A0; uint @rhs = c.V1; c.V0 = (int)@lhs < (int)@rhs ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, @lhs, @rhs); } }
        storeX = c.V0 != 0;
        c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
    if (storeX)
    {
        m.WriteU32(c.S0 + 92u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92u, c.V0); }
    }
    c.V0 = m.ReadU32(c.S0 + 72u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 72u, c.V0); }
    // The same test runs for +84 against the car's word at +316, and the result goes to +88.
    c.A0 = m.ReadU32(c.V0 + 316u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 316u, c.A0); }
    c.V1 = m.ReadU32(c.S0 + 84u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 84u, c.V1); }
    { uint @b = 0u; uint @sub = c.A0; c.V0 = @b - @sub; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 4, c.V0, @b, @sub); } }
    { uint @lhs = c.V1; uint @rhs = c.V0; c.V0 = (int)@lhs < (int)@rhs ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, @lhs, @rhs); } }
    bool storeZ = true;
    if (c.V0 != 0)
    {
        c.V0 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
    else
    {
        c.V0 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        { uint @lhs = c.A0; uint @rhs = c.V1; c.V0 = (int)@lhs < (int)@rhs ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, @lhs, @rhs); } }
        storeZ = c.V0 != 0;
        c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
    if (storeZ)
    {
        m.WriteU32(c.S0 + 88u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
    }
    c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    // Clearing +112 lets the next SetMurderMode call write again; +116 and +120 are cleared with
    // it. SetUp then runs with A0 pointing at the state.
    m.WriteU32(c.A0 + 112u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 112u, 0); }
    m.WriteU32(c.A0 + 116u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 116u, 0); }
    m.WriteU32(c.A0 + 120u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 120u, 0); }
    c.RA = 0x80070734u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    SetUp__13AIState_Chase(c, memory);
    c.RA = m.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
    c.S2 = m.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
    c.S1 = m.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = m.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    { uint @a = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, @a); } }
    return;
}

/// <summary>
/// For hook slot 378, a registered delegate replaces the original body entirely and gets the same
/// context and memory. With no delegate, the _Orig version runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(378)]
public static void SetMurderMode__13AIState_Chaseii(CpuContext c, IMemory memory)
{
    var __hook = __HookSlots[378];
    if (__hook != null)
    {
        __hook(c, memory);
        return;
    }
    SetMurderMode__13AIState_Chaseii_Orig(c, memory);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void SetMurderMode__13AIState_Chaseii_Orig(CpuContext c, IMemory memory)
{
    PSMemory m = (PSMemory)memory;
    // Takes the state in A0 and two values in A1 and A2. If +112 is already nonzero it returns
    // without writing, and both paths leave the same constant in V0.
    c.V0 = m.ReadU32(c.A0 + 112u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 112u, c.V0); }
    if (c.V0 != 0)
    {
        c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        return;
    }
    c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // +112 gets A1. +116 gets A2 added to a word read from a fixed global address, and the add
    // wraps at 32 bits.
    m.WriteU32(c.A0 + 112u, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 112u, c.A1); }
    c.V0 = m.ReadU32(c.V0 + 4294964072u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3224u, c.V0); }
    { uint @lhs = c.V0; uint @rhs = c.A2; c.V0 = @lhs + @rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, @lhs, @rhs); } }
    m.WriteU32(c.A0 + 116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 116u, c.V0); }
    return;
}

/// <summary>
/// Hook slot 379 overrides SetUp the same way. SetTarget reaches SetUp through this wrapper, so a
/// hook here also runs on every retarget.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(379)]
public static void SetUp__13AIState_Chase(CpuContext c, IMemory memory)
{
    var __hook = __HookSlots[379];
    if (__hook != null)
    {
        __hook(c, memory);
        return;
    }
    SetUp__13AIState_Chase_Orig(c, memory);
}
    }
}
