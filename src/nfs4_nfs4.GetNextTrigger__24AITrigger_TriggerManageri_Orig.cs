/*
 * Steps a per-index cursor forward or backward through a trigger manager's pointer list and
 * returns the trigger pointer at the new position, or 0. The manager address comes in A0: its
 * first word is the trigger count, the pointers start at offset 8, and the cursors are words at
 * offset 808 plus four times the index passed in A1. Each cursor wraps around the count and is
 * saved back to memory before the lookup. Every register operation is also reported to the PGXP
 * CPU tracker when tracking is on. The public wrappers run an installed hook from their slot in
 * place of the original body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Moves cursor A1 one step forward and returns in V0 the trigger pointer it then selects,
        /// or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNextTrigger__24AITrigger_TriggerManageri_Orig(CpuContext c, IMemory m) {
            unchecked {
            PSMemory mem = (PSMemory)m;
            // The count is the word at the manager base; an empty manager returns 0 with the
            // cursor left untouched.
            c.V0 = mem.ReadU32(c.A0);
            // Register numbers given to the tracker follow MIPS numbering: 2 is V0, 3 is V1, 4 is
            // A0 and 5 is A1.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint index;
            if (c.V0 != 0u) {
                index = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, index);
            } else {
                index = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, index);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            uint baseAddr = c.A0;
            uint offset = c.V0;
            // From here on A1 holds the address of the cursor entry for this index, not the index
            // itself.
            c.A1 = baseAddr + offset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 2, c.A1, baseAddr, offset);
            c.V0 = mem.ReadU32(c.A1 + 808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 808u, c.V0);
            uint current = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, current);
            mem.WriteU32(c.A1 + 808u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 808u, c.V0);
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            // The cursor wraps only when it lands exactly on the count. With count 3 and cursor 2,
            // the new value 3 is reset to 0 and the pointer at base+8 is returned. A cursor
            // already past the count keeps growing and yields 0.
            if (c.V0 == c.V1) {
                mem.WriteU32(c.A1 + 808u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 808u, 0u);
            }
            c.V1 = mem.ReadU32(c.A1 + 808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 808u, c.V1);
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint position = c.V1;
            uint total = c.V0;
            // The comparison is signed, and the cursor and count are read again from memory after
            // the write.
            c.V0 = (int)position < (int)total ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, position, total);
            if (c.V0 == 0u) {
                uint slot = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, slot);
            } else {
                uint slot = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, slot);
                uint triggerBase = c.A0;
                uint slotOffset = c.V0;
                c.V0 = triggerBase + slotOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, triggerBase, slotOffset);
                // Entry n of the trigger list sits at base + 8 + n*4.
                c.V0 = mem.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        /// <summary>
        /// Runs the hook in slot 421 when one is installed, and otherwise runs the original
        /// step-backward code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(421)]
        public static void GetPrevTrigger__24AITrigger_TriggerManageri(CpuContext c, IMemory m) {
            if (__HookSlots[421] is { } __hook) { __hook(c, m); return; }
            GetPrevTrigger__24AITrigger_TriggerManageri_Orig(c, m);
        }

        /// <summary>
        /// Mirror of the forward step: the cursor moves back by one and wraps to the last entry
        /// below zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetPrevTrigger__24AITrigger_TriggerManageri_Orig(CpuContext c, IMemory m) {
            unchecked {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint index;
            if (c.V0 != 0u) {
                index = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, index);
            } else {
                index = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, index);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            uint baseAddr = c.A0;
            uint offset = c.V0;
            c.A1 = baseAddr + offset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 2, c.A1, baseAddr, offset);
            c.V0 = mem.ReadU32(c.A1 + 808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 808u, c.V0);
            // The value 0xFFFFFFFF is the wrapped result of decrementing a zero cursor.
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint current = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, current);
            // In both branches the decremented value is stored first. On wrap it is then replaced
            // with count-1. With count 3 and cursor 0 the stored value becomes 2, so the pointer
            // at base+16 is returned.
            if (c.V0 != c.V1) {
                mem.WriteU32(c.A1 + 808u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 808u, c.V0);
            } else {
                mem.WriteU32(c.A1 + 808u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 808u, c.V0);
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                uint count = c.V0;
                uint minusOne = c.V1;
                // Adding V1, which still holds 0xFFFFFFFF, subtracts one from the count.
                c.V0 = count + minusOne;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, count, minusOne);
                mem.WriteU32(c.A1 + 808u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 808u, c.V0);
            }
            c.V1 = mem.ReadU32(c.A1 + 808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 808u, c.V1);
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint position = c.V1;
            uint total = c.V0;
            // A cursor that is not below the count yields 0 instead of a pointer.
            c.V0 = (int)position < (int)total ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, position, total);
            if (c.V0 == 0u) {
                uint slot = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, slot);
            } else {
                uint slot = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, slot);
                uint triggerBase = c.A0;
                uint slotOffset = c.V0;
                c.V0 = triggerBase + slotOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, triggerBase, slotOffset);
                c.V0 = mem.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        /// <summary>
        /// Runs the hook in slot 422 when one is installed, and otherwise runs the original body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(422)]
        public static void CheckForTriggerAtSlice__24AITrigger_TriggerManagerii(CpuContext c, IMemory m) {
            if (__HookSlots[422] is { } __hook) { __hook(c, m); return; }
            CheckForTriggerAtSlice__24AITrigger_TriggerManagerii_Orig(c, m);
        }
    }
}
