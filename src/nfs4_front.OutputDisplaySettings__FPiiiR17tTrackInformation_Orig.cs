/*
 * Writes twelve three-word records into guest memory, one after another, starting at the address
 * in A0. Each record holds a code (282 to 289, then 294 to 297), the word passed in A1, and a
 * setting value. The values come from byte tables at a fixed base indexed by A2: the first eight
 * from tables with one byte per index, the last four from a table with four bytes per index. The
 * first value is mapped from a mode byte, in one case through a halfword table indexed by the byte
 * at A3+42. V0 returns the address just past the last word, A0 + 144.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void OutputDisplaySettings__FPiiiR17tTrackInformation_Orig(CpuContext c, IMemory m)
    {
        // A direct cast, so an IMemory that is not a PSMemory throws InvalidCastException before
        // any write is made.
        var __ram = (PSMemory)m;
        c.T0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        c.T1 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
        // The table base is the upper half loaded here plus 22712 below. Adding A2 then selects
        // one byte per index in every single-byte table.
        c.V0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
var old = c.V0;
c.V0 = c.V0 + 22712u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(22712), c.V0, old);
        }
        {
var lhs = c.A2;
var rhs = c.V0;
c.V0 = lhs + rhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
        }
        // The mode byte at base+800+A2 sets the first record's value: mode 1 gives 0, mode 0 gives
        // a table lookup, mode 2 gives 1, and any mode from 3 to 255 gives 2.
        c.V1 = __ram.ReadU8(c.V0 + 800u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
            c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
{
var src = c.V1;
// The byte is zero-extended and mode 1 was taken above, so the signed test against 2 succeeds only
// for 0. That makes the zero test inside this branch always true.
c.V0 = ((int)(c.V1) < (int)(2)) ? 1u : 0;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(2), c.V0, src);
}
if (c.V0 != 0u) {
            c.A0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
if (c.V1 == 0u) {
            c.V1 = 2147811328u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // For mode 0 the byte at A3+42 is doubled to index 16-bit entries at the second fixed
            // base plus 6904. For example, a byte of 5 reads the halfword at offset 10.
            c.V0 = __ram.ReadU8(c.A3 + 42u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
var old = c.V1;
c.V1 = c.V1 + 6904u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(6904), c.V1, old);
            }
            {
var src = c.V0;
c.V0 = c.V0 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            }
            {
var lhs = c.V0;
var rhs = c.V1;
c.V0 = lhs + rhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }
            // The halfword is sign-extended, so an entry of 0xFFFF is stored as the word
            // 0xFFFFFFFF.
            c.A0 = (uint)((short)(__ram.ReadU16(c.V0)));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
}
} else {
c.V0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
// A0 was preset to 2, so mode 2 changes it to 1 and every larger mode keeps 2.
if (c.V1 == c.V0) {
            c.A0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
}
        }
        c.V0 = 282u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // First record: code 282, the A1 word, then the mode value. T0 advances 4 bytes after each
        // word.
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0, c.A0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 283u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        // The value slot of the code-283 record is held in A0 while T0 moves past it. This lets
        // the flag be computed after the base is rebuilt in A1 and V1, and then stored into that
        // slot.
        c.A0 = c.T0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
        c.A1 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        {
var old = c.A1;
c.A1 = c.A1 + 22712u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(22712), c.A1, old);
        }
        {
var lhs = c.A2;
var rhs = c.A1;
// V1 = base + A2 serves every single-byte read from offset 800 through 814.
c.V1 = lhs + rhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 5, c.V1, lhs, rhs);
        }
        c.V0 = __ram.ReadU8(c.V1 + 800u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        {
var src = c.V0;
// XOR with 3 followed by the unsigned compare against zero turns the mode byte into a flag: 0 when
// the mode is 3, 1 otherwise. For example, mode 2 gives 2 ^ 3 = 1, which is above 0, so the flag
// is 1.
c.V0 = c.V0 ^ 3u;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(3), c.V0, src);
        }
        {
var lhs = 0u;
var rhs = c.V0;
c.V0 = (lhs < rhs) ? 1u : 0;
if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, lhs, rhs);
        }
        __ram.WriteU32(c.A0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        c.V0 = 284u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        // Codes 284 to 288 carry raw bytes from the per-index tables, each zero-extended to a full
        // word.
        c.V0 = __ram.ReadU8(c.V1 + 804u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 285u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 806u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 286u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 808u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 287u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        // Code 287 reads offset 812 and code 288 reads offset 810, so the code order does not
        // follow the offset order.
        c.V0 = __ram.ReadU8(c.V1 + 812u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 288u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 810u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 289u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        // In this record T0 already points at the value slot before the read, whereas earlier
        // records advance after the read. The stored address is the same either way.
        c.V0 = __ram.ReadU8(c.V1 + 814u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var src = c.A2;
// V1 is rebuilt as base + A2*4, so codes 294 to 297 read the four consecutive bytes at offsets 816
// to 819 of a four-byte entry. For example, A2 = 3 reads base+828 through base+831.
c.V1 = c.A2 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 2, c.V1, src);
        }
        {
var lhs = c.V1;
var rhs = c.A1;
c.V1 = lhs + rhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 294u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 816u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 817u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 296u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 818u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        c.V0 = 297u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
        c.V0 = __ram.ReadU8(c.V1 + 819u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
var old = c.T0;
c.T0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(4), c.T0, old);
        }
        __ram.WriteU32(c.T0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        {
var old = c.T0;
// T0 is not advanced here. Instead the end address goes to V0 as the return value: start plus 36
// words, which is 144 bytes.
c.V0 = c.T0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(4), c.V0, old);
        }
    }
}
