/*
 * Menu routines run on a guest CPU context: each method reads and writes guest registers in
 * CpuContext and guest RAM through PSMemory, moving SP to build its own stack frame. When
 * Pgxp.CpuTracking is on, each step is also sent to PgxpCpu using MIPS register numbers. A menu
 * object keeps a current index at word 0, a word at +4, a null-terminated array of item pointers
 * from +8, and a constant address at +0x50. Items are called through a table reached from item+8
 * and dispatched by address. Public methods with HookSlot attributes first check __HookSlots, and
 * a registered hook fully replaces the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Builds a menu object whose address is in A0. It saves the arguments, sets word 0 and
        /// +0x50, then hands the rest to tPMenuConstructor__6tPMenuP10tPMenuItemPv and returns the
        /// object address in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __6tPMenuP10tPMenuIteme_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // A1 to A3 go into the caller's argument slots at SP+4..SP+0xC before SP moves, so
            // they lie next to any stack-passed arguments as one contiguous list.
            mem.WriteU32(c.SP + 0x0004u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x0004u, c.A1);
            mem.WriteU32(c.SP + 0x0008u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x0008u, c.A2);
            mem.WriteU32(c.SP + 0x000Cu, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x000Cu, c.A3);
            { uint addTmp = c.SP; c.SP = c.SP + 0xFFFFFFE8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addTmp); }
            mem.WriteU32(c.SP + 0x0010u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x0010u, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Together with the next line this gives V0 = 0x80050000 + 0x68D0 = 0x800568D0, the
            // same constant ___6tPMenu_Orig stores at +0x50.
            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint addTmp = c.V0; c.V0 = c.V0 + 0x68D0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 26832, c.V0, addTmp); }
            { uint addTmp = c.SP; c.A2 = c.SP + 0x0020u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, addTmp); }
            mem.WriteU32(c.SP + 0x0014u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0014u, c.RA);
            // SP+0x1C equals the old SP+4, so this rewrites the slot already filled with A1 above.
            mem.WriteU32(c.SP + 0x001Cu, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x001Cu, c.A1);
            mem.WriteU32(c.S0 + 0x0050u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x0050u, c.V0);
            // The current index starts at zero before the constructor runs.
            mem.WriteU32(c.S0 + 0x0000u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
            // RA holds the guest return address, which the callee saves and restores in its own
            // frame.
            c.RA = 0x800A8C94u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            tPMenuConstructor__6tPMenuP10tPMenuItemPv(c, m);
            // S0 held the object address across the call because the callee is free to change A0.
            c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x0014u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0014u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 0x0010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010u, c.S0);
            { uint addTmp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addTmp); }
        }
        /// <summary>
        /// If slot 1096 holds a delegate, only that delegate runs and ___6tPMenu_Orig is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1096)]
        public static void ___6tPMenu(CpuContext c, IMemory m) {
            var hook = __HookSlots[1096];
            if (hook != null) { hook(c, m); return; }
            ___6tPMenu_Orig(c, m);
        }

        /// <summary>
        /// Stores 0x800568D0 at A0+0x50. If bit 0 of A1 is set, it then calls func_800A4910 with A0
        /// still the object and A1 equal to 1. Higher bits of A1 are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___6tPMenu_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { uint addTmp = c.SP; c.SP = c.SP + 0xFFFFFFE8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addTmp); }
            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint addTmp = c.V0; c.V0 = c.V0 + 0x68D0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 26832, c.V0, addTmp); }
            { uint andTmp = c.A1; c.A1 = c.A1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 1, c.A1, andTmp); }
            mem.WriteU32(c.SP + 0x0010u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0010u, c.RA);
            // Both branches do the store, so +0x50 is written whatever the flag is.
            if (c.A1 == 0u) { unchecked {
            { mem.WriteU32(c.A0 + 0x0050u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x0050u, c.V0); }
            } } else { unchecked {
            { mem.WriteU32(c.A0 + 0x0050u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x0050u, c.V0); }
            c.RA = 0x800A8CCCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A4910(c, m);
            } }
            c.RA = mem.ReadU32(c.SP + 0x0010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0010u, c.RA);
            { uint addTmp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addTmp); }
        }
        /// <summary>
        /// A delegate in slot 1097 replaces Initialize__6tPMenu_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1097)]
        public static void Initialize__6tPMenu(CpuContext c, IMemory m) {
            var hook = __HookSlots[1097];
            if (hook != null) { hook(c, m); return; }
            Initialize__6tPMenu_Orig(c, m);
        }

        /// <summary>
        /// Resets the index to 0, sets +4 to 1, and moves the index to the first item that has bit
        /// 0 of its first word clear and whose call returns nonzero. It stops at a null entry if
        /// none qualifies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__6tPMenu_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { uint addTmp = c.SP; c.SP = c.SP + 0xFFFFFFE0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, addTmp); }
            mem.WriteU32(c.SP + 0x0014u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x0014u, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 0x0018u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0018u, c.RA);
            mem.WriteU32(c.SP + 0x0010u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x0010u, c.S0);
            mem.WriteU32(c.S1 + 0x0000u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
            // Reading word 0 back gives the 0 just stored, so the first lookup is item 0.
            c.V0 = mem.ReadU32(c.S1 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU32(c.S1 + 0x0004u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x0004u, c.V1);
            { uint shTmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shTmp); }
            { uint addTmp1 = c.S1; uint addTmp2 = c.V0; c.V0 = addTmp1 + addTmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, addTmp1, addTmp2); }
            // Entries are 4 bytes apart from +8, so index 2 reads obj+0x10.
            c.V1 = mem.ReadU32(c.V0 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x0008u, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            { uint orTmp = c.V0; c.V0 = c.V0 ^ 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, orTmp); }
            { uint andTmp = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, andTmp); }
            // When bit 0 is set, A0 = 0 sends control to the search loop.
            if (c.V0 == 0u) { unchecked {
            c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } } else { unchecked {
            c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // The item's word at +8 points to a table. The signed halfword at table+0x28 is added
            // to the item address to form A0, and table+0x2C gives the target. For example, item
            // 0x80100000 with offset -4 passes 0x800FFFFC.
            c.V0 = mem.ReadU32(c.V1 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0008u, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x0028u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x0028u, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 0x002Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x002Cu, c.V0);
            { uint addTmp1 = c.V1; uint addTmp2 = c.A0; c.A0 = addTmp1 + addTmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, addTmp1, addTmp2); }
            c.RA = 0x800A8D44u;
            Dispatcher.Call(c, m, c.V0);
            // A0 becomes 1 only for a nonzero result. In that case the loop is skipped and the
            // index stays 0.
            c.A0 = (uint)(0u < c.V0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 0, 2, c.A0, 0u, c.V0);
            } }
            // The loop rereads the index each pass, so item 0 is tested again. For items [bit0
            // set, returns 0, returns 1, null], the index goes 0, 1, 2 and stops at 2.
            if (c.A0 == 0u) { unchecked {
            while (true) {
                // Pending guest interrupts are serviced on each pass of this loop, which has no
                // fixed bound.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                { uint shTmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shTmp); }
                { uint addTmp1 = c.S1; uint addTmp2 = c.V0; c.V0 = addTmp1 + addTmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, addTmp1, addTmp2); }
                c.V1 = mem.ReadU32(c.V0 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x0008u, c.V1);
                // A null entry ends the list, and the index is left pointing at it.
                if (c.V1 == 0u) break;
                c.V0 = mem.ReadU32(c.V1 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                { uint andTmp = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, andTmp); }
                do {
                // If bit 0 is set, S0 ends up 1 after this block, so the item is skipped without
                // being called.
                if (c.V0 != 0u) { unchecked {
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } } else { unchecked {
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.V0 = mem.ReadU32(c.V1 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0008u, c.V0);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x0028u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x0028u, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 0x002Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x002Cu, c.V0);
                { uint addTmp1 = c.V1; uint addTmp2 = c.A0; c.A0 = addTmp1 + addTmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, addTmp1, addTmp2); }
                c.RA = 0x800A8DA0u;
                Dispatcher.Call(c, m, c.V0);
                // A nonzero result leaves the block with S0 still 0, which ends the outer loop
                // with the index on this item.
                if (c.V0 != 0u) break;
                } }
                c.S0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                } while (false);
                // S0 is 0 here only when an item's call returned nonzero.
                if (c.S0 == 0u) break;
                c.V0 = mem.ReadU32(c.S1 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                { uint addTmp = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, addTmp); }
                // The new index is stored in guest memory because the next pass reads it from
                // there.
                mem.WriteU32(c.S1 + 0x0000u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            }
            } }
            // S0 and S1 are restored from the frame, so the caller gets back its own values.
            c.RA = mem.ReadU32(c.SP + 0x0018u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0018u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 0x0014u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0014u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x0010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010u, c.S0);
            { uint addTmp = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, addTmp); }
        }
        /// <summary>
        /// A delegate in slot 1098 replaces Debounce__6tPMenu_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1098)]
        public static void Debounce__6tPMenu(CpuContext c, IMemory m) {
            var hook = __HookSlots[1098];
            if (hook != null) { hook(c, m); return; }
            Debounce__6tPMenu_Orig(c, m);
        }

        /// <summary>
        /// Calls the current item through its table entry at +0x18/+0x1C, using the same
        /// this-adjust pattern as Initialize. It requires the entry at the current index to be
        /// non-null, and it leaves the callee's V0 as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Debounce__6tPMenu_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { uint addTmp = c.SP; c.SP = c.SP + 0xFFFFFFE8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addTmp); }
            mem.WriteU32(c.SP + 0x0010u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0010u, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            { uint shTmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shTmp); }
            { uint addTmp1 = c.A0; uint addTmp2 = c.V0; c.A0 = addTmp1 + addTmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, addTmp1, addTmp2); }
            c.V1 = mem.ReadU32(c.A0 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0008u, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0008u, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x0018u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x0018u, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 0x001Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x001Cu, c.V0);
            { uint addTmp1 = c.V1; uint addTmp2 = c.A0; c.A0 = addTmp1 + addTmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, addTmp1, addTmp2); }
            c.RA = 0x800A8E18u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x0010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0010u, c.RA);
            { uint addTmp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addTmp); }
        }
        /// <summary>
        /// A delegate in slot 1099 replaces CheckForDisabled__6tPMenu_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1099)]
        public static void CheckForDisabled__6tPMenu(CpuContext c, IMemory m) {
            var hook = __HookSlots[1099];
            if (hook != null) { hook(c, m); return; }
            CheckForDisabled__6tPMenu_Orig(c, m);
        }
    }
}
