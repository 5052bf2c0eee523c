/*
 * Picks the next queued request of a stream object and starts it, working on emulated CPU
 * registers and memory: S1 holds the object (from A0) and S3 the second argument (from A1), and
 * both are kept across calls. With SR masked, it checks the request at object offset 80, moves on
 * to the link at offset 12 when needed, and marks the chosen request with state 2. Depending on
 * the request's field 16 and on what the helper calls return, it restarts the stream, opens a file
 * or closes one, and stores any handle at offset 164. When CpuTracking is on, each register or
 * memory change is also reported to the Pgxp tracker.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Saves S0–S3 and RA in a 40-byte frame at offsets 16–32 and restores them before
        /// returning; every path ends at label __L1, so the frame is always popped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void startnextrequest_Orig(CpuContext c, IMemory mem)
        {
PSMemory m = (PSMemory)mem;
{
uint _old_SP_29_32 = c.SP;
c.SP = (uint)(c.SP - 40);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, _old_SP_29_32);
}
m.WriteU32((uint)(c.SP + 20), c.S1);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
{
c.S1 = c.A0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 4, c.S1);
}
m.WriteU32((uint)(c.SP + 28), c.S3);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3);
{
c.S3 = c.A1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(19, 5, c.S3);
}
m.WriteU32((uint)(c.SP + 32), c.RA);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);
m.WriteU32((uint)(c.SP + 24), c.S2);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
m.WriteU32((uint)(c.SP + 16), c.S0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
{
// A1 keeps the old SR value. The mask 0xFFFFFBFE clears bits 0 and 10, and SR stays masked until
// it is set back from A1 after the queue update.
c.A1 = c.SR;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(5);
}
c.At = 4294966270;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(1, c.At);
{
uint _and_lhs_8_34 = c.A1;
uint _and_rhs_1_34 = c.At;
c.T0 = _and_lhs_8_34 & _and_rhs_1_34;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(8, 5, 1, c.T0, _and_lhs_8_34, _and_rhs_1_34);
}
c.SR = c.T0;
// V1 ends as 1 when there is nothing to start and 0 when offset 80 names a request. A null pointer
// gives 1. A request whose word at +4 is 1 is kept. Otherwise its link at +12 replaces it, and if
// that link is 0, V1 becomes 1.
c.A0 = m.ReadU32((uint)(c.S1 + 80));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, (uint)(c.S1 + 80), c.A0);
if (c.A0 == 0)
{
c.V1 = 1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
}
else
{
c.V1 = 1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
c.V1 = m.ReadU32((uint)(c.A0 + 4));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, (uint)(c.A0 + 4), c.V1);
c.V0 = 1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0)
{
c.V1 = 0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(3, 0, c.V1);
}
else
{
c.V1 = 0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(3, 0, c.V1);
c.V0 = m.ReadU32((uint)(c.A0 + 12));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, (uint)(c.A0 + 12), c.V0);
if (c.V0 == 0)
{
c.V1 = 1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
}
else
{
m.WriteU32((uint)(c.S1 + 80), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 80), c.V0);
}
}
}
// With nothing to start, offset 40 is cleared. Otherwise the chosen request gets the object's word
// 68 at +96 and state 2 at +4.
if (c.V1 != 0)
{
m.WriteU32((uint)(c.S1 + 40), 0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, (uint)(c.S1 + 40), 0);
}
else
{
c.A2 = m.ReadU32((uint)(c.S1 + 80));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, (uint)(c.S1 + 80), c.A2);
c.V0 = m.ReadU32((uint)(c.S1 + 68));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, (uint)(c.S1 + 68), c.V0);
m.WriteU32((uint)(c.A2 + 96), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.A2 + 96), c.V0);
c.V0 = 2;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
m.WriteU32((uint)(c.A2 + 4), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.A2 + 4), c.V0);
}
c.SR = c.A1;
// Only a chosen request goes on from here; when V1 is nonzero the method goes straight to the
// epilogue.
if (c.V1 == 0)
{
c.V0 = m.ReadU32((uint)(c.S1 + 68));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, (uint)(c.S1 + 68), c.V0);
m.WriteU32((uint)(c.S1 + 72), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 72), c.V0);
c.V1 = m.ReadU32((uint)(c.A2 + 16));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, (uint)(c.A2 + 16), c.V1);
c.V0 = 1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
// When the request's field 16 equals 1, offset 160 is zeroed and the stream is restarted with the
// object and S3. Any other value takes the file path, with S2 = request + 20 and S0 = object + 92.
if (c.V1 != c.V0)
{
uint _old_A2_6_36 = c.A2;
c.S2 = (uint)(c.A2 + 20);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 6, (short)20, c.S2, _old_A2_6_36);
}
else
{
uint _old_A2_6_37 = c.A2;
c.S2 = (uint)(c.A2 + 20);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 6, (short)20, c.S2, _old_A2_6_37);
m.WriteU32((uint)(c.S1 + 160), 0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, (uint)(c.S1 + 160), 0);
goto __L0;
}
c.A0 = c.S2;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 18, c.A0);
{
uint _old_S1_17_38 = c.S1;
c.S0 = (uint)(c.S1 + 92);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 17, (short)92, c.S0, _old_S1_17_38);
}
c.V0 = m.ReadU32((uint)(c.A2 + 88));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, (uint)(c.A2 + 88), c.V0);
c.A1 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 16, c.A1);
// Offset 160 takes the request's word 88 before func_800E6968 is called with A0 = request + 20 and
// A1 = object + 92.
m.WriteU32((uint)(c.S1 + 160), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 160), c.V0);
// RA is set to a fixed value before each call; the epilogue reloads RA from the stack, so these
// values do not outlast the method.
c.RA = (uint)0x800fd44c;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
func_800E6968(c, m);
// A zero result skips to FILE_close with A0 = object + 92. A nonzero result calls func_800E6714
// and then checks offset 156.
if (c.V0 == 0)
{
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
}
else
{
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.A1 = c.S2;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 18, c.A1);
c.RA = (uint)0x800fd45c;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
func_800E6714(c, m);
c.A0 = m.ReadU32((uint)(c.S1 + 156));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, (uint)(c.S1 + 156), c.A0);
// A nonzero word at offset 156 is passed to FILE_close along with S3 and the object. A zero word
// opens a file instead, with arguments (object + 92, 1, S3, object).
if (c.A0 != 0)
{
c.A1 = c.S3;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
}
else
{
c.A1 = c.S3;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.A1 = 1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
c.A2 = c.S3;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 19, c.A2);
c.A3 = c.S1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 17, c.A3);
c.RA = (uint)0x800fd480;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
FILE_open(c, m);
if (c.V0 == 0)
{
// Offset 164 gets the handle even when it is 0. A nonzero handle is passed to FILE_callbackop with
// A1 = 0x80100000 - 11844 = 0x800FD1BC.
m.WriteU32((uint)(c.S1 + 164), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 164), c.V0);
}
else
{
m.WriteU32((uint)(c.S1 + 164), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 164), c.V0);
c.A0 = c.V0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 2, c.A0);
c.A1 = (uint)0x80100000;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
uint _old_A1_5_40 = c.A1;
c.A1 = (uint)(c.A1 - 11844);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)(-11844)), c.A1, _old_A1_5_40);
c.RA = (uint)0x800fd498;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
FILE_callbackop(c, m);
}
goto __L1;
}
}
c.A2 = c.S1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 17, c.A2);
c.RA = (uint)0x800fd4a8;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
FILE_close(c, m);
if (c.V0 == 0)
{
// As after FILE_open, the result is stored at offset 164, and a nonzero one goes to
// FILE_callbackop, here with A1 = 0x80100000 - 11780 = 0x800FD1FC.
m.WriteU32((uint)(c.S1 + 164), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 164), c.V0);
}
else
{
m.WriteU32((uint)(c.S1 + 164), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (uint)(c.S1 + 164), c.V0);
c.A0 = c.V0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 2, c.A0);
c.A1 = (uint)0x80100000;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
uint _old_A1_5_41 = c.A1;
c.A1 = (uint)(c.A1 - 11780);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)(-11780)), c.A1, _old_A1_5_41);
c.RA = (uint)0x800fd4c0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
FILE_callbackop(c, m);
}
goto __L1;
__L0: ;
c.A0 = c.S1;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
c.A1 = c.S3;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
c.RA = (uint)0x800fd4d4;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
restartstream(c, m);
}
__L1: ;
// Reloads RA and S0–S3 from the frame and pops the 40 bytes, which undoes the prologue.
c.RA = m.ReadU32((uint)(c.SP + 32));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);
c.S3 = m.ReadU32((uint)(c.SP + 28));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3);
c.S2 = m.ReadU32((uint)(c.SP + 24));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
c.S1 = m.ReadU32((uint)(c.SP + 20));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
c.S0 = m.ReadU32((uint)(c.SP + 16));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
{
uint _old_SP_29_35 = c.SP;
c.SP = (uint)(c.SP + 40);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, _old_SP_29_35);
}
return;
        }

/// <summary>
/// When a delegate is set in hook slot 2234, it runs in place of restartstream_Orig; otherwise
/// restartstream_Orig is called with the same context and memory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2234)]
public static void restartstream(CpuContext c, IMemory m)
{
    var hook = __HookSlots[2234];
    if (hook != null) { hook(c, m); return; }
    restartstream_Orig(c, m);
}
    }
}
