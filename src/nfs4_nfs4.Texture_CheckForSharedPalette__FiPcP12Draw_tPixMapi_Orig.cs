/*
 * Looks up and registers entries in two parallel table sets reached through the global pointer:
 * one set compares 8 words per entry, the other 128. The lookup walks a set's key-pointer table
 * and compares each key's data word by word with the caller's buffer. On a full match it copies 16
 * bytes from the matching value pointer to the caller's destination and returns 1 in V0; otherwise
 * it returns 0. The add routine appends a key pointer and a value pointer to one set and bumps
 * that set's count, so a lookup only sees entries added before it. When tracking is on, register
 * and memory changes are mirrored into PGXP using MIPS register numbers.
 */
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
/// Inputs: A0 must be nonzero to search, A1 is the buffer to compare, A2 receives the 16 copied
/// bytes, and A3 selects the table set. The result is in V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Texture_CheckForSharedPalette__FiPcP12Draw_tPixMapi_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        // V0 is preset to 0, so a zero A0 returns "not found" at once.
        c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        if (c.A0 == 0u) return;
        c.T1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
        uint clutTable;
        // Any nonzero A3 selects the 128-word set; zero selects the 8-word set. T3 holds the entry
        // count and T2 walks the key-pointer table. clutTable holds the address of the word that
        // points to the value table.
        if (c.A3 != 0u)
        {
            c.T4 = 128u; if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            c.T3 = b.ReadU32(c.GP + 5564u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.GP + 5564u, c.T3); } c.T2 = b.ReadU32(c.GP + 5580u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.GP + 5580u, c.T2); }
            clutTable = c.GP + 5572u;
        }
        else
        {
            c.T4 = 8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            c.T3 = b.ReadU32(c.GP + 5560u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.GP + 5560u, c.T3); } c.T2 = b.ReadU32(c.GP + 5576u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.GP + 5576u, c.T2); }
            clutTable = c.GP + 5568u;
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            // The comparison is signed, so a count of 0 or less skips the loop and returns 0. T0
            // is reset to A1 on each pass, so every key is compared from the start of the caller's
            // buffer.
            var v10 = c.T1; var v11 = c.T3; c.V0 = ((int)v10 < (int)v11) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 11, c.V0, v10, v11); }
            c.T0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 5, c.T0); }
            if (c.V0 == 0u) break;
            c.A3 = b.ReadU32(c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T2, c.A3); }
            c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // Stops at the first differing word, leaving A0 equal to the number of leading words
            // that matched. For example, with T4 = 8 and a mismatch at the third word, A0 = 2 and
            // the entry is rejected.
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
                var v14 = c.A3; c.A3 = c.A3 + 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)4, c.A3, v14); }
                c.V0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
                var v18 = c.T0; c.T0 = c.T0 + 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)4, c.T0, v18); }
                if (c.V0 != c.V1) break;
                var v22 = c.A0; c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, v22); }
                var v24 = c.A0; c.V0 = ((int)c.A0 < (int)c.T4) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)c.T4, c.V0, v24); }
            } while (c.V0 != 0u);
            // T2 advances whether or not the entry matched, so the next pass reads the next key
            // pointer.
            var v26 = c.T2; c.T2 = c.T2 + 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)4, c.T2, v26); }
            // A0 can equal T4 only when every compared word matched.
            if (c.A0 == c.T4)
            {
                // The entry index is scaled by 4 to get a byte offset. With T1 = 3, the value
                // pointer is read from the table base + 12.
                Interrupts.Poll(c, m); c.V1 = b.ReadU32(clutTable); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, clutTable, c.V1); } var v1 = c.T1; c.V0 = c.T1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 2, c.V0, v1); }
                Interrupts.Poll(c, m); var v40 = c.V0; var v41 = c.V1; c.V0 = v40 + v41; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v40, v41); }
                c.V1 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Each left/right pair assembles one word from a possibly unaligned address. Four
                // words (16 bytes) are read into T5–T8 and stored the same way at A2, which
                // clobbers those registers. V0 stays 1 when the method returns.
                c.T5 = b.ReadWordLeft(c.T5, c.V1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                c.T5 = b.ReadWordRight(c.T5, c.V1 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                c.T6 = b.ReadWordLeft(c.T6, c.V1 + 7u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(14); }
                c.T6 = b.ReadWordRight(c.T6, c.V1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(14); }
                c.T7 = b.ReadWordLeft(c.T7, c.V1 + 11u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(15); }
                c.T7 = b.ReadWordRight(c.T7, c.V1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(15); }
                c.T8 = b.ReadWordLeft(c.T8, c.V1 + 15u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(24); }
                c.T8 = b.ReadWordRight(c.T8, c.V1 + 12u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(24); }
                b.WriteWordLeft(c.A2 + 3u, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 3u, c.T5); }
                b.WriteWordRight(c.A2 + 0u, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 0u, c.T5); }
                b.WriteWordLeft(c.A2 + 7u, c.T6); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 7u, c.T6); }
                b.WriteWordRight(c.A2 + 4u, c.T6); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 4u, c.T6); }
                b.WriteWordLeft(c.A2 + 11u, c.T7); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 11u, c.T7); }
                b.WriteWordRight(c.A2 + 8u, c.T7); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 8u, c.T7); }
                b.WriteWordLeft(c.A2 + 15u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 15u, c.T8); }
                b.WriteWordRight(c.A2 + 12u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 12u, c.T8); }
                return;
            }
            var v30 = c.T1; c.T1 = c.T1 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)1, c.T1, v30); }
        }
        // No key matched, so the result is 0.
        c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1613)]
    public static void Texture_AddSharedPalette__FPcP12Draw_tPixMapi(CpuContext c, IMemory m)
    {
        // An installed hook replaces the original body entirely.
        var slot = __HookSlots[1613];
        if (slot != null) { slot(c, m); return; }
        Texture_AddSharedPalette__FPcP12Draw_tPixMapi_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_AddSharedPalette__FPcP12Draw_tPixMapi_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        // A0 (key pointer) and A1 (value pointer) are copied aside because both registers are
        // reused for the count and the table base.
        c.A3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
        c.T0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 5, c.T0); }
        // A2 = 0 selects the 8-word set, using the same count and table words that the lookup
        // reads when A3 is zero.
        if (c.A2 == 0u)
        {
            c.A0 = b.ReadU32(c.GP + 5560u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5560u, c.A0); }
            c.V0 = b.ReadU32(c.GP + 5576u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5576u, c.V0); }
            c.A1 = b.ReadU32(c.GP + 5568u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 5568u, c.A1); }
            // count × 4 is the slot offset in both tables. With a count of 3, the key and value
            // pointers go to each base + 12, and 4 is stored back as the new count.
            var v8 = c.A0; c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, v8); }
            var v9 = c.V1; var v10 = c.V0; c.V0 = v9 + v10; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, v9, v10); }
            var v11 = c.V1; var v12 = c.A1; c.V1 = v11 + v12; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, v11, v12); }
            var v13 = c.A0; c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, v13); }
            b.WriteU32(c.V0, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0, c.A3); }
            b.WriteU32(c.V1, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            b.WriteU32(c.GP + 5560u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 5560u, c.A0); }
            return;
        }
        c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A2 = 1 selects the 128-word set. Any other A2 writes nothing, whereas the lookup treats
        // every nonzero selector as this set.
        if (c.A2 == c.V0)
        {
            c.A0 = b.ReadU32(c.GP + 5564u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5564u, c.A0); }
            c.V0 = b.ReadU32(c.GP + 5580u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5580u, c.V0); }
            c.A1 = b.ReadU32(c.GP + 5572u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 5572u, c.A1); }
            var v2 = c.A0; c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, v2); }
            var v3 = c.V1; var v4 = c.V0; c.V0 = v3 + v4; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, v3, v4); }
            var v5 = c.V1; var v6 = c.A1; c.V1 = v5 + v6; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, v5, v6); }
            var v7 = c.A0; c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, v7); }
            b.WriteU32(c.V0, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0, c.A3); }
            b.WriteU32(c.V1, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            b.WriteU32(c.GP + 5564u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 5564u, c.A0); }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1614)]
    public static void Texture_InitClut__Fv(CpuContext c, IMemory m)
    {
        // Hook slot 1614 overrides the original routine when filled; otherwise the original runs.
        var slot = __HookSlots[1614];
        if (slot != null) { slot(c, m); return; }
        Texture_InitClut__Fv_Orig(c, m);
    }
}
