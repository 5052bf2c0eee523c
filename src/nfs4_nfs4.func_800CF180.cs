/*
 * Appends one 24-byte record to the list whose slot index arrives in A2. It uses the same pair of
 * words as the slot table base (0x1F800000) and the next free record (0x1F800004). func_800CF180
 * dispatches to a hook in slot 1451, or else to _Orig. _Orig splices the record at the list head
 * and advances the free pointer by 0x18. It then fills the record with tag byte 5, the word at A1
 * topped with 0x2A, and four words copied from A0. func_800CF224 dispatches through slot 1452 the
 * same way.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1451)]  // 800CF180
    public static void func_800CF180(CpuContext c, IMemory m)
    {
        // Try hooks first (injected patches), then fall back to the
        // original body.
        var h = __HookSlots[1451];
        // A non-null hook replaces the original body; to keep the original effect, the hook has to
        // call func_800CF180_Orig itself.
        if (h != null) { h(c, m); return; }
        func_800CF180_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800CF180_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T2 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        uint return_value = c.T2;
        c.T2 = c.T2 | 0x4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, 0x4, c.T2, return_value); }
        c.T0 = 0xFF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        uint return_value_1 = c.T0;
        c.T0 = c.T0 | 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, 0xffff, c.T0, return_value_1); }
        uint return_value_2 = c.A2;
        // Turns the slot index into a byte offset, which is added to the table base below; for
        // example, A2 = 5 gives 20.
        c.A2 = c.A2 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, return_value_2); }
        c.T1 = 0xFF000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        c.V0 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        // A3 is the record to fill, taken from the free pointer at 0x1F800004.
        c.A3 = mem.ReadU32(c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T2, c.A3); }
        uint return_value_3 = c.A2;
        uint return_value_4 = c.V0;
        c.A2 = return_value_3 + return_value_4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, return_value_3, return_value_4); }
        c.V1 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
        uint return_value_5 = c.V1;
        uint return_value_6 = c.T1;
        // Record word 0 keeps its top byte and takes the slot's current 24-bit link, so the record
        // points to the old head.
        c.V1 = return_value_5 & return_value_6;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 9, c.V1, return_value_5, return_value_6); }
        uint return_value_7 = c.V0;
        uint return_value_8 = c.T0;
        c.V0 = return_value_7 & return_value_8;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, return_value_7, return_value_8); }
        uint return_value_9 = c.V1;
        uint return_value_10 = c.V0;
        c.V1 = return_value_9 | return_value_10;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, return_value_9, return_value_10); }
        mem.WriteU32(c.A3, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3, c.V1); }
        uint return_value_11 = c.A3;
        // V1 is the next free record, 0x18 bytes further on. It is stored back before the slot
        // update, and nothing here reads the pointer in between.
        c.V1 = c.A3 + 0x18u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 7, 0x18, c.V1, return_value_11); }
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
        uint return_value_12 = c.A3;
        uint return_value_13 = c.T0;
        // T0 is reused because the 0x00FFFFFF mask is not needed after this. It now holds the
        // record's 24-bit address for the slot link.
        c.T0 = return_value_12 & return_value_13;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 7, 8, c.T0, return_value_12, return_value_13); }
        mem.WriteU32(c.T2, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T2, c.V1); }
        uint return_value_14 = c.V0;
        uint return_value_15 = c.T1;
        // The slot keeps its top byte and now points to the new record.
        c.V0 = return_value_14 & return_value_15;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, return_value_14, return_value_15); }
        uint return_value_16 = c.V0;
        uint return_value_17 = c.T0;
        c.V0 = return_value_16 | return_value_17;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, return_value_16, return_value_17); }
        mem.WriteU32(c.A2, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
        c.V1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
        c.V0 = 0x5u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Written after word 0, so byte 3 becomes 5, the number of words after the first in this
        // 6-word record.
        mem.WriteU8(c.A3 + 0x3u, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 0x3u, c.V0); }
        c.V0 = 0x2Au;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.A3 + 0x4u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3 + 0x4u, c.V1); }
        // Overrides the top byte of the word copied from A1 with 0x2A.
        mem.WriteU8(c.A3 + 0x7u, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 0x7u, c.V0); }
        // Copies four consecutive words from A0 into record offsets 8 through 0x14.
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
        mem.WriteU32(c.A3 + 0x8u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0x8u, c.V0); }
        c.V0 = mem.ReadU32(c.A0 + 0x4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x4u, c.V0); }
        mem.WriteU32(c.A3 + 0xCu, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0xCu, c.V0); }
        c.V0 = mem.ReadU32(c.A0 + 0x8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x8u, c.V0); }
        mem.WriteU32(c.A3 + 0x10u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0x10u, c.V0); }
        c.V0 = mem.ReadU32(c.A0 + 0xCu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0xCu, c.V0); }
        mem.WriteU32(c.A3 + 0x14u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0x14u, c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1452)]  // 800CF224
    public static void func_800CF224(CpuContext c, IMemory m)
    {
        // Try hooks first (injected patches), then fall back to the
        // original body.
        var h = __HookSlots[1452];
        // Same dispatch as above for slot 1452: when a hook is set, it runs instead of
        // func_800CF224_Orig.
        if (h != null) { h(c, m); return; }
        func_800CF224_Orig(c, m);
    }
}
