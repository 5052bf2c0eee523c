/*
 * Builds drawing primitives in emulated memory by copying per-vertex fields from vertex records
 * into a primitive record, running translated MIPS instructions against a CpuContext register file
 * and a PSMemory view. Each public entry point reads its entry in __HookSlots and, when a delegate
 * is installed, runs it instead of the body; otherwise it falls through to the matching _Orig
 * method. The _Orig bodies take their pointers from argument registers A0–A3 plus words on the
 * stack at SP+0x10 and SP+0x14, and they return with several argument and temporary registers
 * overwritten by the last values loaded. Every load and store is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on, so the tracker sees the same register and address sequence as memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Dispatches slot 1377: a non-null delegate fully replaces the four-vertex routine and the
    /// _Orig body is skipped, so a hook that still wants the stock writes has to call the _Orig
    /// method itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1377)]
    public static void DrawW_AddSubdividPrimGT4__FP8POLY_GT4P12Draw_SVertexN31P25Draw_tGiveShelbyMoreCache(CpuContext c, IMemory m) {
        // The slot is read once into a local, so the delegate that runs is the one present at
        // entry even if the array entry changes during the call.
        var slot = __HookSlots[1377];

        if (slot != null) {
            slot(c, m);
            return;
        }

        DrawW_AddSubdividPrimGT4__FP8POLY_GT4P12Draw_SVertexN31P25Draw_tGiveShelbyMoreCache_Orig(c, m);
    }

    /// <summary>
    /// Fills a primitive at A0 from four vertex records, namely A1, A2, A3 and the pointer stored
    /// at SP+0x10, then copies three fields from a further record whose pointer is at SP+0x14.
    /// Vertex slots in the primitive start at +0x4 and are 0xC bytes apart; each slot gets the
    /// vertex word at +0xC, then the word at +0x8, then the halfword at +0x6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawW_AddSubdividPrimGT4__FP8POLY_GT4P12Draw_SVertexN31P25Draw_tGiveShelbyMoreCache_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any IMemory that is not a PSMemory, before
        // anything is written.
        var memory = (PSMemory)m;
        // lw          $t2, 0x10($sp)
        c.T2 = memory.ReadU32((uint)((int)c.SP + (int)(short)0x10));
        // Each address sign-extends the 16-bit offset and adds in int, then reinterprets the sum
        // as uint, so it wraps modulo 2^32; for example SP 0x801FFF00 plus 0x10 reads 0x801FFF10.
        // The tracker is told about a step only after the real access has happened.
        if (Pgxp.CpuTracking) {
            // The first argument is the MIPS register index of the destination or source: 2 is
            // $v0, 3 $v1, 5 $a1, 6 $a2, 8 $t0, 9 $t1, 10 $t2, 11 $t3.
            PgxpCpu.Lw(10, (uint)((int)c.SP + (int)(short)0x10), c.T2);
        }
        // lw          $t3, 0x14($sp)
        c.T3 = memory.ReadU32((uint)((int)c.SP + (int)(short)0x14));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(11, (uint)((int)c.SP + (int)(short)0x14), c.T3);
        }
        // addiu       $v0, $zero, 0xC
        c.V0 = (uint)((int)0 + (int)(short)0xC);
        // V0 now holds 12 (0 + 0xC); only its low byte reaches memory in the byte store that
        // follows.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // sb          $v0, 0x3($a0)
        memory.WriteU8((uint)((int)c.A0 + (int)(short)0x3), (byte)c.V0);
        // Byte stores call InvalidateMem instead of Sw or Sh, so the tracker drops what it held
        // for that address rather than copying register data into it.
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem((uint)((int)c.A0 + (int)(short)0x3), c.V0);
        }
        // lw          $v0, 0xC($a1)
        c.V0 = memory.ReadU32((uint)((int)c.A1 + (int)(short)0xC));
        // All four +0xC words are loaded into V0, V1, T0 and T1 before any is stored, so the four
        // temporaries must stay distinct until the stores at +0x4, +0x10, +0x28 and +0x1C are
        // done.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, (uint)((int)c.A1 + (int)(short)0xC), c.V0);
        }
        // lw          $v1, 0xC($a2)
        c.V1 = memory.ReadU32((uint)((int)c.A2 + (int)(short)0xC));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)((int)c.A2 + (int)(short)0xC), c.V1);
        }
        // lw          $t0, 0xC($a3)
        c.T0 = memory.ReadU32((uint)((int)c.A3 + (int)(short)0xC));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, (uint)((int)c.A3 + (int)(short)0xC), c.T0);
        }
        // lw          $t1, 0xC($t2)
        c.T1 = memory.ReadU32((uint)((int)c.T2 + (int)(short)0xC));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(9, (uint)((int)c.T2 + (int)(short)0xC), c.T1);
        }
        // sw          $v0, 0x4($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x4), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)((int)c.A0 + (int)(short)0x4), c.V0);
        }
        // sw          $v1, 0x10($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x10), c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, (uint)((int)c.A0 + (int)(short)0x10), c.V1);
        }
        // sw          $t0, 0x28($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x28), c.T0);
        // Slot order differs from argument order: A3's vertex went to the fourth slot at +0x28,
        // while the stack vertex in T2 goes to the third slot at +0x1C. The +0x8 words and +0x6
        // halfwords follow the same mapping.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, (uint)((int)c.A0 + (int)(short)0x28), c.T0);
        }
        // sw          $t1, 0x1C($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x1C), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(9, (uint)((int)c.A0 + (int)(short)0x1C), c.T1);
        }
        // lw          $v0, 0x8($a1)
        c.V0 = memory.ReadU32((uint)((int)c.A1 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, (uint)((int)c.A1 + (int)(short)0x8), c.V0);
        }
        // lw          $v1, 0x8($a2)
        c.V1 = memory.ReadU32((uint)((int)c.A2 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)((int)c.A2 + (int)(short)0x8), c.V1);
        }
        // lw          $t0, 0x8($a3)
        c.T0 = memory.ReadU32((uint)((int)c.A3 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, (uint)((int)c.A3 + (int)(short)0x8), c.T0);
        }
        // lw          $t1, 0x8($t2)
        c.T1 = memory.ReadU32((uint)((int)c.T2 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(9, (uint)((int)c.T2 + (int)(short)0x8), c.T1);
        }
        // sw          $v0, 0x8($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x8), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)((int)c.A0 + (int)(short)0x8), c.V0);
        }
        // sw          $v1, 0x14($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x14), c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, (uint)((int)c.A0 + (int)(short)0x14), c.V1);
        }
        // sw          $t0, 0x2C($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x2C), c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, (uint)((int)c.A0 + (int)(short)0x2C), c.T0);
        }
        // sw          $t1, 0x20($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x20), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(9, (uint)((int)c.A0 + (int)(short)0x20), c.T1);
        }
        // lhu         $v0, 0x6($a1)
        c.V0 = memory.ReadU16((uint)((int)c.A1 + (int)(short)0x6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, (uint)((int)c.A1 + (int)(short)0x6), c.V0);
        }
        // lhu         $v1, 0x6($a2)
        c.V1 = memory.ReadU16((uint)((int)c.A2 + (int)(short)0x6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, (uint)((int)c.A2 + (int)(short)0x6), c.V1);
        }
        // lhu         $a1, 0x6($a3)
        c.A1 = memory.ReadU16((uint)((int)c.A3 + (int)(short)0x6));
        // A1 has just been reused to hold a halfword; this works only because every read through
        // A1 as a pointer has already happened, and moving this load earlier would make later
        // reads use the halfword as an address.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, (uint)((int)c.A3 + (int)(short)0x6), c.A1);
        }
        // lhu         $a2, 0x6($t2)
        c.A2 = memory.ReadU16((uint)((int)c.T2 + (int)(short)0x6));
        // A2 is reused the same way, after its last pointer use in the load into V1; the caller's
        // A1 and A2 pointers are lost from here on.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, (uint)((int)c.T2 + (int)(short)0x6), c.A2);
        }
        // sh          $v0, 0xC($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0xC), (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, (uint)((int)c.A0 + (int)(short)0xC), c.V0);
        }
        // sh          $v1, 0x18($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x18), (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, (uint)((int)c.A0 + (int)(short)0x18), c.V1);
        }
        // sh          $a1, 0x30($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x30), (ushort)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, (uint)((int)c.A0 + (int)(short)0x30), c.A1);
        }
        // sh          $a2, 0x24($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x24), (ushort)c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(6, (uint)((int)c.A0 + (int)(short)0x24), c.A2);
        }
        // lbu         $v0, 0x117($t3)
        c.V0 = memory.ReadU8((uint)((int)c.T3 + (int)(short)0x117));
        // T3, loaded from SP+0x14 at entry, supplies the last three fields. The byte load calls
        // Invalidate(2), which clears tracking for V0 instead of recording a load as Lw and Lh do.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // lhu         $v1, 0x12A($t3)
        c.V1 = memory.ReadU16((uint)((int)c.T3 + (int)(short)0x12A));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, (uint)((int)c.T3 + (int)(short)0x12A), c.V1);
        }
        // lhu         $a1, 0x11E($t3)
        c.A1 = memory.ReadU16((uint)((int)c.T3 + (int)(short)0x11E));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, (uint)((int)c.T3 + (int)(short)0x11E), c.A1);
        }
        // sb          $v0, 0x7($a0)
        memory.WriteU8((uint)((int)c.A0 + (int)(short)0x7), (byte)c.V0);
        // The byte at +0x7 lies inside the word stored at +0x4 earlier, so this store has to stay
        // after that word store or the vertex word would overwrite it.
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem((uint)((int)c.A0 + (int)(short)0x7), c.V0);
        }
        // sh          $v1, 0x1A($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x1A), (ushort)c.V1);
        // +0x1A and +0xE are the halfwords right after the first two vertex halfwords at +0x18 and
        // +0xC, so these writes sit beside the vertex data rather than over it; +0x12A maps to the
        // second slot and +0x11E to the first.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, (uint)((int)c.A0 + (int)(short)0x1A), c.V1);
        }
        // sh          $a1, 0xE($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0xE), (ushort)c.A1);
        // On return V0, V1, A1, A2, T0, T1, T2 and T3 hold values loaded here, and A0, A3 and SP
        // are unchanged.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, (uint)((int)c.A0 + (int)(short)0xE), c.A1);
        }
    }

    /// <summary>
    /// Dispatches slot 1378; a hook installed here replaces only the three-vertex routine and
    /// leaves slot 1377 as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1378)]
    public static void DrawW_AddSubdividPrimGT3__FP8POLY_GT3P12Draw_SVertexN21P25Draw_tGiveShelbyMoreCache(CpuContext c, IMemory m) {
        var slot = __HookSlots[1378];

        if (slot != null) {
            slot(c, m);
            return;
        }

        DrawW_AddSubdividPrimGT3__FP8POLY_GT3P12Draw_SVertexN21P25Draw_tGiveShelbyMoreCache_Orig(c, m);
    }

    /// <summary>
    /// Three-vertex variant: byte +0x3 gets 9, the slots at +0x4, +0x10 and +0x1C take A1, A2 and
    /// A3 in argument order, and the pointer at SP+0x10 (not SP+0x14) supplies the three extra
    /// fields. Those fields land at the same primitive offsets, +0x7, +0x1A and +0xE, as in the
    /// four-vertex routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawW_AddSubdividPrimGT3__FP8POLY_GT3P12Draw_SVertexN21P25Draw_tGiveShelbyMoreCache_Orig(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // lw          $t1, 0x10($sp)
        c.T1 = memory.ReadU32((uint)((int)c.SP + (int)(short)0x10));
        // T1 holds the extra-field record pointer, not a vertex; no later instruction writes T1
        // before the reads at +0x117, +0x12A and +0x11E, which is why it still points at the
        // record there.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(9, (uint)((int)c.SP + (int)(short)0x10), c.T1);
        }
        // addiu       $v0, $zero, 0x9
        c.V0 = (uint)((int)0 + (int)(short)0x9);
        // V0 now holds 9; only its low byte is stored at +0x3.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // sb          $v0, 0x3($a0)
        memory.WriteU8((uint)((int)c.A0 + (int)(short)0x3), (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem((uint)((int)c.A0 + (int)(short)0x3), c.V0);
        }
        // lw          $v0, 0xC($a1)
        c.V0 = memory.ReadU32((uint)((int)c.A1 + (int)(short)0xC));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, (uint)((int)c.A1 + (int)(short)0xC), c.V0);
        }
        // lw          $v1, 0xC($a2)
        c.V1 = memory.ReadU32((uint)((int)c.A2 + (int)(short)0xC));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)((int)c.A2 + (int)(short)0xC), c.V1);
        }
        // lw          $t0, 0xC($a3)
        c.T0 = memory.ReadU32((uint)((int)c.A3 + (int)(short)0xC));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, (uint)((int)c.A3 + (int)(short)0xC), c.T0);
        }
        // sw          $v0, 0x4($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x4), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)((int)c.A0 + (int)(short)0x4), c.V0);
        }
        // sw          $v1, 0x10($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x10), c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, (uint)((int)c.A0 + (int)(short)0x10), c.V1);
        }
        // sw          $t0, 0x1C($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x1C), c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, (uint)((int)c.A0 + (int)(short)0x1C), c.T0);
        }
        // lw          $v0, 0x8($a1)
        c.V0 = memory.ReadU32((uint)((int)c.A1 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, (uint)((int)c.A1 + (int)(short)0x8), c.V0);
        }
        // lw          $v1, 0x8($a2)
        c.V1 = memory.ReadU32((uint)((int)c.A2 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)((int)c.A2 + (int)(short)0x8), c.V1);
        }
        // lw          $t0, 0x8($a3)
        c.T0 = memory.ReadU32((uint)((int)c.A3 + (int)(short)0x8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, (uint)((int)c.A3 + (int)(short)0x8), c.T0);
        }
        // sw          $v0, 0x8($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x8), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)((int)c.A0 + (int)(short)0x8), c.V0);
        }
        // sw          $v1, 0x14($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x14), c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, (uint)((int)c.A0 + (int)(short)0x14), c.V1);
        }
        // sw          $t0, 0x20($a0)
        memory.WriteU32((uint)((int)c.A0 + (int)(short)0x20), c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, (uint)((int)c.A0 + (int)(short)0x20), c.T0);
        }
        // lhu         $v0, 0x6($a1)
        c.V0 = memory.ReadU16((uint)((int)c.A1 + (int)(short)0x6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, (uint)((int)c.A1 + (int)(short)0x6), c.V0);
        }
        // lhu         $v1, 0x6($a2)
        c.V1 = memory.ReadU16((uint)((int)c.A2 + (int)(short)0x6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, (uint)((int)c.A2 + (int)(short)0x6), c.V1);
        }
        // lhu         $a1, 0x6($a3)
        c.A1 = memory.ReadU16((uint)((int)c.A3 + (int)(short)0x6));
        // A1 now holds a halfword, after its last use as a pointer; A2 and A3 keep their caller
        // values because this variant has no fourth vertex load into them.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, (uint)((int)c.A3 + (int)(short)0x6), c.A1);
        }
        // sh          $v0, 0xC($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0xC), (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, (uint)((int)c.A0 + (int)(short)0xC), c.V0);
        }
        // sh          $v1, 0x18($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x18), (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, (uint)((int)c.A0 + (int)(short)0x18), c.V1);
        }
        // sh          $a1, 0x24($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x24), (ushort)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, (uint)((int)c.A0 + (int)(short)0x24), c.A1);
        }
        // lbu         $v0, 0x117($t1)
        c.V0 = memory.ReadU8((uint)((int)c.T1 + (int)(short)0x117));
        // The byte from +0x117 goes to +0x7 as in the four-vertex routine, after the +0x4 word
        // store, and the tracker clears V0 rather than recording the load.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // lhu         $v1, 0x12A($t1)
        c.V1 = memory.ReadU16((uint)((int)c.T1 + (int)(short)0x12A));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, (uint)((int)c.T1 + (int)(short)0x12A), c.V1);
        }
        // lhu         $a1, 0x11E($t1)
        c.A1 = memory.ReadU16((uint)((int)c.T1 + (int)(short)0x11E));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, (uint)((int)c.T1 + (int)(short)0x11E), c.A1);
        }
        // sb          $v0, 0x7($a0)
        memory.WriteU8((uint)((int)c.A0 + (int)(short)0x7), (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem((uint)((int)c.A0 + (int)(short)0x7), c.V0);
        }
        // sh          $v1, 0x1A($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0x1A), (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, (uint)((int)c.A0 + (int)(short)0x1A), c.V1);
        }
        // sh          $a1, 0xE($a0)
        memory.WriteU16((uint)((int)c.A0 + (int)(short)0xE), (ushort)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, (uint)((int)c.A0 + (int)(short)0xE), c.A1);
        }
    }

    /// <summary>
    /// Dispatches slot 1379 for the vertex routine; with no hook installed, control passes to
    /// DrawW_DivVertice__FP12Draw_SVertexN20_Orig with the same context and memory objects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1379)]
    public static void DrawW_DivVertice__FP12Draw_SVertexN20(CpuContext c, IMemory m) {
        // Slot 1379 matches the HookSlot attribute above, so a hook registered for that attribute
        // value is the one this entry point finds.
        var slot = __HookSlots[1379];

        if (slot != null) {
            slot(c, m);
            return;
        }

        DrawW_DivVertice__FP12Draw_SVertexN20_Orig(c, m);
    }

}
