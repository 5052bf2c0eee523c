/*
 * Either returns early or links a block of words into a table of 32-bit entries, working from an
 * object pointed to by A0 and a descriptor pointed to by A1. The entry method runs the hook
 * registered in slot 1366 instead of the body when one is set, and otherwise runs the _Orig body.
 * The body tests a halfword at object+0x87C. It may then use a linked object at 0x878, whose
 * halfword counter must count down to zero before linking goes ahead. The slot index and word
 * count come from 0x864 and 0x870, while the descriptor gives the table base at offset 0 and the
 * block base at 0x38.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        [HookSlot(1366)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the body and receives the same context and memory.
            var hook = __HookSlots[1366];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache_Orig(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            // Sign-extended halfword at object+0x87C. Any nonzero value returns with only T1 set,
            // so nothing in memory is written.
            c.V0 = (uint)(short)pm.ReadU16(c.A0 + 0x87C);
            // Each tracking call mirrors the operation just before it for the given register
            // numbers (2 is V0, 5 is A1, 9 is T1), so it must follow that operation.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (c.A0 + 0x87C), c.V0);
            }
            if (c.V0 != 0)
            {
                c.T1 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(9, 5, c.T1);
                }
                return;
            }

            // T1 keeps the descriptor pointer because A1 is reused for the linked object and later
            // for the slot address.
            c.T1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(9, 5, c.T1);
            }
            // Pointer to a second object. Zero takes the else branch, which reads the index and
            // count from the first object.
            c.A1 = pm.ReadU32(c.A0 + 0x878);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, (c.A0 + 0x878), c.A1);
            }
            if (c.A1 != 0)
            {
                // The counter is read twice: sign-extended into V0 for the zero test, and
                // zero-extended into V1 for the decrement.
                c.V0 = (uint)(short)pm.ReadU16(c.A1 + 0x87C);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (c.A1 + 0x87C), c.V0);
                }
                c.V1 = pm.ReadU16(c.A1 + 0x87C);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, (c.A1 + 0x87C), c.V1);
                }
                // A counter already at zero skips the store and goes straight to linking, and the
                // next load overwrites V0.
                if (c.V0 == 0)
                {
                    c.V0 = unchecked(c.V1 - 0x1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, (-0x1), c.V0, c.V1);
                    }
                }
                else
                {
                    c.V0 = unchecked(c.V1 - 0x1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, (-0x1), c.V0, c.V1);
                    }
                    // Only the low 16 bits of the decremented count are stored. For example,
                    // counter 3 becomes 2 and the routine returns, while counter 1 becomes 0 and
                    // linking goes ahead.
                    pm.WriteU16((c.A1 + 0x87C), ((ushort)(c.V0 & 0xFFFF)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, (c.A1 + 0x87C), c.V0);
                    }
                    var unshifted = c.V0;
                    // Shifting left by 16 tests just the stored halfword, so any nonzero remaining
                    // count returns before linking.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, unshifted);
                    }
                    if (c.V0 != 0)
                    {
                        return;
                    }
                }
                // Uses the linked object's count and slot index. T0 = count - 1 indexes the
                // block's last word.
                c.V0 = pm.ReadU32(c.A1 + 0x870);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (c.A1 + 0x870), c.V0);
                }
                c.A0 = pm.ReadU32(c.A1 + 0x864);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, (c.A1 + 0x864), c.A0);
                }
                c.T0 = unchecked(c.V0 - 0x1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 2, (-0x1), c.T0, c.V0);
                }
            }
            else
            {
                // With no linked object, the count and slot index come from the first object at
                // the same offsets.
                c.V0 = pm.ReadU32(c.A0 + 0x870);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (c.A0 + 0x870), c.V0);
                }
                c.A0 = pm.ReadU32(c.A0 + 0x864);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, (c.A0 + 0x864), c.A0);
                }
                c.T0 = unchecked(c.V0 - 0x1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 2, (-0x1), c.T0, c.V0);
                }
            }

            // A2 becomes 0x00FFFFFF, the low 24 bits that get replaced, and A3 becomes 0xFF000000,
            // the top byte that each rewritten word keeps.
            c.A2 = 0xFF0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, 0xFF0000);
            }
            var upperMask = c.A2;
            c.A2 = c.A2 | 65535;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(6, 6, 65535, c.A2, upperMask);
            }
            // Byte offset of the slot within the table; for example, index 5 gives 0x14.
            c.A1 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 4, 2, c.A1, c.A0);
            }
            c.A3 = 0xFF000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, 0xFF000000);
            }
            // Table base from descriptor word 0 and block base from descriptor+0x38. Both are read
            // again later through T1.
            c.V0 = pm.ReadU32(c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.T1), c.V0);
            }
            c.A0 = pm.ReadU32(c.T1 + 0x38);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (c.T1 + 0x38), c.A0);
            }
            var tableBase = c.V0;
            c.V0 = unchecked(c.A1 + c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 5, 2, c.V0, c.A1, tableBase);
            }
            c.V1 = pm.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, (c.A0), c.V1);
            }
            c.V0 = pm.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.V0), c.V0);
            }
            var primWord = c.V1;
            // The block's first word keeps its own top byte and takes the low 24 bits of the
            // slot's current entry.
            c.V1 = c.V1 & c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 7, c.V1, primWord, c.A3);
            }
            var tableEntry = c.V0;
            c.V0 = c.V0 & c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 6, c.V0, tableEntry, c.A2);
            }
            var primTag = c.V1;
            c.V1 = c.V1 | c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 2, c.V1, primTag, c.V0);
            }
            // This store must come before the slot is rewritten, or the slot's old low 24 bits
            // would be lost.
            pm.WriteU32((c.A0), ((uint)(c.V1)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, (c.A0), c.V1);
            }
            c.V0 = pm.ReadU32(c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.T1), c.V0);
            }
            // Byte offset of the block's last word: a count of 3 gives T0 = 2 and 8 bytes. A count
            // of 0 wraps to 0xFFFFFFFC, which is 4 bytes before the block.
            c.V1 = c.T0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 8, 2, c.V1, c.T0);
            }
            var entryOffset = c.A1;
            c.A1 = unchecked(c.A1 + c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 5, 2, c.A1, entryOffset, c.V0);
            }
            c.A0 = pm.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (c.A1), c.A0);
            }
            c.V0 = pm.ReadU32(c.T1 + 0x38);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.T1 + 0x38), c.V0);
            }
            var linkWord = c.A0;
            // The slot keeps its top byte and takes the low 24 bits of block base + (count-1)*4.
            // For example, a block at 0x80100000 with count 3 gives 0x100008.
            c.A0 = c.A0 & c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(4, 4, 7, c.A0, linkWord, c.A3);
            }
            var primBase = c.V0;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, primBase, c.V1);
            }
            var lastPrim = c.V0;
            c.V0 = c.V0 & c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 6, c.V0, lastPrim, c.A2);
            }
            var linkTag = c.A0;
            c.A0 = c.A0 | c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(4, 4, 2, c.A0, linkTag, c.V0);
            }
            // After this store, the slot's low 24 bits address the block's last word, and the
            // block's first word carries the slot's former low 24 bits.
            pm.WriteU32((c.A1), ((uint)(c.A0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, (c.A1), c.A0);
            }
        }

        [HookSlot(1367)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache(CpuContext c, IMemory m)
        {
            // Slot 1367 works the same way: a non-null hook replaces the _Orig call.
            var hook = __HookSlots[1367];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig(c, m);
        }
    }
}
