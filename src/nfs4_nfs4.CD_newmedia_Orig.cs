/*
 * Calls func_800F9984 with A0 = 1, A1 = 16 and a fixed buffer address, then checks five bytes at
 * buffer offset 1 with func_800EBB2C. It makes a second func_800F9984 call on the same buffer with
 * the word at offset 140, then walks the 2048 bytes from the buffer start as variable-length
 * records, filling a table of 44-byte slots that stops at 128. A signed word at a fixed global
 * gates func_801053A8: above 0 it runs on failures, and at 2 or more it runs for each record and
 * at the end. V0 is 1 after a full walk and 0 after any failed call or check.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_newmedia_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = m as PSMemory;
// Opens a 64-byte frame. RA and S6..S0 go to SP+60 down to SP+32, SP+24 holds an unaligned copy of
// a word, and SP+16 is the fifth-argument slot for func_801053A8.
uint t6 = c.SP;
c.SP = c.SP - 64u;
// Each PgxpCpu call mirrors the operation just before it, and only when Pgxp.CpuTracking is set.
// Byte and unaligned loads use Invalidate instead, so no tracked value carries over from them.
if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, -64, c.SP, t6);}
c.A0 = 1u;
if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
c.A1 = 16u;
if (Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1);}
b.WriteU32(c.SP + 32u, (uint)(c.S0));
if (Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 32u, c.S0);}
// S0 keeps the buffer address, a fixed base plus 30648, until the record loop reuses S0 for slot
// offsets.
c.S0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(16, c.S0);}
uint t7 = c.S0;
c.S0 = c.S0 + 30648u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(16, 16, 30648, c.S0, t7);}
c.A2 = c.S0;
if (Pgxp.CpuTracking){PgxpCpu.Move(6, 16, c.A2);}
b.WriteU32(c.SP + 60u, (uint)(c.RA));
if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 60u, c.RA);}
b.WriteU32(c.SP + 56u, (uint)(c.S6));
if (Pgxp.CpuTracking){PgxpCpu.Sw(22, c.SP + 56u, c.S6);}
b.WriteU32(c.SP + 52u, (uint)(c.S5));
if (Pgxp.CpuTracking){PgxpCpu.Sw(21, c.SP + 52u, c.S5);}
b.WriteU32(c.SP + 48u, (uint)(c.S4));
if (Pgxp.CpuTracking){PgxpCpu.Sw(20, c.SP + 48u, c.S4);}
b.WriteU32(c.SP + 44u, (uint)(c.S3));
if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.SP + 44u, c.S3);}
b.WriteU32(c.SP + 40u, (uint)(c.S2));
if (Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 40u, c.S2);}
b.WriteU32(c.SP + 36u, (uint)(c.S1));
if (Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 36u, c.S1);}
c.RA = 2148506904u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_800F9984(c, b);
// S1 keeps this first result, which must be 1. The second func_800F9984 result is later compared
// against S1 rather than against a constant.
c.S1 = c.V0;
if (Pgxp.CpuTracking){PgxpCpu.Move(17, 2, c.S1);}
c.V0 = 1u;
if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
if ((uint)(c.S1) == (uint)(c.V0))
{
uint s0Old;
s0Old = c.S0;
// The bytes from buffer offset 1, a fixed address and the count 5 go to func_800EBB2C. A nonzero
// result takes the return-0 path.
c.A0 = c.S0 + 1u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 16, 1, c.A0, s0Old);}
c.A1 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(5, c.A1);}
uint a1;
a1 = c.A1;
c.A1 = c.A1 + 31240u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, 31240, c.A1, a1);}
c.A2 = 5u;
if (Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2);}
c.RA = 2148506976u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_800EBB2C(c, b);
if ((uint)(c.V0) != (uint)(0L))
{
c.V0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
// This signed global gates func_801053A8 on failure paths: it is called only when the value is
// above 0, so 0 or a negative value skips it.
c.V0 = b.ReadU32(c.V0 - 11712u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 11712u, c.V0);}
if ((int)(c.V0) <= 0)
{
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
}
else
{
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
c.A0 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
uint a0;
a0 = c.A0;
c.A0 = c.A0 + 31248u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 31248, c.A0, a0);}
c.RA = 2148507016u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_801053A8(c, b);
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
}
}
else
{
// The ReadWordLeft/ReadWordRight pair on offsets 143 and 140 assembles the four bytes at buffer
// offset 140 without needing alignment. Storing them the same way at SP+24 lets an aligned ReadU32
// pass them as A1.
c.V0 = b.ReadWordLeft(c.V0, c.S0 + 143u);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
c.V0 = b.ReadWordRight(c.V0, c.S0 + 140u);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
b.WriteWordLeft(c.SP + 27u, (uint)(c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);}
b.WriteWordRight(c.SP + 24u, (uint)(c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);}
c.A0 = 1u;
if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
c.A1 = b.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.SP + 24u, c.A1);}
c.A2 = c.S0;
if (Pgxp.CpuTracking){PgxpCpu.Move(6, 16, c.A2);}
c.RA = 2148507060u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_800F9984(c, b);
// This path succeeds only when the second call returns the same value as the first, which is 1
// here.
if ((uint)(c.V0) != (uint)(c.S1))
{
c.V0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
c.V0 = b.ReadU32(c.V0 - 11712u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 11712u, c.V0);}
if ((int)(c.V0) <= 0)
{
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
}
else
{
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
// The word from SP+24 is passed as A1 to func_801053A8 on this failure.
c.A1 = b.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.SP + 24u, c.A1);}
c.A0 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
uint a0;
a0 = c.A0;
c.A0 = c.A0 + 31296u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 31296, c.A0, a0);}
c.RA = 2148507104u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_801053A8(c, b);
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
}
}
else
{
c.V0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
c.V0 = b.ReadU32(c.V0 - 11712u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 11712u, c.V0);}
uint v0;
v0 = c.V0;
// The success path needs a gate value of 2 or more, not just above 0. For example, a value of 1
// calls func_801053A8 on failures but not here.
c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 2, 2, c.V0, v0);}
if ((uint)(c.V0) != (uint)(0L))
{
// S1 becomes the record cursor at the buffer start, and S5 later holds the end at start + 2048.
c.S1 = c.S0;
if (Pgxp.CpuTracking){PgxpCpu.Move(17, 16, c.S1);}
}
else
{
c.S1 = c.S0;
if (Pgxp.CpuTracking){PgxpCpu.Move(17, 16, c.S1);}
c.A0 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
uint a0;
a0 = c.A0;
c.A0 = c.A0 + 31332u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 31332, c.A0, a0);}
c.RA = 2148507148u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_801053A8(c, b);
}
uint v1;
v1 = c.S1;
c.V1 = c.S1 + 2048u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 17, 2048, c.V1, v1);}
uint t0;
uint t1;
t0 = c.S1;
t1 = c.V1;
// If S1 + 2048 wraps past 2^32, the unsigned compare fails, the loop is skipped and the count in
// A3 stays 0.
c.V0 = (uint)((t0 < t1) ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Sltu(2, 17, 3, c.V0, t0, t1);}
// tableFull tells the code after the loop that the walk stopped at 128 slots, so the store after
// the last slot is skipped.
bool tableFull = false;
if ((uint)(c.V0) == (uint)(0L))
{
c.A3 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(7, 0, c.A3);}
}
else
{
c.A3 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(7, 0, c.A3);}
// S4 is the table base (fixed base plus 25024) and S6 = S4 + 4. Slot index i writes words at base
// offsets 25016 + 44i, 25020 + 44i and 25024 + 44i, and a name starting at 25028 + 44i.
c.S4 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(20, c.S4);}
uint t9;
t9 = c.S4;
c.S4 = c.S4 + 25024u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(20, 20, 25024, c.S4, t9);}
uint s4Old;
s4Old = c.S4;
c.S6 = c.S4 + 4u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(22, 20, 4, c.S6, s4Old);}
c.S5 = c.V1;
if (Pgxp.CpuTracking){PgxpCpu.Move(21, 3, c.S5);}
do
{
// Polling once per record lets interrupts be serviced during a walk of up to 128 records.
Interrupts.Poll(c, b);
// A record's first byte is its name length. A zero there ends the walk without advancing, leaving
// A3 as the number of slots written.
c.V0 = b.ReadU8(c.S1);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
uint a3;
a3 = c.A3;
if ((uint)(c.V0) == (uint)(0L))
{
c.V0 = c.A3 << 1;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 7, 1, c.V0, a3);}
break;
}
// The shifts and adds compute 44 * index as 2a, 3a, 12a, 11a, then 44a; for index 3 that is 132.
c.V0 = c.A3 << 1;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 7, 1, c.V0, a3);}
uint scaled;
scaled = c.V0;
a3 = c.A3;
c.V0 = scaled + a3;
if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 7, c.V0, scaled, a3);}
scaled = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 2, c.V0, scaled);}
scaled = c.V0;
a3 = c.A3;
c.V0 = scaled - a3;
if (Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 7, c.V0, scaled, a3);}
scaled = c.V0;
c.S0 = c.V0 << 2;
if (Pgxp.CpuTracking){PgxpCpu.Sll(16, 2, 2, c.S0, scaled);}
uint s0;
uint s4;
s0 = c.S0;
s4 = c.S4;
c.V0 = s0 + s4;
if (Pgxp.CpuTracking){PgxpCpu.Add(2, 16, 20, c.V0, s0, s4);}
// The four unaligned bytes at record offsets 2..5 are copied into the word at table offset 25024 +
// 44i.
c.V1 = b.ReadWordLeft(c.V1, c.S1 + 5u);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
c.V1 = b.ReadWordRight(c.V1, c.S1 + 2u);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
b.WriteWordLeft(c.V0 + 3u, (uint)(c.V1));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.V0 + 3u, c.V1);}
b.WriteWordRight(c.V0, (uint)(c.V1));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.V0, c.V1);}
uint s6;
s0 = c.S0;
s6 = c.S6;
c.S2 = s0 + s6;
if (Pgxp.CpuTracking){PgxpCpu.Add(18, 16, 22, c.S2, s0, s6);}
c.A0 = c.S2;
if (Pgxp.CpuTracking){PgxpCpu.Move(4, 18, c.A0);}
// The byte at record offset 6 is stored at 25020 + 44i, and the 1-based number i + 1, kept in S3,
// is stored at 25016 + 44i.
c.V0 = b.ReadU8(c.S1 + 6u);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
a3 = c.A3;
c.S3 = c.A3 + 1u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(19, 7, 1, c.S3, a3);}
c.At = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
uint at;
at = c.At;
s0 = c.S0;
c.At = at + s0;
if (Pgxp.CpuTracking){PgxpCpu.Add(1, 1, 16, c.At, at, s0);}
b.WriteU32(c.At + 25016u, (uint)(c.S3));
if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.At + 25016u, c.S3);}
c.At = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
at = c.At;
s0 = c.S0;
c.At = at + s0;
if (Pgxp.CpuTracking){PgxpCpu.Add(1, 1, 16, c.At, at, s0);}
b.WriteU32(c.At + 25020u, c.V0);
if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.At + 25020u, c.V0);}
// func_800EB420 gets the slot's name field, the record's bytes from offset 8 and the length byte
// as its three arguments. The zero byte written right after it, at name + length, ends the name
// whatever that call left there.
c.A2 = b.ReadU8(c.S1);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(6);}
uint s1;
s1 = c.S1;
c.A1 = c.S1 + 8u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(5, 17, 8, c.A1, s1);}
c.RA = 2148507288u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_800EB420(c, b);
c.V0 = b.ReadU8(c.S1);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
uint s2;
s2 = c.S2;
scaled = c.V0;
c.V0 = s2 + scaled;
if (Pgxp.CpuTracking){PgxpCpu.Add(2, 18, 2, c.V0, s2, scaled);}
b.WriteU8(c.V0, (byte)(0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.V0, 0u);}
c.V1 = b.ReadU8(c.S1);
if (Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
uint len;
len = c.V1;
// The next record starts 8 + length bytes on, plus one more when the length is odd. Length 5
// advances 14 and length 4 advances 12.
c.V0 = c.V1 & 1u;
if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 3, 1, c.V0, len);}
scaled = c.V0;
c.V0 = c.V0 + 8u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, 8, c.V0, scaled);}
len = c.V1;
scaled = c.V0;
c.V1 = len + scaled;
if (Pgxp.CpuTracking){PgxpCpu.Add(3, 3, 2, c.V1, len, scaled);}
c.V0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
c.V0 = b.ReadU32(c.V0 - 11712u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 11712u, c.V0);}
scaled = c.V0;
c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 2, 2, c.V0, scaled);}
if ((uint)(c.V0) != (uint)(0L))
{
s1 = c.S1;
len = c.V1;
c.S1 = s1 + len;
if (Pgxp.CpuTracking){PgxpCpu.Add(17, 17, 3, c.S1, s1, len);}
}
else
{
s1 = c.S1;
len = c.V1;
c.S1 = s1 + len;
if (Pgxp.CpuTracking){PgxpCpu.Add(17, 17, 3, c.S1, s1, len);}
// At gate value 2 or more, the slot's stored words are reloaded as A1 (copied word), A2 (number)
// and A3 (byte), with the name address in the fifth-argument slot at SP+16.
c.A1 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(5, c.A1);}
at = c.A1;
s0 = c.S0;
c.A1 = at + s0;
if (Pgxp.CpuTracking){PgxpCpu.Add(5, 5, 16, c.A1, at, s0);}
c.A1 = b.ReadU32(c.A1 + 25024u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.A1 + 25024u, c.A1);}
c.A2 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(6, c.A2);}
at = c.A2;
s0 = c.S0;
c.A2 = at + s0;
if (Pgxp.CpuTracking){PgxpCpu.Add(6, 6, 16, c.A2, at, s0);}
c.A2 = b.ReadU32(c.A2 + 25016u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.A2 + 25016u, c.A2);}
c.A3 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(7, c.A3);}
at = c.A3;
s0 = c.S0;
c.A3 = at + s0;
if (Pgxp.CpuTracking){PgxpCpu.Add(7, 7, 16, c.A3, at, s0);}
c.A3 = b.ReadU32(c.A3 + 25020u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(7, c.A3 + 25020u, c.A3);}
c.A0 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
uint a0;
a0 = c.A0;
c.A0 = c.A0 + 31364u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 31364, c.A0, a0);}
b.WriteU32(c.SP + 16u, (uint)(c.S2));
if (Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 16u, c.S2);}
c.RA = 2148507400u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_801053A8(c, b);
}
// A3 now holds the count i + 1. Reaching 128 stops the walk even if records remain before the
// 2048-byte end.
c.A3 = c.S3;
if (Pgxp.CpuTracking){PgxpCpu.Move(7, 19, c.A3);}
a3 = c.A3;
c.V0 = (uint)((int)(c.A3) < 128 ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 7, 128, c.V0, a3);}
uint s5;
if ((uint)(c.V0) == (uint)(0L))
{
s1 = c.S1;
s5 = c.S5;
c.V0 = (uint)((s1 < s5) ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Sltu(2, 17, 21, c.V0, s1, s5);}
tableFull = true;
break;
}
s1 = c.S1;
s5 = c.S5;
c.V0 = (uint)((s1 < s5) ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Sltu(2, 17, 21, c.V0, s1, s5);}
} while ((uint)(c.V0) != (uint)(0L));
}
// After a walk ended by a zero length or by the buffer end, this clears the word at 25020 + 44 *
// count, in the slot just past the last one written. For example, with 3 records it clears offset
// 25152.
if (!tableFull)
{
uint a3;
a3 = c.A3;
c.V0 = (uint)((int)(c.A3) < 128 ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 7, 128, c.V0, a3);}
if ((uint)(c.V0) == (uint)(0L))
{
a3 = c.A3;
c.V0 = c.A3 << 1;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 7, 1, c.V0, a3);}
}
else
{
a3 = c.A3;
c.V0 = c.A3 << 1;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 7, 1, c.V0, a3);}
v0 = c.V0;
a3 = c.A3;
c.V0 = v0 + a3;
if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 7, c.V0, v0, a3);}
v0 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 2, c.V0, v0);}
v0 = c.V0;
a3 = c.A3;
c.V0 = v0 - a3;
if (Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 7, c.V0, v0, a3);}
v0 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 2, c.V0, v0);}
c.At = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
uint at;
at = c.At;
v0 = c.V0;
c.At = at + v0;
if (Pgxp.CpuTracking){PgxpCpu.Add(1, 1, 2, c.At, at, v0);}
b.WriteU32(c.At + 25020u, 0u);
if (Pgxp.CpuTracking){PgxpCpu.Sw(0, c.At + 25020u, 0u);}
}
}
c.V0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
c.V0 = b.ReadU32(c.V0 - 11712u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 11712u, c.V0);}
c.At = 2148728832u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
// A second fixed global is zeroed on every completed walk, before the gate check.
b.WriteU32(c.At + 32600u, 0u);
if (Pgxp.CpuTracking){PgxpCpu.Sw(0, c.At + 32600u, 0u);}
v0 = c.V0;
c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 2, 2, c.V0, v0);}
if ((uint)(c.V0) != (uint)(0L))
{
// A completed walk returns 1 in V0.
c.V0 = 1u;
if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
}
else
{
c.V0 = 1u;
if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
c.A0 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
uint a0;
a0 = c.A0;
c.A0 = c.A0 + 31384u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 31384, c.A0, a0);}
// The final slot count is passed as A1 when the gate value is 2 or more.
c.A1 = c.A3;
if (Pgxp.CpuTracking){PgxpCpu.Move(5, 7, c.A1);}
c.RA = 2148507508u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_801053A8(c, b);
c.V0 = 1u;
if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
}
}
}
}
else
{
// A first result other than 1 ends the method with 0, calling func_801053A8 only when the gate
// global is above 0.
uint s0Old;
s0Old = c.S0;
c.A0 = c.S0 + 1u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 16, 1, c.A0, s0Old);}
c.V0 = 2148794368u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
c.V0 = b.ReadU32(c.V0 - 11712u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 11712u, c.V0);}
if ((int)(c.V0) <= 0)
{
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
}
else
{
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
c.A0 = 2147811328u;
if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
uint a0;
a0 = c.A0;
c.A0 = c.A0 + 31196u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 31196, c.A0, a0);}
c.RA = 2148506952u;
if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
func_801053A8(c, b);
c.V0 = 0u;
if (Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
}
}
// On every path, the epilogue restores RA and S6..S0 from the slots the prologue used and pops the
// 64-byte frame.
c.RA = b.ReadU32(c.SP + 60u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 60u, c.RA);}
c.S6 = b.ReadU32(c.SP + 56u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(22, c.SP + 56u, c.S6);}
c.S5 = b.ReadU32(c.SP + 52u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(21, c.SP + 52u, c.S5);}
c.S4 = b.ReadU32(c.SP + 48u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(20, c.SP + 48u, c.S4);}
c.S3 = b.ReadU32(c.SP + 44u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(19, c.SP + 44u, c.S3);}
c.S2 = b.ReadU32(c.SP + 40u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(18, c.SP + 40u, c.S2);}
c.S1 = b.ReadU32(c.SP + 36u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 36u, c.S1);}
c.S0 = b.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 32u, c.S0);}
uint t8;
t8 = c.SP;
c.SP = c.SP + 64u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, 64, c.SP, t8);}
    }
}
