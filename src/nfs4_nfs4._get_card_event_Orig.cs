/*
 * Emulates routines that watch two sets of four event words in memory, folding each set into one
 * sum where the words weigh 1, 2, 4 and 8. The _get routines save RA and S0 on a 24-byte stack
 * frame and spin, polling interrupts, until the sum of their set is nonzero. They then call
 * func_8010D4D0 once for each of four further words, zero the four event words, and return the sum
 * shifted right by one in V0. _chk_card_event_Orig reads the first set's sum once and returns it
 * unshifted, with no waiting and no clearing. Entry points without the _Orig suffix first check a
 * hook slot so a mod can replace the routine, and every step is mirrored into the PGXP tracker
 * while CPU tracking is on.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Blocks until one of the four words at offsets -25272, -25268, -25264 and -25260 from the
    /// shared base is set. It then services them through func_8010D4D0, clears all four and returns
    /// a code in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _get_card_event_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the caller passes an IMemory that is not a
        // PSMemory.
        PSMemory mem = (PSMemory)m;

_get_card_event:
var __spTmp = c.SP;
// Reserves a 24-byte frame. Only offsets 16 and 20 are used, to hold S0 and RA across the calls
// below.
c.SP = c.SP - 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __spTmp);

		// RA must be saved because each call below overwrites it, and S0 because it carries the
		// sum across those calls.
		mem.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20,c.RA);
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16,c.S0);
// Each pass polls interrupts first. Nothing inside the loop writes the words it tests, so only
// work done during the poll can end the wait.
loc_8010D280:
Interrupts.Poll(c,m);
// Every address here is this base plus a small negative offset, so all the words sit in one block
// of globals.
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25268u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25268u, c.V0);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25272u, c.A0);
c.V1 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32(c.V1 - 25264u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 25264u, c.V1);
// sll $v0, $v0, 1
var __opA0 = c.V0;
// The shifts give the words at -25272, -25268, -25264 and -25260 weights 1, 2, 4 and 8 in the sum.
c.V0 = unchecked(c.V0 << (checked((int)(unchecked((uint)(1))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,1,c.V0,__opA0);
// addu $a0, $a0, $v0
var __opA1 = c.A0;
var __opB1 = c.V0;
c.A0 = __opA1 + __opB1;
if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,2,c.A0,__opA1,__opB1);
// sll $v1, $v1, 2
var __opA2 = c.V1;
c.V1 = unchecked(c.V1 << (checked((int)(unchecked((uint)(2))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,2,c.V1,__opA2);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25260u, c.V0);
// addu $a0, $a0, $v1
var __opA3 = c.A0;
var __opB3 = c.V1;
c.A0 = __opA3 + __opB3;
if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,3,c.A0,__opA3,__opB3);
// sll $v0, $v0, 3
var __opA4 = c.V0;
c.V0 = unchecked(c.V0 << (checked((int)(unchecked((uint)(3))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,3,c.V0,__opA4);
// addu $s0, $a0, $v0
var __opA5 = c.A0;
var __opB5 = c.V0;
// Example: if -25268 holds 1 and the other three hold 0, S0 = 0 + 2 + 0 + 0 = 2. Values other than
// 0 and 1 mix into the neighbouring weights.
c.S0 = __opA5 + __opB5;
if (Pgxp.CpuTracking) PgxpCpu.Add(16,4,2,c.S0,__opA5,__opB5);
		// A zero sum repeats the poll and rereads all four words.
		if (c.S0 == 0) goto loc_8010D280;
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25288u, c.A0);
// Loads RA with a fixed return address, as a jump-and-link would, because the callee or a hook may
// read or save it. Control still comes back here through the C# call.
c.RA = 2148574832u /* 0x800BF3F0 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// The argument in A0 is the word at -25288. The next three calls pass the words at -25284, -25280
// and -25276, in that order.
func_8010D4D0(c, m);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25284u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25284u, c.A0);
c.RA = 2148574848u /* 0x800BF400 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25280u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25280u, c.A0);
c.RA = 2148574864u /* 0x800BF410 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25276u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25276u, c.A0);
c.RA = 2148574880u /* 0x800BF420 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
// Zeroes -25260, then copies it down the chain to -25264, -25268 and -25272. Each copy reads back
// the word just written, so all four end at 0 and the next call waits for a fresh event.
mem.WriteU32(c.At - 25260, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 25260, 0);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25260u, c.V0);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
mem.WriteU32(c.At - 25264, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25264, c.V0);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25264u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25264u, c.V0);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
mem.WriteU32(c.At - 25268, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25268, c.V0);
c.V1 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32(c.V1 - 25268u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 25268u, c.V1);
var __opC6 = c.S0;
// The return value is S0 shifted right by one, arithmetically. With a sum of 2 the result is 1,
// and with a sum of 1 it is 0, so a lone word at -25272 cannot be told apart from no event in V0.
c.V0 = unchecked((uint)((int)c.S0 >> (int)(1)));
if (Pgxp.CpuTracking) PgxpCpu.Sra(2,16,1,c.V0,__opC6);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
mem.WriteU32(c.At - 25272, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 25272, c.V1);
// Restores RA and S0 and pops the frame, so the caller's S0 and stack pointer are unchanged.
c.RA = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20,c.RA);
c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16,c.S0);
var __spTmp1 = c.SP;
c.SP = c.SP + 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __spTmp1);
		return;
}

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2521)]
    public static void _get_card_event_x(CpuContext c, IMemory m)
    {
        // If a hook is installed in slot 2521 it runs instead, and _get_card_event_x_Orig is
        // skipped entirely.
        var __slot = __HookSlots[2521];
if (__slot is not null) { __slot(c, m); return; }
        _get_card_event_x_Orig(c, m);
    }

    /// <summary>
    /// Does the same as _get_card_event_Orig for the second set of words. The weights 1, 2, 4 and 8
    /// go to -25256, -25252, -25248 and -25244.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _get_card_event_x_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

_get_card_event_x:
var __spTmp = c.SP;
c.SP = c.SP - 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __spTmp);

		mem.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20,c.RA);
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16,c.S0);
loc_8010D400:
Interrupts.Poll(c,m);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25252u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25252u, c.V0);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25256u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25256u, c.A0);
c.V1 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32(c.V1 - 25248u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 25248u, c.V1);
// sll $v0, $v0, 1
var __opA0 = c.V0;
c.V0 = unchecked(c.V0 << (checked((int)(unchecked((uint)(1))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,1,c.V0,__opA0);
// addu $a0, $a0, $v0
var __opA1 = c.A0;
var __opB1 = c.V0;
c.A0 = __opA1 + __opB1;
if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,2,c.A0,__opA1,__opB1);
// sll $v1, $v1, 2
var __opA2 = c.V1;
c.V1 = unchecked(c.V1 << (checked((int)(unchecked((uint)(2))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,2,c.V1,__opA2);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25244u, c.V0);
// addu $a0, $a0, $v1
var __opA3 = c.A0;
var __opB3 = c.V1;
c.A0 = __opA3 + __opB3;
if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,3,c.A0,__opA3,__opB3);
// sll $v0, $v0, 3
var __opA4 = c.V0;
c.V0 = unchecked(c.V0 << (checked((int)(unchecked((uint)(3))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,3,c.V0,__opA4);
// addu $s0, $a0, $v0
var __opA5 = c.A0;
var __opB5 = c.V0;
c.S0 = __opA5 + __opB5;
if (Pgxp.CpuTracking) PgxpCpu.Add(16,4,2,c.S0,__opA5,__opB5);
		// Keeps polling until the second set's sum is nonzero.
		if (c.S0 == 0) goto loc_8010D400;
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25304u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25304u, c.A0);
// The four calls pass the words at -25304, -25300, -25296 and -25292.
c.RA = 2148575048u /* 0x800BF488 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25300u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25300u, c.A0);
c.RA = 2148575064u /* 0x800BF498 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25296u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25296u, c.A0);
c.RA = 2148575080u /* 0x800BF4A8 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25292u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25292u, c.A0);
c.RA = 2148575096u /* 0x800BF4B8 */;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010D4D0(c, m);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
// Clears -25244 and chains the zero through -25248, -25252 and -25256.
mem.WriteU32(c.At - 25244, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 25244, 0);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25244u, c.V0);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
mem.WriteU32(c.At - 25248, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25248, c.V0);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25248u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25248u, c.V0);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
mem.WriteU32(c.At - 25252, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25252, c.V0);
c.V1 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32(c.V1 - 25252u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 25252u, c.V1);
var __opC6 = c.S0;
// V0 holds S0 >> 1, the same return code as in the first routine.
c.V0 = unchecked((uint)((int)c.S0 >> (int)(1)));
if (Pgxp.CpuTracking) PgxpCpu.Sra(2,16,1,c.V0,__opC6);
c.At = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
mem.WriteU32(c.At - 25256, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 25256, c.V1);
c.RA = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20,c.RA);
c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16,c.S0);
var __spTmp1 = c.SP;
c.SP = c.SP + 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __spTmp1);
		return;
}

    /// <summary>
    /// Slot 2522 can replace the check. With no hook installed, _chk_card_event_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2522)]
    public static void _chk_card_event(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[2522];
if (__slot is not null) { __slot(c, m); return; }
        _chk_card_event_Orig(c, m);
    }

    /// <summary>
    /// A leaf routine: it reads the first set of words once and never waits, calls or writes. It
    /// also keeps no frame, because it changes neither RA nor any saved register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _chk_card_event_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

_chk_card_event:
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25268u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25268u, c.V0);
c.A0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = mem.ReadU32(c.A0 - 25272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 25272u, c.A0);
c.V1 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32(c.V1 - 25264u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 25264u, c.V1);
// sll $v0, $v0, 1
var __opA0 = c.V0;
c.V0 = unchecked(c.V0 << (checked((int)(unchecked((uint)(1))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,1,c.V0,__opA0);
// addu $a0, $a0, $v0
var __opA1 = c.A0;
var __opB1 = c.V0;
c.A0 = __opA1 + __opB1;
if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,2,c.A0,__opA1,__opB1);
// sll $v1, $v1, 2
var __opA2 = c.V1;
c.V1 = unchecked(c.V1 << (checked((int)(unchecked((uint)(2))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,2,c.V1,__opA2);
c.V0 = unchecked((uint)(2148859904L));
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 25260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 25260u, c.V0);
// addu $a0, $a0, $v1
var __opA3 = c.A0;
var __opB3 = c.V1;
c.A0 = __opA3 + __opB3;
if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,3,c.A0,__opA3,__opB3);
// sll $v0, $v0, 3
var __opA4 = c.V0;
c.V0 = unchecked(c.V0 << (checked((int)(unchecked((uint)(3))))));
if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,3,c.V0,__opA4);
// addu $v0, $a0, $v0
var __opA5 = c.A0;
var __opB5 = c.V0;
// V0 gets the full weighted sum, not shifted. Example: if -25264 alone holds 1, V0 = 4, whereas
// _get_card_event_Orig would return 2 for the same words.
c.V0 = __opA5 + __opB5;
if (Pgxp.CpuTracking) PgxpCpu.Add(2,4,2,c.V0,__opA5,__opB5);
		return;
}

    /// <summary>
    /// Slot 2523 can replace this routine. With no hook installed, control goes to
    /// _chk_card_event_x_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2523)]
    public static void _chk_card_event_x(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[2523];
if (__slot is not null) { __slot(c, m); return; }
        _chk_card_event_x_Orig(c, m);
    }
}
