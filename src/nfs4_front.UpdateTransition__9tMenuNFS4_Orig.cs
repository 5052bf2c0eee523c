/*
 * Runs per-item operations of a menu object using emulated MIPS registers in a CpuContext and
 * emulated memory, with the menu pointer arriving in A0. The menu holds a zero-terminated array of
 * entry pointers starting at offset 16 and an index word at offset 8. Both the transition update
 * and the item draw follow the same steps: take an entry, follow the table pointer stored at its
 * +24, read a signed adjustment and a target address from that table, and call the target through
 * Dispatcher.Call with a flag that says whether the entry's index equals the word at +8. The
 * hook-slot wrappers run an installed delegate instead of the _Orig body and fall back to _Orig
 * only when the slot is null. Every register and memory step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, using MIPS register numbers (29 SP, 31 RA, 16/17 S0/S1).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // ---------------- UpdateTransition__9tMenuNFS4 ----------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTransition__9tMenuNFS4_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            var t0 = (uint)(c.SP);
            // Reserves a 32-byte frame (0xffffffe0 is -32). S1, RA and S0 are saved at +20, +24
            // and +16 and reloaded from the same slots before returning, so the caller gets its
            // callee-saved registers back.
            c.SP = (uint)(c.SP + unchecked((int)0xffffffe0));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the menu pointer across the dispatched calls, because A0 is overwritten for
            // each call.
            c.S1 = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // If the first entry slot at +16 is zero the list is empty, and no entry is
            // dispatched.
            c.V0 = mem.ReadU32(c.S1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
            if (c.V0 != 0)
            {
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    while (true)
                    {
                        // Pending interrupts get a chance to run on each pass, since the loop
                        // length depends on the list in memory.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint t9_1 = (uint)(c.S0);
                        // Shifting left and then arithmetic right by 16 sign-extends the low half
                        // of the counter, so the index is a signed 16-bit value; e.g. 0x8000
                        // becomes -32768.
                        c.A1 = (uint)(c.S0 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 16, c.A1, t9_1);
                        var t10 = (uint)(c.A1);
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t10);
                        var t11 = (uint)(c.A1);
                        c.V0 = (uint)(c.A1 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, t11);
                        var t12 = (uint)(c.S1);
                        var t13 = (uint)(c.V0);
                        c.V0 = (uint)(t12 + t13);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, t12, t13);
                        c.V1 = mem.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
                        var t14 = (uint)(c.A1);
                        var t15 = (uint)(c.V0);
                        // XOR with the word at +8 followed by the unsigned less-than-1 test gives
                        // 1 only when the sign-extended index equals that word, and 0 otherwise.
                        // The callee receives this flag in A1.
                        c.A1 = (uint)(t14 ^ t15);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, t14, t15);
                        // The entry's table pointer is still in A2 when the call is made.
                        c.A2 = mem.ReadU32(c.V1 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 24, c.A2);
                        var t16 = (uint)(c.A1);
                        c.A1 = (uint)(c.A1 < 1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 5, 1, c.A1, t16);
                        // The signed halfword at +80 is added to the entry pointer to form A0, and
                        // the word at +84 is the address that gets called; e.g. an entry at
                        // 0x80100000 with -4 stored there passes 0x800FFFFC.
                        c.A0 = (uint)(short)mem.ReadU16(c.A2 + 80);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 80, c.A0);
                        c.V0 = mem.ReadU32(c.A2 + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 84, c.V0);
                        var t17 = (uint)(c.V1);
                        var t18 = (uint)(c.A0);
                        c.A0 = (uint)(t17 + t18);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t17, t18);
                        // RA holds this fixed continuation address during the dispatched call and
                        // is replaced by the saved value before returning.
                        c.RA = 0x8001b5c0u;
                        Dispatcher.Call(c, m, c.V0);
                        var t19 = (uint)(c.S0);
                        // The next index is computed after the call. (v1 << 16) >> 14 sign-extends
                        // the low 16 bits and multiplies by 4 in one step; e.g. 3 gives byte
                        // offset 12, read at menu+12+16.
                        c.V1 = (uint)(c.S0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 1, c.V1, t19);
                        var t20 = (uint)(c.V1);
                        c.V0 = (uint)(c.V1 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, t20);
                        var t21 = (uint)(c.V0);
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, t21);
                        var t22 = (uint)(c.S1);
                        var t23 = (uint)(c.V0);
                        c.V0 = (uint)(t22 + t23);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, t22, t23);
                        c.V0 = mem.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                        // A zero pointer ends the list, so every entry before the first zero slot
                        // is dispatched once, in order.
                        if (c.V0 == 0) break;
                        c.S0 = (uint)(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    }
                    c.S0 = (uint)(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                }
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var t25 = (uint)(c.SP);
            c.SP = (uint)(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t25);
            return;
        }

        // ---------------- DrawItem__9tMenuNFS4i ----------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(137)]
        public static void DrawItem__9tMenuNFS4i(CpuContext c, IMemory m)
        {
            // A delegate in slot 137 replaces the whole body, and the _Orig code then does not
            // run.
            var __hook = __HookSlots[137];
            if (__hook != null) { __hook(c, m); return; }
            DrawItem__9tMenuNFS4i_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawItem__9tMenuNFS4i_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            var t0 = (uint)(c.SP);
            // Uses a 24-byte frame in which only RA is saved.
            c.SP = (uint)(c.SP + unchecked((int)0xffffffe8));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            // The item index is moved from A1 into A3 because A1 is reused for a constant argument
            // below.
            c.A3 = (uint)(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            var t1 = (uint)(c.A3);
            c.V0 = (uint)(c.A3 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, t1);
            var t2 = (uint)(c.A0);
            var t3 = (uint)(c.V0);
            c.V0 = (uint)(t2 + t3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t2, t3);
            var t4 = (uint)(c.A3);
            // A2 ends up as ((index << 3) + index) << 1 plus 43, which is 18 * index + 43; e.g.
            // index 2 gives 79. It reaches the callee unchanged.
            c.A2 = (uint)(c.A3 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 7, 3, c.A2, t4);
            var t5 = (uint)(c.A2);
            var t6 = (uint)(c.A3);
            c.A2 = (uint)(t5 + t6);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 7, c.A2, t5, t6);
            var t7 = (uint)(c.A2);
            c.A2 = (uint)(c.A2 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, t7);
            // The callee always receives 10 as its second argument.
            c.A1 = 10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // Here the index is used at full 32 bits without the 16-bit sign extension used in
            // UpdateTransition. The entry pointer is read from menu + 4*index + 16.
            c.V1 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            var t9 = (uint)(c.A2);
            c.A2 = (uint)(c.A2 + 43);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 43, c.A2, t9);
            var t10 = (uint)(c.A3);
            var t11 = (uint)(c.V0);
            // Same equality test as in the transition loop, but here the flag goes to the callee
            // in A3.
            c.A3 = (uint)(t10 ^ t11);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, t10, t11);
            c.T0 = mem.ReadU32(c.V1 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 24, c.T0);
            var t12 = (uint)(c.A3);
            c.A3 = (uint)(c.A3 < 1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 7, 1, c.A3, t12);
            // Reads the adjustment at +40 and the target at +44 of the entry's table, a different
            // slot from the +80/+84 pair used by the transition update.
            c.A0 = (uint)(short)mem.ReadU16(c.T0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 40, c.A0);
            c.V0 = mem.ReadU32(c.T0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 44, c.V0);
            var t13 = (uint)(c.V1);
            var t14 = (uint)(c.A0);
            c.A0 = (uint)(t13 + t14);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t13, t14);
            c.RA = 0x8001b644u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var t16 = (uint)(c.SP);
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t16);
            return;
        }

        // ---------------- Draw__9tMenuNFS4 ----------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(138)]
        public static void Draw__9tMenuNFS4(CpuContext c, IMemory m)
        {
            // A delegate in slot 138 replaces Draw__9tMenuNFS4_Orig entirely; the _Orig body runs
            // only when the slot is null.
            var __hook = __HookSlots[138];
            if (__hook != null) { __hook(c, m); return; }
            Draw__9tMenuNFS4_Orig(c, m);
        }
    }
}
