/*
 * Fills in a record whose address arrives in A0. It stores the register arguments A1 to A3, three
 * stack arguments and a word read from a fixed global address into fixed offsets, and resets
 * several other fields to constants. When the signed halfword count at offset 6 is positive, it
 * walks the array whose pointer sits at offset 0 in 48-byte steps and zeroes the first word of
 * each entry. Each public entry point checks its hook slot first, so a registered hook replaces
 * the original body. When CPU tracking is on, every register move, load and store is mirrored to
 * the PGXP tracker.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(589)]
    public static void Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(CpuContext c, IMemory m)
    {
        // A hook in slot 589 runs in place of the original, which is then skipped; with no hook
        // the call falls through to the _Orig body with the same context and memory.
        var __hook = __HookSlots[589];
        if (__hook is not null) { __hook.Invoke(c, m); return; }
        Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss_Orig(CpuContext c, IMemory m)
    {
        // The memory object must really be a PSMemory, or this cast throws InvalidCastException.
        PSMemory __memory = (PSMemory)m;
        // T0 holds the record address for the whole body, because A0 is reused later for a stack
        // argument and for the loop index.
        c.T0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
        // T1 is the entry index, starting at entry 0.
        c.T1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
        __memory.WriteU32((c.T0 + 0u), c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.T0, c.A1); }
        __memory.WriteU16((c.T0 + 4u), (ushort)c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.T0 + 4u, c.A3); }
        __memory.WriteU32((c.T0 + 8u), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.T0 + 8u, c.A2); }
        __memory.WriteU16((c.T0 + 26u), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.T0 + 26u, 0); }
        __memory.WriteU16((c.T0 + 24u), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.T0 + 24u, 0); }
        __memory.WriteU16((c.T0 + 20u), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.T0 + 20u, 0); }
        // Under the MIPS calling convention the fifth, sixth and seventh arguments sit at SP+16,
        // SP+20 and SP+24, past the 16 bytes reserved for the four register arguments.
        c.V1 = __memory.ReadU32((c.SP + 16u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16u, c.V1); }
        // Storing -1 as a halfword leaves 0xFFFF at offset 28.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        __memory.WriteU16((c.T0 + 28u), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 28u, c.V0); }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Only the low 16 bits of the fifth argument are kept, and offset 6 is then read back as
        // the entry count.
        __memory.WriteU16((c.T0 + 6u), (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T0 + 6u, c.V1); }
        c.A0 = __memory.ReadU32((c.SP + 20u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 20u, c.A0); }
        c.A2 = __memory.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 24u, c.A2); }
        // The word read from the fixed global address, the base in V0 minus 4212, ends up at
        // offset 16.
        c.V1 = __memory.ReadU32((c.V0 - 4212u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 4212u, c.V1); }
        // The count is read back sign-extended, so a stored halfword of 0x8000 or more counts as
        // negative and skips the clearing loop.
        c.A1 = (uint)(short)__memory.ReadU16((c.T0 + 6u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.T0 + 6u, c.A1); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        __memory.WriteU16((c.T0 + 30u), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 30u, c.V0); }
        __memory.WriteU16((c.T0 + 32u), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.T0 + 32u, 0); }
        __memory.WriteU16((c.T0 + 34u), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 34u, c.V0); }
        __memory.WriteU32((c.T0 + 40u), 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T0 + 40u, 0); }
        __memory.WriteU32((c.T0 + 12u), c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.T0 + 12u, c.A0); }
        __memory.WriteU32((c.T0 + 16u), c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0 + 16u, c.V1); }
        // With a count of zero or less, no entries are cleared and only offset 22 is written.
        if ((int)c.A1 <= 0)
        {
            __memory.WriteU16((c.T0 + 22u), (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.T0 + 22u, c.A2); }
        }
        else
        {
            __memory.WriteU16((c.T0 + 22u), (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.T0 + 22u, c.A2); }
            uint s1 = c.T1;
            c.V1 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 9, 16, c.V1, s1); }
            // Each pass computes index*2 + index = 3*index and then shifts it left by 4, giving
            // index*48. For a count of 3, the words at base+0, base+48 and base+96 are zeroed;
            // index 3 is then not less than 3, so the loop ends.
            while (true)
            {
                // Interrupts are polled on every pass, so they can still be serviced while a large
                // array is being cleared.
                Interrupts.Poll(c, m);
                c.A0 = c.T1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 9, 1, c.A0, c.T1); }
                c.T1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 4, c.T1); }
                uint s = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, s); }
                uint s5 = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, s5); }
                uint t7 = c.V0;
                uint t8 = c.V1;
                c.V0 = t7 + t8;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t7, t8); }
                uint t10 = c.V0;
                c.V0 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, t10); }
                // The array pointer at offset 0 is reloaded on every pass, and the count at offset
                // 6 is reloaded below, so each pass uses whatever memory holds at that moment.
                c.V1 = __memory.ReadU32((c.T0 + 0u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
                uint s3 = c.A0;
                c.A0 = (uint)(c.A0 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, s3); }
                uint t14 = c.V0;
                uint t15 = c.V1;
                c.V0 = t14 + t15;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t14, t15); }
                __memory.WriteU32((c.V0 + 0u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0); }
                c.V0 = (uint)(short)__memory.ReadU16((c.T0 + 6u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0 + 6u, c.V0); }
                uint s4 = c.A0;
                // The incremented index is cut to a signed 16-bit value before it is compared with
                // the count.
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, s4); }
                uint t17 = c.A0;
                uint t18 = c.V0;
                c.A0 = (int)t17 < (int)t18 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(4, 4, 2, c.A0, t17, t18); }
                if (c.A0 == 0u) { break; }
                uint s8 = c.T1;
                c.V1 = (uint)(c.T1 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 9, 16, c.V1, s8); }
            }
            uint s2 = c.T1;
            c.V1 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 9, 16, c.V1, s2); }
        }
        // Offset 52 is cleared on both paths, after any clearing of entries.
        __memory.WriteU32((c.T0 + 52u), 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T0 + 52u, 0); }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(590)]
    public static void UpdateImages__10tVideoWall(CpuContext c, IMemory m)
    {
        // Slot 590 follows the same pattern: a registered hook replaces
        // UpdateImages__10tVideoWall_Orig entirely.
        var __hook = __HookSlots[590];
        if (__hook is not null) { __hook.Invoke(c, m); return; }
        UpdateImages__10tVideoWall_Orig(c, m);
    }
}
