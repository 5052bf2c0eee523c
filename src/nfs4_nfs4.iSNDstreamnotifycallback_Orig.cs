/*
 * Spreads an amount passed in A1 over the stream records reached through a pointer table, and a
 * hook dispatcher for header parsing. The emulated callback saves RA, S1 and S0 in a 32-byte stack
 * frame. It reads a signed byte at A0 plus the table base plus 4 and uses it as a word index into
 * that table to find S1. Each loop pass adds to a record's position at offset 20 and subtracts
 * from its remaining count at offset 28. It requests removal when the position reaches the end at
 * offset 24. Any amount that did not fit carries into another pass.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Math = System.Math;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDstreamnotifycallback_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
uint l = c.SP;
c.SP = c.SP - 32U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, l);
c.V1 = 2148794368U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint v1Old = c.V1;
c.V1 = c.V1 - 580U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-580), c.V1, v1Old);
uint a0Old = c.A0;
uint v1Base = c.V1;
c.A0 = a0Old + v1Base;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0Old, v1Base);
b.WriteU32(c.SP + 24U, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
b.WriteU32(c.SP + 20U, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
b.WriteU32(c.SP + 16U, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
// The byte is sign-extended, so a negative index selects an entry before the table base.
c.V0 = (uint)(sbyte)b.ReadU8(c.A0 + 4U);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.S0 = 0U;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
uint v0Old = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0Old);
uint index = c.V0;
uint table = c.V1;
c.V0 = index + table;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, index, table);
c.S1 = b.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
// Interrupts are polled on each pass, before the record pointer is reread through S1.
while (true)
{
Interrupts.Poll(c, m);
c.A0 = b.ReadU32(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
c.V0 = b.ReadU32(c.A0 + 28U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28U, c.V0);
uint left = c.V0;
uint amount = c.A1;
c.V0 = left < amount ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, left, amount);
// Clamps the step to the remaining count and keeps the overflow in S0. For example, with 100
// remaining and A1 of 150, S0 becomes 50, A1 becomes 100 and the remaining count drops to 0.
if (c.V0 != 0U)
{
c.V0 = b.ReadU32(c.A0 + 28U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28U, c.V0);
uint total = c.A1;
uint remaining = c.V0;
c.S0 = total - remaining;
if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 5, 2, c.S0, total, remaining);
uint whole = c.A1;
uint excess = c.S0;
c.A1 = whole - excess;
if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 16, c.A1, whole, excess);
}
c.V0 = b.ReadU32(c.A0 + 20U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20U, c.V0);
uint position = c.V0;
uint step = c.A1;
c.V0 = position + step;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, position, step);
b.WriteU32(c.A0 + 20U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20U, c.V0);
c.V0 = b.ReadU32(c.A0 + 28U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28U, c.V0);
uint rest = c.V0;
uint used = c.A1;
c.V0 = rest - used;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, rest, used);
b.WriteU32(c.A0 + 28U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 28U, c.V0);
c.V0 = b.ReadU32(c.A0 + 20U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20U, c.V0);
c.V1 = b.ReadU32(c.A0 + 24U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24U, c.V1);
uint current = c.V0;
uint end = c.V1;
c.V0 = current < end ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, current, end);
// Once the position at offset 20 is no longer below the end at offset 24, the word at offset 4 is
// passed to iSNDstreamremoverequest. RA is set first, as the emulated call expects.
if (c.V0 == 0U)
{
c.A0 = b.ReadU32(c.A0 + 4U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 4U, c.A0);
c.RA = 2148440020U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDstreamremoverequest(c, m);
}
if (c.S0 == 0U)
{
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
break;
}
// The carried overflow becomes the next pass's amount, and S0 is cleared so the loop ends unless
// that pass overflows too.
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.S0 = 0U;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
}
// Restores the saved registers in the reverse of the prologue and pops the frame.
c.RA = b.ReadU32(c.SP + 24U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
c.S1 = b.ReadU32(c.SP + 20U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
c.S0 = b.ReadU32(c.SP + 16U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
uint spOld = c.SP;
c.SP = c.SP + 32U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spOld);
return;}
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1816)]
    public static void iSNDstreamparseheader(CpuContext c, IMemory m)
    {
        // A registered hook in slot 1816 fully replaces the original parser, which then does not
        // run.
        var hs = __HookSlots[1816];
        if (hs != null) { hs(c, m); return; }
        iSNDstreamparseheader_Orig(c, m);
    }
}
