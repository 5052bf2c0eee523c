/*
 * Runs a group of guest routines on iterator-like objects in guest memory. Each routine takes its
 * object pointer in A0 and returns its result in V0, working through the shared CpuContext
 * registers and the PSMemory view. Each hooked entry point first checks its __HookSlots entry for
 * a replacement delegate and runs its _Orig body only when that slot is null. Two bodies make an
 * indirect call through a table whose pointer sits at object offset 12, then map the returned byte
 * through a signed halfword table whose base is at offset 0. The increment and decrement bodies
 * step a per-object byte counter against the same kind of halfword table. When Pgxp.CpuTracking is
 * set, each register operation is mirrored to PgxpCpu so that tracking follows the same data flow.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80024010_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            // Reserves a 24-byte frame. S0 is kept at SP+16 and RA at SP+20, and both are restored
            // before the frame is released.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The object pointer is kept in S0 because A0 is overwritten to form the call
            // argument, and S0's previous value is saved so the caller gets it back.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // The word at object+12 points to a table. The signed halfword at table+16 is added to
            // the object pointer to form the callee's A0, and the word at table+20 is the call
            // target. Example: with an object at 4096 and a halfword of -8, the callee receives
            // 4088.
            c.V0 = mem.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            // A1 gets all bits set, which is -1 as a signed value, as the second call argument.
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = unchecked((uint)((short)mem.ReadU16(c.V0 + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            uint __b_1, __b_2; __b_1 = c.S0; __b_2 = c.A0; c.A0 = __b_1 + __b_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, __b_1, __b_2);
            // RA holds a fixed return value before Dispatcher.Call runs the target held in V0, so
            // the callee sees a return address as it would on the guest.
            c.RA = 2147631164u;
            Dispatcher.Call(c, m, c.V0);
            // Only the low byte of the call result is used. It is doubled to index halfwords in
            // the table whose base is the word at object+0. Example: a result of 259 masks to 3
            // and gives byte offset 6.
            uint __a_3; __a_3 = c.V0; c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, __a_3);
            uint __a_4; __a_4 = c.V0; c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __a_4);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            // RA and S0 are restored before the final load, which is safe because that load
            // depends only on V0 and V1, which are already computed.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __b_5 = c.V0, __b_6 = c.V1; c.V0 = __b_5 + __b_6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __b_5, __b_6);
            // The selected table entry is returned sign-extended in V0.
            c.V0 = unchecked((uint)((short)mem.ReadU16(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            uint __a_7; __a_7 = c.SP; c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __a_7);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(319)]
        public static void Increment__20tListIteratorIndexed7tPlayer(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 319 fully replaces the body. The body runs only when no
            // hook is installed.
            var hook = __HookSlots[319];
            if (hook != null) { hook(c, m); return; }
            Increment__20tListIteratorIndexed7tPlayer_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Increment__20tListIteratorIndexed7tPlayer_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Iterator layout used here: the word at +16 points to an index byte k, the word at +4
            // is the base of a counter-byte array, and the word at +0 is the base of a signed
            // halfword table.
            c.V0 = mem.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
            c.V0 = mem.ReadU8(c.V0);
            // Byte loads are not tracked, so the destination register's tracking is invalidated
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __b_1 = c.V1, __b_2 = c.V0; c.V1 = __b_1 + __b_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __b_1, __b_2);
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The counter at base+k is incremented, and the byte store keeps only the low 8 bits,
            // so 255 wraps to 0.
            uint __a_3; __a_3 = c.V0; c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __a_3);
            mem.WriteU8(c.V1, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            // The pointers and index are read again from memory after the store rather than reused
            // from registers, so the check below uses whatever values the store left there.
            c.V0 = mem.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
            uint __b_4 = c.V0, __b_5 = c.V1; c.A1 = __b_4 + __b_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, __b_4, __b_5);
            c.V0 = mem.ReadU8(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            uint __a_7 = c.V0; c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __a_7);
            // V0 becomes table+2*n, the address of the halfword entry for the new count n.
            uint __b_8 = c.V0, __b_9 = c.V1; c.V0 = __b_8 + __b_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __b_8, __b_9);
            c.V0 = unchecked((uint)((short)mem.ReadU16(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            // A zero entry resets the count to 0. Example: with table [5,7,0], a count of 1 steps
            // to 2, finds 0, and becomes 0.
            if (c.V0 == 0u)
            {
                mem.WriteU8(c.A1, unchecked((byte)0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, 0u);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(320)]
        public static void Decrement__20tListIteratorIndexed7tPlayer(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 320 replaces the body entirely.
            var hook = __HookSlots[320];
            if (hook != null) { hook(c, m); return; }
            Decrement__20tListIteratorIndexed7tPlayer_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Decrement__20tListIteratorIndexed7tPlayer_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A2 keeps the pointer to the index byte and A1 keeps the counter base, so the loop
            // below can refresh both after each store.
            c.A2 = mem.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 16u, c.A2);
            c.A1 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4u, c.A1);
            c.V0 = mem.ReadU8(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __b_1 = c.A1, __b_2 = c.V0; c.V1 = __b_1 + __b_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 2, c.V1, __b_1, __b_2);
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A nonzero count is simply decremented in the else branch. A zero count instead moves
            // forward to the highest count whose next table entry is positive.
            if (c.V0 == 0u)
            {
                // Both the mask and the shift leave 0 here, so the first probe reads the halfword
                // at table+2, which is table[1].
                uint __a_3; __a_3 = c.V0; c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, __a_3);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                uint __a_6; __a_6 = c.V0; c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __a_6);
                uint __b_7 = c.V0, __b_8 = c.V1; c.V0 = __b_7 + __b_8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __b_7, __b_8);
                c.V0 = unchecked((uint)((short)mem.ReadU16(c.V0 + 2u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2u, c.V0);
                // If table[1] is zero or negative, the count stays 0 and nothing is written.
                if (unchecked((int)c.V0) > 0)
                {
                    do
                    {
                        // Pending guest interrupts are serviced on every pass, because the loop's
                        // length depends on table contents.
                        Interrupts.Poll(c, m);
                        // The counter byte is incremented, then the pointers, index and count are
                        // re-read before probing table[count+1] at +2.
                        c.V1 = mem.ReadU8(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint __b_9 = c.A1, __b_10 = c.V1; c.V1 = __b_9 + __b_10;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, __b_9, __b_10);
                        c.V0 = mem.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint __a_11; __a_11 = c.V0; c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __a_11);
                        mem.WriteU8(c.V1, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                        c.A2 = mem.ReadU32(c.A0 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 16u, c.A2);
                        c.A1 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4u, c.A1);
                        c.V0 = mem.ReadU8(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint __b_12 = c.A1, __b_13 = c.V0; c.V0 = __b_12 + __b_13;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, __b_12, __b_13);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        uint __a_15 = c.V0; c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __a_15);
                        uint __b_16 = c.V0, __b_17 = c.V1; c.V0 = __b_16 + __b_17;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __b_16, __b_17);
                        // The loop continues while table[count+1] is positive as a signed value.
                        // Example: table [5,7,9,0] from count 0 gives 1 (table[2]=9), then 2
                        // (table[3]=0), and stops at 2.
                        c.V0 = unchecked((uint)((short)mem.ReadU16(c.V0 + 2u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2u, c.V0);
                    }
                    while (unchecked((int)c.V0) > 0);
                    return;
                }
            }
            else
            {
                // A nonzero count is decremented by one and stored back as a byte.
                uint __a_18; __a_18 = c.V0; c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, __a_18);
                mem.WriteU8(c.V1, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(321)]
        public static void func_80024174(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 321 replaces the body entirely.
            var hook = __HookSlots[321];
            if (hook != null) { hook(c, m); return; }
            func_80024174_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80024174_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);
            // A fixed value built from an upper half plus 4880 is stored at object+12, the same
            // offset that func_80024010_Orig and func_800241D8_Orig read their call-table pointer
            // from. The method then delegates to ___13tListIterator with A0 unchanged.
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __a_1; __a_1 = c.V0; c.V0 = c.V0 + 4880u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4880), c.V0, __a_1);
            // RA is saved to the frame because the nested call below overwrites it.
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            mem.WriteU32(c.A0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
            // RA is given a fixed return value and tracked as a constant, so the callee sees a
            // return address as it would on the guest. The saved RA is reloaded after the call.
            c.RA = 2147631500u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___13tListIterator(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __a_2; __a_2 = c.SP; c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __a_2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(322)]
        public static void Value__26tListIteratorDoubleIndexed7tPlayer(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 322 replaces the body entirely.
            var hook = __HookSlots[322];
            if (hook != null) { hook(c, m); return; }
            Value__26tListIteratorDoubleIndexed7tPlayer_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Value__26tListIteratorDoubleIndexed7tPlayer_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The result is the byte at base+i*w+j. Here i is the byte behind the pointer at +16,
            // w is the word stored directly at +20, j is the byte behind the pointer at +24, and
            // base is the word at +4.
            c.V0 = mem.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
            // The signed 64-bit product is split into LO and HI, and only LO is used. Example:
            // i=2, w=4, j=1 gives offset 9.
            uint __a_1 = c.V1, __a_2 = c.V0; long __m_res_3 = (long)(int)__a_1 * (long)(int)__a_2; c.LO = (uint)__m_res_3; c.HI = (uint)(__m_res_3 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __a_1, __a_2, true);
            c.V0 = mem.ReadU32(c.A0 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            uint __b_4 = c.A1, __b_5 = c.V0; c.V0 = __b_4 + __b_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, __b_4, __b_5);
            uint __b_6 = c.V1, __b_7 = c.V0; c.V1 = __b_6 + __b_7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __b_6, __b_7);
            // The selected byte is returned zero-extended in V0.
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(323)]
        public static void func_800241D8(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 323 replaces the body entirely.
            var hook = __HookSlots[323];
            if (hook != null) { hook(c, m); return; }
            func_800241D8_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800241D8_Orig(CpuContext c, IMemory m)
        {
            // Follows the same steps as func_80024010_Orig, including the call through object+12
            // and the lookup in the halfword table at object+0.
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.V0 = mem.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = unchecked((uint)((short)mem.ReadU16(c.V0 + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            uint __b_1, __b_2; __b_1 = c.S0; __b_2 = c.A0; c.A0 = __b_1 + __b_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, __b_1, __b_2);
            // Only this return value placed in RA before the call differs from func_80024010_Orig.
            c.RA = 2147631620u;
            Dispatcher.Call(c, m, c.V0);
            uint __a_3; __a_3 = c.V0; c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, __a_3);
            uint __a_4; __a_4 = c.V0; c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __a_4);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __b_5 = c.V0, __b_6 = c.V1; c.V0 = __b_5 + __b_6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __b_5, __b_6);
            c.V0 = unchecked((uint)((short)mem.ReadU16(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            uint __a_7; __a_7 = c.SP; c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __a_7);
        }
    }
}
