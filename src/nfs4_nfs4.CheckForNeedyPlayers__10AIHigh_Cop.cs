/*
 * Three hook-slot entry points (197 to 199) let a registered hook replace an AI routine; with no
 * hook, each falls through to its _Orig body, and two of those bodies appear here as
 * register-level code over a CpuContext and PSMemory. Both bodies walk the word array at
 * 0x80110D0C, bounded by the signed count stored at 0x8013DAF4. They resolve each entry's +0x254
 * field through the pointer table at 0x8010D994. CheckForNeedyPlayers returns in V0 the last
 * qualifying index, or 0xFFFFFFFF if none qualifies. CheckForWipeOut rewrites the word pair at
 * 0x8013E3D4/0x8013E3D8 and may store into field +0x748 of the object reached through the first
 * word of its A0 argument. When CPU tracking is on, register and memory steps are mirrored to
 * PgxpCpu using the same register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// When slot 197 holds a hook, the hook runs and the original body is skipped entirely, so a
    /// hook that still wants the stock behaviour must call CheckForNeedyPlayers__10AIHigh_Cop_Orig
    /// itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(197)]
    public static void CheckForNeedyPlayers__10AIHigh_Cop(CpuContext c, IMemory m){ var hook = __HookSlots[197]; if (hook != null) { hook(c, m); return; } CheckForNeedyPlayers__10AIHigh_Cop_Orig(c, m); }

    /// <summary>
    /// Same dispatch pattern through slot 198 for the wipe-out check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(198)]
    public static void CheckForWipeOut__10AIHigh_Cop(CpuContext c, IMemory m){ var hook = __HookSlots[198]; if (hook != null) { hook(c, m); return; } CheckForWipeOut__10AIHigh_Cop_Orig(c, m); }

    /// <summary>
    /// Same dispatch pattern through slot 199; CheckForNewTarget__10AIHigh_Cop_Orig runs only when
    /// no hook is registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(199)]
    public static void CheckForNewTarget__10AIHigh_Cop(CpuContext c, IMemory m){ var hook = __HookSlots[199]; if (hook != null) { hook(c, m); return; } CheckForNewTarget__10AIHigh_Cop_Orig(c, m); }

    /// <summary>
    /// Scans every array entry and keeps the +0x254 index of the last one whose table object has
    /// +0xAC at least 0x321 and whose own +0x564 magnitude exceeds 0x140000; that index ends up in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForNeedyPlayers__10AIHigh_Cop_Orig(CpuContext c, IMemory m) {
        var sp = (PSMemory)m;
        uint prev;

        // A3 is the result, so 0xFFFFFFFF is returned when nothing qualifies, including when the
        // count at 0x8013DAF4 is zero or negative and the loop never runs.
        c.A3 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.T0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // T0 is the loop bound; the incoming A0 is not read and gets overwritten inside the loop.
        c.T0 = sp.ReadU32(c.T0 - 0x250Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 0x250Cu, c.T0);
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // T2 = 0x8010D994, the base of the word table indexed by each entry's +0x254 field.
        c.T2 = c.V0 - 0x266Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)-0x266C, c.T2, c.V0);
        c.T1 = 0x140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = c.V0 + 0xD0Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)0xD0C, c.A1, c.V0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (int)c.A2 < (int)c.T0 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 8, c.V0, c.A2, c.T0);
            if (c.V0 == 0) break;
            c.V1 = sp.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            // A0 serves both as the table index and as the value recorded into A3 on a match.
            c.A0 = sp.ReadU32(c.V1 + 0x254u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0x254u, c.A0);
            // Index times 4 gives a byte offset, e.g. index 3 reads the word at 0x8010D994 + 12 =
            // 0x8010D9A0.
            c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            prev = c.V0;
            c.V0 = prev + c.T2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, prev, c.T2);
            c.V0 = sp.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V0 = sp.ReadU32(c.V0 + 0xACu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xACu, c.V0);
            prev = c.V0;
            // Signed test: entries whose +0xAC word is below 0x321 are skipped, while exactly
            // 0x321 goes on to the magnitude check.
            c.V0 = (int)prev < 0x321 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x321, c.V0, prev);
            if (c.V0 == 0) {
                c.V0 = sp.ReadU32(c.V1 + 0x564u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x564u, c.V0);
                // Absolute value of +0x564; 0x80000000 negates to itself and stays negative, so it
                // fails the signed compare below.
                if ((int)c.V0 < 0) {
                    prev = c.V0;
                    c.V0 = 0u - prev; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
                }
                prev = c.V0;
                // Strictly greater than 0x140000, so a magnitude of exactly 0x140000 does not
                // qualify.
                c.V0 = (int)c.T1 < (int)prev ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, c.T1, prev);
                if (c.V0 != 0) {
                    // Later matches overwrite earlier ones, which is why the result is the last
                    // match in array order rather than the first.
                    c.A3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                }
            }
            prev = c.A1;
            c.A1 = prev + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, prev);
            prev = c.A2;
            c.A2 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
        }
        c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
    }

    /// <summary>
    /// Returns early unless the object at A0 has type word 4 at +8 and its +0x58 link passes three
    /// checks; otherwise it advances the stored product state and may push the object's +0x748
    /// field forward.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWipeOut__10AIHigh_Cop_Orig(CpuContext c, IMemory m) {
        var sp = (PSMemory)m;
        uint prev;

        // T2 keeps the object pointer because A0 is reused for the +0x58 link.
        c.T2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(10, 4, c.T2);
        c.V1 = sp.ReadU32(c.T2 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 8u, c.V1);
        c.V0 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Any value other than 4 at +8 leaves immediately without touching memory.
        if (c.V1 != c.V0) return;

        c.A0 = sp.ReadU32(c.T2 + 0x58u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 0x58u, c.A0);
        // raise marks the early exit; it stays set when +0x58 is null, bit 0x8 of the linked
        // +0x260 word is clear, the word at 0x8011F368 is below the +0x748 field, or the shifted
        // +0x8C value is 2 or more.
        bool raise = true;
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        if (c.A0 != 0) {
            c.V0 = sp.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.V0 = sp.ReadU32(c.V0 + 0x260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x260u, c.V0);
            prev = c.V0;
            c.V0 = prev & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x8, c.V0, prev);
            if (c.V0 == 0) {
                c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = sp.ReadU32(c.T2); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
                c.V0 = sp.ReadU32(c.V0 - 0xC98u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xC98u, c.V0);
                c.V1 = sp.ReadU32(c.V1 + 0x748u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x748u, c.V1);
                prev = c.V0;
                c.V0 = (int)prev < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prev, c.V1);
                if (c.V0 == 0) {
                    c.V1 = sp.ReadU32(c.A0 + 0x8Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x8Cu, c.V1);
                    if ((int)c.V1 >= 0) {
                        // +0x8C is shifted right 16 bits with rounding toward zero.
                        c.V0 = (uint)((int)c.V1 >> 0x10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 0x10, c.V0, c.V1);
                    } else {
                        c.V0 = (uint)((int)c.V1 >> 0x10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 0x10, c.V0, c.V1);
                        // Negative values get 0xFFFF added before the shift: 0xFFFF0001 (-65535)
                        // would shift to -1, but becomes 0 this way.
                        c.V0 = 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xFFFF, c.V0, 0u);
                        prev = c.V1;
                        c.V1 = prev + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                        c.V0 = (uint)((int)c.V1 >> 0x10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 0x10, c.V0, c.V1);
                    }
                    prev = c.V0;
                    c.V0 = (int)prev < 0x2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x2, c.V0, prev);
                    if (c.V0 != 0) raise = false;
                }
            }
        }
        if (raise) {
            c.A1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }

        // The early exit clears A3 and skips the state update and the loop.
        if (c.A1 != 0) {
            c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            return;
        }

        c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.T5 = c.V0 - 0x266Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)-0x266C, c.T5, c.V0);
        c.A0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = sp.ReadU32(c.V1 - 0x1C2Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1C2Cu, c.V1);
        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = sp.ReadU32(c.V0 - 0x1C24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1C24u, c.V0);
        c.T4 = c.A0 - 0xC9Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 4, (short)-0xC9C, c.T4, c.A0);
        // Signed 64-bit product of the words at 0x8013E3D4 and 0x8013E3DC, split into HI and LO as
        // the CPU would.
        long product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
        c.A2 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = sp.ReadU32(c.A2 - 0x27BCu); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 0x27BCu, c.A2);
        c.T3 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        c.T3 = sp.ReadU32(c.T3 - 0x250Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T3 - 0x250Cu, c.T3);
        c.A0 = sp.ReadU32(c.T2 + 0x58u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 0x58u, c.A0);
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = c.V0 + 0xD0Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)0xD0C, c.A1, c.V0);
        // These shifts multiply A2, read from 0x8013D844, by 88: for A2 = 5 the steps give 10, 15,
        // 60, 55, then 440 in T1.
        c.V0 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, c.A2);
        prev = c.V0;
        c.V0 = prev + c.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, prev, c.A2);
        prev = c.V0;
        c.V0 = prev << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = prev - c.A2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, prev, c.A2);
        c.T1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 2, 3, c.T1, c.V0);
        // T0 is the linked object's +0x94 value, which each entry's own +0x94 is compared against.
        c.T0 = sp.ReadU32(c.A0 + 0x94u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 0x94u, c.T0);
        c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        c.V0 = c.V1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 8, c.V0, c.V1);
        // A0 takes bits 8 to 23 of the low product word, so it ranges from 0 to 65535.
        c.A0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)0xFFFF, c.A0, c.V0);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The full low word goes to 0x8013E3D8, and only its low 16 bits return to 0x8013E3D4, so
        // the next call multiplies the truncated value.
        sp.WriteU32(c.At - 0x1C28u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x1C28u, c.V1);
        prev = c.V1;
        c.V1 = prev & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0xFFFF, c.V1, prev);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        sp.WriteU32(c.At - 0x1C2Cu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x1C2Cu, c.V1);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (int)c.A3 < (int)c.T3 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 11, c.V0, c.A3, c.T3);
            if (c.V0 == 0) break;
            c.V0 = sp.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.V0 = sp.ReadU32(c.V0 + 0x254u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x254u, c.V0);
            prev = c.V0;
            c.V0 = prev << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = prev + c.T5; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 13, c.V0, prev, c.T5);
            c.V0 = sp.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V0 = sp.ReadU32(c.V0 + 0x94u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x94u, c.V0);
            prev = c.V0;
            // Entries whose +0x94 value is not greater than T0 are skipped.
            c.V0 = (int)c.T0 < (int)prev ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, c.T0, prev);
            if (c.V0 == 0) {
                c.V1 = c.T1 + c.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 6, c.V1, c.T1, c.A2);
            } else {
                c.V1 = c.T1 + c.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 6, c.V1, c.T1, c.A2);
                // Signed test A0 < 89 × A2; both sides stay the same across the loop, so every
                // entry that passes the +0x94 check gets the same answer (for A2 = 100 the limit
                // is 8900).
                c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
                if (c.V0 != 0) {
                    // T4 + 4 is 0x8011F368, the same word compared near the top, so the stored
                    // +0x748 ends up 0x280 above the value just read.
                    c.V0 = sp.ReadU32(c.T4 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 0x4u, c.V0);
                    c.V1 = sp.ReadU32(c.T2); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
                    prev = c.V0;
                    c.V0 = prev + 0x280; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x280, c.V0, prev);
                    sp.WriteU32(c.V1 + 0x748u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x748u, c.V0);
                }
            }
            // A1 steps to the next array word while A3 counts toward the bound in T3.
            prev = c.A1;
            c.A1 = prev + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, prev);
            prev = c.A3;
            c.A3 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, prev);
        }
    }
}
