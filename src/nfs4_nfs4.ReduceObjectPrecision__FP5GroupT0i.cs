/*
 * Two routines walk a list of variable-size entries whose address is in A0. The list starts with a
 * 32-bit count, and each entry starts with its own byte size as a signed halfword. Each entry's
 * halfword at offset 6 indexes a pointer table whose address is stored at GP+3968.
 * ReduceObjectPrecision follows that pointer to a block of 8-byte records and arithmetic-shifts
 * three halfwords in each. InvalidatePersistentCollideBoomObjects clears the entry's byte at
 * offset 2 unless the indexed object's first halfword is -1. Each public entry point runs the
 * delegate in its hook slot when one is registered, otherwise the _Orig body.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook wrapper: a non-null delegate in slot 1274 fully replaces the default body, which
        /// then does not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1274)] public static void ReduceObjectPrecision__FP5GroupT0i(CpuContext c, IMemory m) { var __hook = __HookSlots[1274]; if (__hook != null) { __hook(c, m); return; } ReduceObjectPrecision__FP5GroupT0i_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReduceObjectPrecision__FP5GroupT0i_Orig(CpuContext c, IMemory m)
        {
            // Both methods read and write guest memory through PSMemory, so the IMemory passed in
            // must be that type or the cast throws.
            var ps1 = (PSMemory)m;
            // With a null list only T2 is set, to 4, and nothing is read or written.
            if (c.A0 == 0)
            {
                var old__t2 = c.A0;
                c.T2 = (uint)((int)(c.A0) + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 4, 4, c.T2, old__t2);
            }
            else
            {
                var old__t2 = c.A0;
                c.T2 = (uint)((int)(c.A0) + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 4, 4, c.T2, old__t2);
                // T4 holds -1 (0xFFFFFFFF) as the stop value for both countdowns, so a count of N
                // gives exactly N passes and a count of 0 gives none.
                c.T4 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                c.T3 = ps1.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0, c.T3);
                // The pointer table is read once here and reused for every entry, unlike in
                // InvalidatePersistentCollideBoomObjects, which rereads it on each pass.
                c.T5 = ps1.ReadU32((uint)((int)(c.GP) + 3968));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((int)(c.GP) + 3968), c.T5);
                while (true)
                {
                    // Interrupts are polled once per outer pass and once per record in the inner
                    // loop.
                    Interrupts.Poll(c, m);
                    var old__t0 = c.T3;
                    c.T3 = (uint)((int)(c.T3) - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, -1, c.T3, old__t0);
                    if (c.T3 == c.T4)
                    {
                        break;
                    }
                    // A1 is only tested here and never changed by the loop, so a zero A1 still
                    // walks every entry but shifts nothing.
                    if (c.A1 != 0)
                    {
                        // The entry's signed halfword at offset 6 is scaled by 4 to index the
                        // table of 32-bit pointers; for example index 3 reads the word at
                        // table+12.
                        c.V0 = (uint)(short)(ps1.ReadU16((uint)((int)(c.T2) + 6)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.T2) + 6), c.V0);
                        var old__v0 = c.V0;
                        c.V0 = (uint)((int)(c.V0) << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old__v0);
                        var old__v0_1 = c.V0;
                        var old__lw_base = c.T5;
                        c.V0 = (uint)((int)(old__v0_1) + (int)(old__lw_base));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 13, c.V0, old__v0_1, old__lw_base);
                        c.V0 = ps1.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        // In the pointed-to block, the byte at offset 2 is the record count and
                        // the records start at offset 4, each 8 bytes long. T0 points at a
                        // record's first halfword, and A3 points at its third, with the second at
                        // A3-2.
                        c.T0 = (uint)((int)(c.V0) + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 4, c.T0, c.V0);
                        c.A3 = (uint)((int)(c.V0) + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 8, c.A3, c.V0);
                        c.T1 = ps1.ReadU8(c.V0 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            var old__t1 = c.T1;
                            c.T1 = (uint)((int)(c.T1) - 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -1, c.T1, old__t1);
                            if (c.T1 == c.T4)
                            {
                                break;
                            }
                            c.V0 = (uint)(short)(ps1.ReadU16(c.T0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
                            c.V1 = (uint)(short)(ps1.ReadU16((uint)((int)(c.A3) - 2)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)(c.A3) - 2), c.V1);
                            // A0 is overwritten here, so after the call it no longer holds the
                            // list address.
                            c.A0 = (uint)(short)(ps1.ReadU16(c.A3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A3, c.A0);
                            var old__sra_value = c.A2;
                            var old__v0_2 = c.V0;
                            // The shift uses only the low 5 bits of A2 and keeps the sign, so
                            // results round toward negative infinity. For example, with A2=1 the
                            // values -7 and 7 become -4 and 3.
                            c.V0 = (uint)((int)(old__v0_2) >> ((int)(old__sra_value) & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)(old__sra_value) & 31, c.V0, old__v0_2);
                            var old__sra_value_1 = c.A2;
                            var old__v1 = c.V1;
                            c.V1 = (uint)((int)(old__v1) >> ((int)(old__sra_value_1) & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)(old__sra_value_1) & 31, c.V1, old__v1);
                            var old__sra_value_2 = c.A2;
                            var old__a0 = c.A0;
                            c.A0 = (uint)((int)(old__a0) >> ((int)(old__sra_value_2) & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)(old__sra_value_2) & 31, c.A0, old__a0);
                            // The values are written back in place as 16-bit halfwords, so the
                            // block holds the reduced values after the call.
                            ps1.WriteU16(c.T0, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0, c.V0);
                            ps1.WriteU16((uint)((int)(c.A3) - 2), (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)((int)(c.A3) - 2), c.V1);
                            ps1.WriteU16(c.A3, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A3, c.A0);
                            var old__a3 = c.A3;
                            c.A3 = (uint)((int)(c.A3) + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 8, c.A3, old__a3);
                            var old__t0_1 = c.T0;
                            c.T0 = (uint)((int)(c.T0) + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 8, c.T0, old__t0_1);
                        }
                    }
                    // The entry's leading halfword is its byte size and is added to T2 to reach
                    // the next entry. Because it is read as signed, a size of 0 would stall on the
                    // same entry.
                    c.V0 = (uint)(short)(ps1.ReadU16(c.T2));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2, c.V0);
                    var old__lh_value = c.T2;
                    var old__lh_value_1 = c.V0;
                    c.T2 = (uint)((int)(old__lh_value) + (int)(old__lh_value_1));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 2, c.T2, old__lh_value, old__lh_value_1);
                }
            }
        }

        /// <summary>
        /// Hook wrapper for slot 1275, same dispatch rule as above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1275)] public static void InvalidatePersistentCollideBoomObjects__FP5GroupT0(CpuContext c, IMemory m) { var __hook = __HookSlots[1275]; if (__hook != null) { __hook(c, m); return; } InvalidatePersistentCollideBoomObjects__FP5GroupT0_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InvalidatePersistentCollideBoomObjects__FP5GroupT0_Orig(CpuContext c, IMemory m)
        {
            var ps1 = (PSMemory)m;
            // A null list or a zero A1 leaves memory untouched. A zero A1 with a non-null list
            // returns with V0 set to -1.
            if (c.A0 != 0)
            {
                if (c.A1 == 0)
                {
                    c.V0 = 4294967295;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4294967295;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A1 now becomes the remaining-count register, so the count word minus one is
                    // compared against -1. A count of 0 only advances A0 past the count word.
                    c.A1 = ps1.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
                    var old__a1 = c.A1;
                    c.A1 = (uint)((int)(c.A1) - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, old__a1);
                    if (c.A1 == c.V0)
                    {
                        var old__a0 = c.A0;
                        c.A0 = (uint)((int)(c.A0) + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, old__a0);
                    }
                    else
                    {
                        var old__a0 = c.A0;
                        c.A0 = (uint)((int)(c.A0) + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, old__a0);
                        // A2 holds -1, used both as the marker value for the object check and as
                        // the loop's stop value.
                        c.A2 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)(ps1.ReadU16((uint)((int)(c.A0) + 6)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)((int)(c.A0) + 6), c.V0);
                            // The table address is reloaded from GP+3968 on every pass.
                            c.V1 = ps1.ReadU32((uint)((int)(c.GP) + 3968));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.GP) + 3968), c.V1);
                            var old__v0 = c.V0;
                            c.V0 = (uint)((int)(c.V0) << 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old__v0);
                            var old__v0_1 = c.V0;
                            var old__lw_base = c.V1;
                            c.V0 = (uint)((int)(old__v0_1) + (int)(old__lw_base));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old__v0_1, old__lw_base);
                            c.V0 = ps1.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            // The object's first halfword is compared with -1. Any other value
                            // clears the entry's byte at offset 2, and -1 leaves it unchanged.
                            c.V0 = (uint)(short)(ps1.ReadU16(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                            if (c.V0 != c.A2)
                            {
                                ps1.WriteU8((uint)((int)(c.A0) + 2), (byte)(0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A0) + 2), 0);
                            }
                            // The entry's size is read before the counter check, so that V0 is
                            // still valid after the loop exits.
                            c.V0 = (uint)(short)(ps1.ReadU16(c.A0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                            var old__a1_1 = c.A1;
                            c.A1 = (uint)((int)(c.A1) - 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, old__a1_1);
                            // Counting from count-1 down to -1 gives one pass per entry. For
                            // example, a count of 3 runs with A1 = 2, 1 and 0 and then stops.
                            if (c.A1 == c.A2)
                            {
                                break;
                            }
                            var old__addu_rs = c.A0;
                            var old__v0_2 = c.V0;
                            c.A0 = (uint)((int)(old__addu_rs) + (int)(old__v0_2));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, old__addu_rs, old__v0_2);
                        }
                        // One more size step after the loop leaves A0 just past the last entry.
                        var old__addu_rs_1 = c.A0;
                        var old__v0_3 = c.V0;
                        c.A0 = (uint)((int)(old__addu_rs_1) + (int)(old__v0_3));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, old__addu_rs_1, old__v0_3);
                    }
                }
            }
        }

        /// <summary>
        /// Hook wrapper for slot 1276. It runs the registered delegate, if any, and otherwise
        /// CalcObjectBoundingSphere__FP5GroupT0_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1276)] public static void CalcObjectBoundingSphere__FP5GroupT0(CpuContext c, IMemory m) { var __hook = __HookSlots[1276]; if (__hook != null) { __hook(c, m); return; } CalcObjectBoundingSphere__FP5GroupT0_Orig(c, m); }
    }
}
