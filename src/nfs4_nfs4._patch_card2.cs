/*
 * Implements recompiled routines for a program on an emulated MIPS CPU. Most routines come as a
 * pair: a public entry that runs the hook stored in __HookSlots for its slot in place of the body
 * when one is set, and an _Orig method holding the translated code. The bodies work on CpuContext
 * registers and PSMemory, load RA with a return address before nested calls, and route calls they
 * cannot resolve through Dispatcher.Call. When Pgxp.CpuTracking is on, register operations are
 * echoed to PgxpCpu by MIPS register number (1 At, 2 V0, 3 V1, 4 A0, 9 T1, 10 T2, 31 RA). Two
 * routines copy blocks of words in memory, and one reads a 16-bit table with quarter-range
 * mirroring.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context; 
using RecompOne.Runtime.Memory; 
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Entry for hook slot 2608. A non-null delegate in __HookSlots[2608] replaces the body
    /// entirely and receives the same context and memory. Otherwise control falls to
    /// _patch_card2_Orig. NoInlining keeps every entry and body a separate call target for the JIT.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2608)]
    public static void _patch_card2(CpuContext c, IMemory m) { var __h = __HookSlots[2608]; if (__h != null) { __h(c, m); return; } _patch_card2_Orig(c, m); }

    /// <summary>
    /// The body is a direct call into LibApi.PatchCard2, with the same register state and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_card2_Orig(CpuContext c, IMemory m) { LibApi.PatchCard2(c, m); }

    /// <summary>
    /// Same hook-or-body pattern as above, using slot 2609.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2609)]
    public static void _copy_memcard_patch(CpuContext c, IMemory m) { var __h = __HookSlots[2609]; if (__h != null) { __h(c, m); return; } _copy_memcard_patch_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _copy_memcard_patch_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint r = 0;
        // Copies 28 words (112 bytes) from the block ending where T1 points to the address
        // starting at 0xdf80. T2 starts 112 bytes below T1, because the two constants differ by
        // 10708 - 10596 = 112.
        c.V0 = 0xdf80u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xdf80, c.V0, r);
        c.T2 = 0x8011u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        uint baseT2 = c.T2;
        c.T2 = c.T2 - 10708;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)(-10708), c.T2, baseT2);
        c.T1 = 0x8011u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint baseT1 = c.T1;
        c.T1 = c.T1 - 10596;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)(-10596), c.T1, baseT1);
        // Each pass copies one word, then advances the source. The loop stops as soon as the
        // source reaches T1, so the word at T1 itself is never copied. The destination advance
        // sits after the exit check, so the loop exits one step behind.
        do {
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.T2 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
            mem.WriteU32(c.V0 + 0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            uint prevT2 = c.T2;
            c.T2 = c.T2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)4, c.T2, prevT2);
            if (c.T2 == c.T1) break;
            uint prevV0 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prevV0);
        } while (true);
        // The trailing increment completes the last destination step. After 28 words, V0 ends at
        // 0xdf80 + 112 = 0xdff0, which the caller sees in V0.
        uint lastV0 = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, lastV0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2610)]
    public static void func_8010D7FC(CpuContext c, IMemory m) { var __h = __HookSlots[2610]; if (__h != null) { __h(c, m); return; } func_8010D7FC_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D7FC_Orig(CpuContext c, IMemory m) {
        // Hands control to the dispatcher with target 0xb0, taken from T2. T1 is set to 0x4b
        // beforehand, so the callee can read it from the shared context.
        c.T2 = 0xb0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x4bu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2611)]
    public static void func_8010D80C(CpuContext c, IMemory m) { var __h = __HookSlots[2611]; if (__h != null) { __h(c, m); return; } func_8010D80C_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D80C_Orig(CpuContext c, IMemory m) {
        // Same as func_8010D7FC_Orig, but T1 is 0x4c.
        c.T2 = 0xb0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x4cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2612)]
    public static void _ExitCard(CpuContext c, IMemory m) { var __h = __HookSlots[2612]; if (__h != null) { __h(c, m); return; } _ExitCard_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _ExitCard_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.At = 0x8015u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The nested calls below overwrite RA. The caller's RA is therefore saved to a fixed
        // memory word and reloaded at the end, so the value in RA is the same on return as on
        // entry.
        mem.WriteU32(c.At - 25072 + 0, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At - 25072, c.RA);
        c.RA = 0x8010D82Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The critical section opens before the dispatched call and stays open through the copy
        // and the cache flush. It is closed only after FlushCache.
        EnterCriticalSection_nfs4(c, m);
        c.T1 = 0x56u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.T2 = 0xb0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.RA = 0x8010D83Cu;
        // Dispatches to 0xb0 with T1 = 0x56. The word read next uses V0 as left by this call as a
        // base pointer, and the address it loads becomes the destination base.
        Dispatcher.Call(c, m, c.T2);
        c.V0 = mem.ReadU32(c.V0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24, c.V0);
        c.T2 = 0x8011u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        uint baseT2 = c.T2;
        c.T2 = c.T2 - 10100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)(-10100), c.T2, baseT2);
        c.T1 = 0x8011u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint baseT1 = c.T1;
        c.T1 = c.T1 - 10088;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)(-10088), c.T1, baseT1);
        // Copies three words: the source constants differ by 10100 - 10088 = 12 bytes. They are
        // written starting 112 bytes past the loaded pointer. The exit test and the trailing V0
        // step work as in _copy_memcard_patch_Orig.
        do {
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.T2 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
            mem.WriteU32(c.V0 + 112, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 112, c.V1);
            uint prevT2 = c.T2;
            c.T2 = c.T2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)4, c.T2, prevT2);
            if (c.T2 == c.T1) break;
            uint prevV0 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prevV0);
        } while (true);
        uint lastV0 = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, lastV0);
        c.RA = 0x8010D870u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Flushes the cache after the copy and before leaving the critical section. This order
        // means the copied words are in place before the cache is flushed.
        FlushCache(c, m);
        c.RA = 0x8010D878u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ExitCriticalSection_nfs4(c, m);
        // Reloads the RA saved on entry from the same fixed word, rebuilt from the 0x8015 high
        // half and the -25072 offset.
        c.RA = 0x8015u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        c.RA = mem.ReadU32(c.RA - 25072 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.RA - 25072, c.RA);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2613)]
    public static void iSNDsin(CpuContext c, IMemory m) { var __h = __HookSlots[2613]; if (__h != null) { __h(c, m); return; } iSNDsin_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDsin_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        // Adds the byte offset in V0 to the table base in V1 and loads the 16-bit entry there into
        // V0. It polls interrupts first. Both non-negated branches end through this helper.
        void ReadTableEntry() {
            Interrupts.Poll(c, m);
            uint offset = c.V0;
            uint table = c.V1;
            c.V0 = offset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, offset, table);
            c.V0 = mem.ReadU16(c.V0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
        }

        // Splits A0 into a quadrant and an index. The quadrant is (A0 >> 8) & 3, using an
        // arithmetic shift. The index is the low 8 bits. Example: A0 = 0x1F0 gives quadrant 1 and
        // index 0xF0. A0 = -1 gives quadrant 3 and index 0xFF, because the sign bits masked to 2
        // bits are 3.
        uint angle = c.A0;
        c.V0 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, angle);
        uint shifted = c.V0;
        c.V1 = c.V0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)3, c.V1, shifted);
        uint fullAngle = c.A0;
        c.A0 = c.A0 & 0xff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0xff, c.A0, fullAngle);

        // Quadrant 0 reads entry[index] directly. Entries are 2 bytes wide, so the index is
        // doubled into a byte offset.
        if (c.V1 == 0) {
            c.V1 = 0x8014u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tableHigh = c.V1;
            c.V1 = c.V1 - 10696;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-10696), c.V1, tableHigh);
            uint index = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, index);
            ReadTableEntry();
            return;
        }

        c.V0 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Quadrant 1 reads the table backwards, as entry[256 - index]. Example: index 0xF0 (240)
        // reads entry[16]. Index 0 reads entry[256], so the table is indexed up to 256, one past
        // the 8-bit range.
        if (c.V1 == c.V0) {
            c.V0 = 0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x8014u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tableHigh = c.V1;
            c.V1 = c.V1 - 10696;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-10696), c.V1, tableHigh);
            uint quarter = c.V0;
            uint index = c.A0;
            c.V0 = quarter - index;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, quarter, index);
            uint mirrored = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, mirrored);
            ReadTableEntry();
            return;
        }

        c.V0 = 0x100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 0x2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V1 now holds the doubled index (the byte offset for entry[index]). Only the quadrant-2
        // path uses it. V0 holds 2 for the comparison.
        uint quadrant = c.V1;
        uint scaled = c.A0;
        c.V1 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, scaled);

        // Quadrant 3 mirrors like quadrant 1 and negates the result, giving 0 - entry[256 -
        // index]. Example: A0 = 0x300 gives index 0 and returns 0 - entry[256].
        if (quadrant != c.V0) {
            c.V0 = 0x8014u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHigh = c.V0;
            c.V0 = c.V0 - 10696;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-10696), c.V0, tableHigh);
            c.V1 = 0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint quarter = c.V1;
            uint index = c.A0;
            c.V1 = quarter - index;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, quarter, index);
            uint mirrored = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, mirrored);
            uint offset = c.V1;
            uint table = c.V0;
            c.V1 = offset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, offset, table);
            c.V0 = mem.ReadU16(c.V1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
            uint zero = 0x0u;
            uint value = c.V0;
            c.V0 = zero - value;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero, value);
            return;
        }

        // Quadrant 2 returns 0 - entry[index], using the byte offset computed before the branch.
        // Example: A0 = 0x240 gives index 64 and returns 0 - entry[64].
        c.V0 = 0x8014u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint tableBase = c.V0;
        c.V0 = c.V0 - 10696;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-10696), c.V0, tableBase);
        uint entryOffset = c.V1;
        uint tableStart = c.V0;
        c.V1 = entryOffset + tableStart;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, tableStart);
        c.V0 = mem.ReadU16(c.V1 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
        uint zeroValue = 0x0u;
        uint entry = c.V0;
        c.V0 = zeroValue - entry;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zeroValue, entry);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2614)]
    public static void func_8010DB04(CpuContext c, IMemory m) { var __h = __HookSlots[2614]; if (__h != null) { __h(c, m); return; } func_8010DB04_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DB04_Orig(CpuContext c, IMemory m) {
        // Passes control to the dispatcher with target 0. All registers are left as the caller set
        // them.
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2615)]
    public static void func_80110C48(CpuContext c, IMemory m) { var __h = __HookSlots[2615]; if (__h != null) { __h(c, m); return; } func_80110C48_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80110C48_Orig(CpuContext c, IMemory m) {
        // Same dispatch to target 0, with the registers unchanged.
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2616)]
    public static void func_80113A74(CpuContext c, IMemory m) { var __h = __HookSlots[2616]; if (__h != null) { __h(c, m); return; } func_80113A74_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80113A74_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Loads three signed bytes from fixed addresses and sign-extends each one. Byte loads are
        // not mirrored by a PGXP op, so the tracked value of each destination register is
        // invalidated. S1 ends with the byte at 17576, replacing the one read from 17572.
        c.S3 = (uint)(sbyte)mem.ReadU8(0xFFFFE54Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
        c.S1 = (uint)(sbyte)mem.ReadU8(17572 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
        c.S1 = (uint)(sbyte)mem.ReadU8(17576 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
        // After the loads, dispatches to target 0.
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2617)]
    public static void func_80116FE0(CpuContext c, IMemory m) { var __h = __HookSlots[2617]; if (__h != null) { __h(c, m); return; } func_80116FE0_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80116FE0_Orig(CpuContext c, IMemory m) {
        // Dispatch to target 0, with the registers unchanged.
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2618)]
    public static void func_80117874(CpuContext c, IMemory m) { var __h = __HookSlots[2618]; if (__h != null) { __h(c, m); return; } func_80117874_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80117874_Orig(CpuContext c, IMemory m) {
        // Dispatch to target 0, with the registers unchanged.
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2619)]
    public static void func_801182CC(CpuContext c, IMemory m) { var __h = __HookSlots[2619]; if (__h != null) { __h(c, m); return; } func_801182CC_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801182CC_Orig(CpuContext c, IMemory m) {
        // Dispatch to target 0, with the registers unchanged.
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2620)]
    public static void func_8011F29C(CpuContext c, IMemory m) { var __h = __HookSlots[2620]; if (__h != null) { __h(c, m); return; } func_8011F29C_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8011F29C_Orig(CpuContext c, IMemory m) {
        // Dispatch to target 0, with the registers unchanged.
        Dispatcher.Call(c, m, 0u);
    }

    /// <summary>
    /// Entry for hook slot 2621. A set hook replaces the call to func_8011F2AC_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2621)]
    public static void func_8011F2AC(CpuContext c, IMemory m) { var __h = __HookSlots[2621]; if (__h != null) { __h(c, m); return; } func_8011F2AC_Orig(c, m); }
}
}
