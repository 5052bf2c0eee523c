/*
 * Moves a list cursor kept in guest memory backwards until it rests on an entry that is not
 * disabled, and routes an input-processing entry point through a replaceable hook slot. The cursor
 * is a signed word at the structure's start, and entry pointers sit at offset 8 plus four times
 * the index. Each entry is tested through a function pointer reached through the entry's table
 * pointer, and then through bit 0 of the entry's first word. Every register operation is mirrored
 * to PgxpCpu when Pgxp.CpuTracking is set.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Steps the cursor down by one while the current entry is disabled. From index 0 it jumps
        /// to the last entry before the first null pointer, then tests again. It returns as soon as
        /// an entry passes. For example, with entries at indices 0, 1 and 2 and a null pointer at
        /// 3, a disabled entry 0 moves the cursor to 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForDisabled__6tPMenu_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint tmp_0;
            uint tmp_1;
            uint tmp_2;
            uint tmp_3;
            uint tmp_4;
            uint tmp_5;
            uint tmp_6;
            uint tmp_7;
            uint tmp_8;
            uint tmp_9;
            uint tmp_10;
            uint tmp_11;
            uint tmp_12;
            uint tmp_13;
            uint tmp_14;
            uint tmp_15;
            uint tmp_16;
            uint tmp_17;
            uint tmp_18;
            bool disabled;

            // Opens a 32-byte frame and saves S0, S1 and RA at offsets 16, 20 and 24. The epilogue
            // restores them from the same slots.
            uint sp_d = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp_d);
            b.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the structure pointer passed in A0 for the whole call, because A0 is
            // rewritten as the argument of the indirect call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32((c.SP + 24u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            b.WriteU32((c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            while (true)
            {
                // Polls interrupts once per pass, so a long search still lets pending interrupts
                // be serviced.
                Interrupts.Poll(c, m);
                c.V0 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                tmp_1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_1);
                tmp_3 = c.S0;
                tmp_4 = c.V0;
                c.V0 = tmp_3 + tmp_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, tmp_3, tmp_4);
                // V1 is the current entry, loaded from S0 + 8 + 4 * index.
                c.V1 = b.ReadU32((c.V0 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
                // Loads the entry's table pointer. The table supplies a signed halfword at offset
                // 40, which is added to the entry pointer to form the argument, and a function
                // pointer at offset 44.
                c.V0 = b.ReadU32((c.V1 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.A0 = (uint)(short)b.ReadU16((c.V0 + 40u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 40u, c.A0);
                c.V0 = b.ReadU32((c.V0 + 44u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44u, c.V0);
                tmp_8 = c.V1;
                tmp_9 = c.A0;
                c.A0 = tmp_8 + tmp_9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, tmp_8, tmp_9);
                // Sets the return address before the indirect call. The callee's result comes back
                // in V0.
                c.RA = 2148175472u;
                Dispatcher.Call(c, m, c.V0);
                // A zero result from the call counts as disabled without reading the entry's flag
                // word.
                disabled = true;
                if (c.V0 != 0)
                {
                    c.V0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    tmp_10 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_10);
                    tmp_12 = c.S0;
                    tmp_13 = c.V0;
                    c.V0 = tmp_12 + tmp_13;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, tmp_12, tmp_13);
                    c.V0 = b.ReadU32((c.V0 + 8u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    tmp_14 = c.V0;
                    // With a nonzero result, bit 0 of the entry's first word decides whether the
                    // entry counts as disabled.
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmp_14);
                    disabled = c.V0 != 0;
                }
                if (disabled)
                {
                    c.S1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                // S1 stays 0 only when the entry passed both tests. That ends the search with the
                // cursor unchanged.
                if (c.S1 == 0) break;
                c.V0 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                // The signed compare means a negative index also takes the wrap path instead of
                // being decremented.
                if ((int)c.V0 > 0)
                {
                    tmp_15 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp_15);
                    b.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    continue;
                }
                // The wrap path first checks the entry at index + 1. If that pointer is null, the
                // cursor is not moved and the same entry is tested again.
                tmp_16 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmp_16);
                tmp_17 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_17);
                tmp_18 = c.S0;
                tmp_5 = c.V0;
                c.V0 = tmp_18 + tmp_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, tmp_18, tmp_5);
                c.V0 = b.ReadU32((c.V0 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                if (c.V0 == 0) continue;
                // Advances the stored index by one per pass until the entry after the new index is
                // null. This leaves the cursor on the last non-null entry.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    tmp_2 = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, tmp_2);
                    tmp_6 = c.V0;
                    c.V0 = c.V0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, tmp_6);
                    tmp_11 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_11);
                    tmp_7 = c.S0;
                    tmp_0 = c.V0;
                    c.V0 = tmp_7 + tmp_0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, tmp_7, tmp_0);
                    // The incremented index is stored before the next pointer is checked, so the
                    // final store is the index of the last non-null entry.
                    b.WriteU32(c.S0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                    c.V0 = b.ReadU32((c.V0 + 8u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                }
                while (c.V0 != 0);
            }
            // Restores RA, S1 and S0 and releases the frame. This is reached only through the
            // break above.
            c.RA = b.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = b.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint sp_s = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp_s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1100)]
        public static void ProcessInput__6tPMenuR13tInputKeyTypeR13tPMenuCommand(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 1100 replaces the method named with the _Orig suffix
            // completely, and that method is then not called.
            Action<CpuContext, IMemory> hook_0 = __HookSlots[1100];
            if (hook_0 != null) 
            {
                hook_0(c, m);
                return;
            }
            ProcessInput__6tPMenuR13tInputKeyTypeR13tPMenuCommand_Orig(c, m);
        }
    }
}
