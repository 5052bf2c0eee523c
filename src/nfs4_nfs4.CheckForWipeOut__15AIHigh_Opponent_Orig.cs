/*
 * Decides whether to overwrite the word at offset 1864 of the structure pointed to by the first
 * word of the object passed in c.A0, and also routes a second routine through a hook slot. The
 * check method runs on emulated registers and memory, and reports each step to PgxpCpu when
 * Pgxp.CpuTracking is set. It first passes a chain of gates. These are a nonzero global word, a
 * global word compared against field 1864 with a margin of 640, flags at offsets 112 to 120, and
 * an index check at 140 to 152. It then steps a global multiplicative value, and may scan a table
 * of other objects before writing.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments and results live in the CpuContext registers. The first argument arrives in c.A0
    /// and is copied to c.T0, which stays fixed for the whole method. Any early exit leaves memory
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWipeOut__15AIHigh_Opponent_Orig(CpuContext c, IMemory m)
    {
    // Reads and writes go through PSMemory directly, so m must actually be a PSMemory or this cast
    // throws.
    var b = (PSMemory)(object)m;
    c.T0 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
    // c.T7 keeps this object's word at 148 for the loop test "T7 < 3". c.T6 keeps the 932 field of
    // the pointed-to structure, which is compared against each table entry's 932 field.
    c.T7 = b.ReadU32(c.T0 + 148);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.T0 + 148, c.T7); }
    c.V1 = b.ReadU32(c.T0);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
    c.V0 = 2148794368;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V0 = b.ReadU32(c.V0 - 9472);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9472, c.V0); }
    c.T6 = b.ReadU32(c.V1 + 932);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V1 + 932, c.T6); }
    // A zero global word ends the method at once. Whether or not tracking is on, nothing follows
    // the if/else, so the return inside the tracking check changes nothing.
    if (c.V0 == 0)
    {
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); return; }
    }
    else
    {
    c.V0 = 2148663296;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V0 = b.ReadU32(c.V0 - 3224);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3224, c.V0); }
    c.V1 = b.ReadU32(c.V1 + 1864);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 1864, c.V1); }
    { uint a1 = c.V0, a2 = c.V1; c.V0 = ((int)a1 < (int)a2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, a1, a2); } }
    // Continues only when the global word at 2148663296 - 3224 is not below field 1864 (signed
    // compare). Otherwise the method ends.
    if (c.V0 == 0)
    {
        c.V0 = b.ReadU32(c.T0 + 120);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 120, c.V0); }
        // A zero flag at offset 120 sets c.A0 to 1 through the test below and ends the method.
        // With the flag set, the method ends only if the words at 112 and 116 sum to zero. For
        // example, 5 and -5 end it, while 5 and 0 go on.
        if (c.V0 == 0)
        {
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else
        {
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.V0 = b.ReadU32(c.T0 + 112);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 112, c.V0); }
            c.V1 = b.ReadU32(c.T0 + 116);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 116, c.V1); }
            { uint a1 = c.V0, a2 = c.V1; c.V0 = a1 + a2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, a1, a2); } }
        }
        if (c.V0 == 0)
        {
            c.A0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        }
        if (c.A0 != 0)
        {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); return; }
        }
        else
        {
        // c.A2 becomes a base address that is 4 below the global word already compared above. c.T4
        // later keeps this base, so the same word is re-read as T4 + 4.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        { uint fa2 = c.V0; c.A2 = c.V0 - 3228; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)(-3228), c.A2, fa2); } }
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
        c.A1 = b.ReadU32(c.A2 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A2 + 4, c.A1); }
        c.V0 = b.ReadU32(c.V0 + 1864);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 1864, c.V0); }
        { uint a1 = c.A1, a2 = c.V0; c.V0 = a1 - a2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 5, 2, c.V0, a1, a2); } }
        { uint a1 = c.V0; c.V0 = ((int)a1 < 640) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)640, c.V0, a1); } }
        // Continues only when the global word minus field 1864 is at least 640. For example, 2000
        // - 1300 = 700 goes on, while 2000 - 1500 = 200 ends the method.
        if (c.V0 == 0)
        {
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32(c.V0 - 7212);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7212, c.V0); }
            // The global words at -7212 and -7204 are multiplied as signed 32-bit values, and the
            // full low word goes to -7208. Only its low 16 bits are written back to -7212, so the
            // next call starts from a 16-bit value.
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = b.ReadU32(c.V1 - 7204);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 7204, c.V1); }
            { long di = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)di; c.HI = (uint)(di >> 32); }
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
            // c.A0 is the word at -10172 times three, computed as (x << 1) + x.
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = b.ReadU32(c.A0 - 10172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 10172, c.A0); }
            { uint fa0 = c.A0; c.V1 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, fa0); } }
            { uint fa0 = c.V1, fa1 = c.A0; c.A0 = fa0 + fa1; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, fa0, fa1); } }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            { uint fa0 = c.V0; c.V1 = c.V0 & 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, fa0); } }
            c.At = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            b.WriteU32(c.At - 7208, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7208, c.V0); }
            { uint fa0 = c.V0; c.V0 = c.V0 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, fa0); } }
            { uint fa0 = c.V0; c.T1 = c.V0 & 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 2, (ushort)65535, c.T1, fa0); } }
            { uint fa0 = c.T1, fa1 = c.A0; c.V0 = ((int)fa0 < (int)fa1) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 4, c.V0, fa0, fa1); } }
            c.At = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            b.WriteU32(c.At - 7212, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 7212, c.V1); }
            // If c.T1 is below three times the word at -10172, field 1864 is set to the re-read
            // global word plus 192, for example 2000 + 192 = 2192. Both branches leave c.V0
            // holding that sum.
            if (c.V0 == 0)
            {
                uint fa0 = c.A1; c.V0 = c.A1 + 192; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, (short)192, c.V0, fa0); }
            }
            else
            {
                uint fa1 = c.A1; c.V0 = c.A1 + 192; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, (short)192, c.V0, fa1); }
                c.V1 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
                b.WriteU32(c.V1 + 1864, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 1864, c.V0); }
            }
            { uint fa0 = c.T0; c.V1 = c.T0 + 140; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, (short)140, c.V1, fa0); } }
            // The word at 144 points to a count, and the word at 152 is compared with that count
            // minus one. If they are equal, the method ends before the table scan.
            c.V0 = b.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4, c.V0); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            c.V1 = b.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 12, c.V1); }
            { uint fa0 = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, fa0); } }
            if (c.V1 == c.V0)
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); return; }
            }
            else
            {
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // c.T5 is the base of a table of pointers indexed by each entry's word at 596. c.A2 is
            // reset to walk a second array of entry pointers, 4 bytes per step.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint fa2 = c.V0; c.T5 = c.V0 - 9836; if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, (short)(-9836), c.T5, fa2); } }
            c.T4 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 6, c.T4); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint fa2 = c.V0; c.A2 = c.V0 + 3340; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)3340, c.A2, fa2); } }
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = b.ReadU32(c.V1 - 10172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 10172, c.V1); }
            c.T3 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
            // c.T3 is the number of entries scanned. c.T2 is 29 times the word at -10172, computed
            // as ((x << 3) - x) << 2 + x. For example, x = 2 gives 58. The second threshold is T2
            // << 2, so 116x, or 232 for x = 2.
            c.T3 = b.ReadU32(c.T3 - 9484);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.T3 - 9484, c.T3); }
            { uint fa0 = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, fa0); } }
            { uint fa0 = c.V0, fa1 = c.V1; c.V0 = fa0 - fa1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, fa0, fa1); } }
            { uint fa0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, fa0); } }
            { uint fa0 = c.V0, fa1 = c.V1; c.T2 = fa0 + fa1; if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 2, 3, c.T2, fa0, fa1); } }
            // Counts c.A3 upward from 0 while it is below c.T3 (signed). A count of zero or less
            // skips every entry. Interrupts are polled on every pass, before the test.
            while (true)
            {
                Interrupts.Poll(c, m);
                { uint a1 = c.A3, a2 = c.T3; c.V0 = ((int)a1 < (int)a2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 11, c.V0, a1, a2); } }
                if (c.V0 == 0) { c.A1 = 851968; if (!Pgxp.CpuTracking) break; PgxpCpu.Lui(5, c.A1); return; }
                // ORing 851968 with 21844 gives 873812. The absolute value of each entry's 1380
                // word is compared against this.
                c.A1 = 851968;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.A0 = b.ReadU32(c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2, c.A0); }
                { uint fa1 = c.A1; c.A1 = c.A1 | 21844u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)21844, c.A1, fa1); } }
                c.V0 = b.ReadU32(c.A0 + 596);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 596, c.V0); }
                c.V1 = b.ReadU32(c.A0 + 1380);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1380, c.V1); }
                { uint fa0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, fa0); } }
                { uint fa0 = c.V0, fa2 = c.T5; c.V0 = fa0 + fa2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 13, c.V0, fa0, fa2); } }
                // Negating in unsigned arithmetic gives the magnitude. The most negative int stays
                // negative, so it does not count as above 873812.
                if ((int)c.V1 < 0)
                {
                    uint fa0 = 0, fa1 = c.V1;
                    c.V1 = fa0 - fa1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, fa0, fa1); }
                }
                { uint fa0 = c.A1, fa1 = c.V1; c.A1 = ((int)fa0 < (int)fa1) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(5, 5, 3, c.A1, fa0, fa1); } }
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                c.V1 = b.ReadU32(c.A0 + 932);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 932, c.V1); }
                c.V0 = b.ReadU32(c.V0 + 148);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 148, c.V0); }
                // Only entries whose 1380 magnitude exceeds 873812 can trigger a write. On the
                // other path, only c.V0 is changed.
                if (c.A1 == 0)
                {
                    uint cmp = c.V0;
                    c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, cmp); }
                }
                else
                {
                    // checkGap ends up true in two cases. One is when the word at 148, reached
                    // through the T5 table, is below 2 and this object's T7 is at least 3. The
                    // other is when the entry's 932 field exceeds this object's by 2 or more. c.A0
                    // is set to T2 << 2 on every path that can reach the test.
                    bool checkGap = false;
                    { uint fa2 = c.V0; c.V0 = ((int)c.V0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, fa2); } }
                    if (c.V0 == 0)
                    {
                        c.V0 = ((int)c.T7 < 3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 15, (short)3, c.V0, c.T7); }
                    }
                    else
                    {
                        c.V0 = ((int)c.T7 < 3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 15, (short)3, c.V0, c.T7); }
                        c.A0 = c.T2 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 10, 2, c.A0, c.T2); }
                        checkGap = c.V0 == 0;
                    }
                    if (!checkGap)
                    {
                        { uint fa0 = c.V1, fa1 = c.T6; c.V0 = fa0 - fa1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 14, c.V0, fa0, fa1); } }
                        { uint fa0 = c.V0; c.V0 = ((int)fa0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, fa0); } }
                        c.A0 = c.T2 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 10, 2, c.A0, c.T2); }
                        checkGap = c.V0 == 0;
                    }
                    if (checkGap)
                    {
                        { uint fa0 = c.T1, fa1 = c.A0; c.V0 = ((int)fa0 < (int)fa1) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 4, c.V0, fa0, fa1); } }
                        // This second threshold (116x) is wider than the first (3x), so a T1 that
                        // failed earlier can still pass here. The write re-reads the global word
                        // through c.T4 and adds 192.
                        if (c.V0 != 0)
                        {
                            c.V0 = b.ReadU32(c.T4 + 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T4 + 4, c.V0); }
                            c.V1 = b.ReadU32(c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
                            { uint fa0 = c.V0; c.V0 = c.V0 + 192; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)192, c.V0, fa0); } }
                            b.WriteU32(c.V1 + 1864, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 1864, c.V0); }
                        }
                    }
                }
                { uint fa0 = c.A2; c.A2 = c.A2 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)4, c.A2, fa0); } }
                { uint fa0 = c.A3; c.A3 = c.A3 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, fa0); } }
            }
            }
        }
        }
    }
    }
    }

    /// <summary>
    /// Calls the delegate in __HookSlots[189] when one is registered, and that delegate fully
    /// replaces DoRearEnder__15AIHigh_Opponent_Orig. Otherwise the _Orig routine runs with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(189)]
    public static void DoRearEnder__15AIHigh_Opponent(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[189];
        if (hook != null) { hook(c, m); return; }
        DoRearEnder__15AIHigh_Opponent_Orig(c, m);
    }

}
