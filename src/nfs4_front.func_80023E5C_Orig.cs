/*
 * Index-table iterator routines run on an emulated CPU context: each takes the object pointer in
 * A0, reads and writes guest memory, and leaves its result in V0. The iterator object holds a
 * table base at +0x0, a pointer to a one-byte index at +0x4, a word at +0xC and a byte pointer at
 * +0x10. Increment and Decrement move that byte through a table of signed halfwords. Increment
 * treats a zero entry as the end, and Decrement treats a nonpositive entry as the end. The indexed
 * constructor calls __13tListIteratorPsPc and then fills +0xC and +0x10, and func_80023E5C follows
 * the +0xC word to a code address it calls to pick an index. Each hooked entry point checks its
 * __HookSlots entry first, and every register step is mirrored to PgxpCpu while Pgxp.CpuTracking
 * is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Calls a routine found through the object's +0xC table and uses the low byte of its
        /// result to index the halfword table at +0x0. A0 is the object on entry, and V0 returns
        /// the sign-extended halfword. The callee address and the offset added to A0 both come from
        /// that table, and A1 is passed as 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80023E5C_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint oldSP;
            uint temp_a0;
            uint temp_v0;
            uint temp_on;

            // Reserves a 0x18-byte frame. S0 and RA are saved at +0x10 and +0x14 because S0 is
            // reused for the object and the dispatched call overwrites RA.
            oldSP = c.SP;
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSP);
            memory.WriteU32(c.SP + 0x10, (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, (uint)(c.S0));
            
            // S0 keeps the object pointer across the call, since A0 is rewritten as the call
            // argument.
            c.S0 = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)(c.S0));
            memory.WriteU32(c.SP + 0x14, (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, (uint)(c.RA));
            
            // The word at +0xC is used as a table pointer: its halfword at +0x10 is an offset and
            // its word at +0x14 is the code address to call.
            c.V0 = memory.ReadU32((uint)((int)c.S0 + 0xC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.S0 + 0xC), (uint)(c.V0));
            
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)(c.A1));
            
            // Sign extension lets the offset be negative, so the adjusted A0 can point below the
            // object.
            c.A0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V0 + 0x10), (uint)(c.A0));
            
            c.V0 = memory.ReadU32((uint)(c.V0 + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 0x14), (uint)(c.V0));
            
            // Example: an object at 0x80100000 with offset 8 gives A0 = 0x80100008 for the callee.
            temp_a0 = (uint)(c.S0);
            temp_on = (uint)(c.A0);
            c.A0 = (uint)(temp_a0 + temp_on);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, (uint)(c.A0), temp_a0, temp_on);
            
            // RA is set to the return point before the dispatcher resolves the address in V0 and
            // runs it.
            c.RA = 0x80023E88;
            Dispatcher.Call(c, m, c.V0);
            temp_v0 = c.V0;
            // Only the low byte of the result is kept, and it is doubled into a byte offset, so
            // 0x0305 becomes index 5 and offset 10 into the halfword table.
            c.V0 = (uint)(temp_v0 & 0xFF);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, temp_v0);

            temp_on = c.V0;
            c.V0 = (uint)(temp_on << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_on);
            
            c.V1 = memory.ReadU32((uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0), (uint)(c.V1));
            
            // RA and S0 are restored before the final add. Neither feeds that sum, which uses only
            // V0 and V1.
            c.RA = memory.ReadU32((uint)(c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, (uint)(c.RA));
            
            c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, (uint)(c.S0));
            
            temp_on = c.V0; temp_a0 = c.V1;
            c.V0 = (uint)(temp_on + temp_a0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), temp_on, temp_a0);
            
            // The result is the signed halfword at base + 2*index; for example, base 0x80200000
            // and index 5 read 0x8020000A.
            c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0), (uint)(c.V0));
            
            // Releases the frame to balance the 0x18 bytes taken on entry.
            oldSP = c.SP;
            c.SP += 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSP);
        }

        /// <summary>
        /// Hook gate: if slot 313 holds a handler, it runs instead of
        /// Increment__13tListIterator7tPlayer_Orig and the body below is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(313)]
        public static void Increment__13tListIterator7tPlayer(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[313];
            if (slot != null) { slot(c, m); return; }
            Increment__13tListIterator7tPlayer_Orig(c, m);
        }

        /// <summary>
        /// Advances the byte index reached through the pointer at +0x4. When the halfword table
        /// entry at the new index is zero, it resets the index to 0 so iteration wraps to the
        /// start. V0 is left holding the entry value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Increment__13tListIterator7tPlayer_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.V1 = memory.ReadU32((uint)(c.A0 + 0x4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 0x4), (uint)(c.V1));
            
            c.V0 = memory.ReadU8((uint)(c.V1));
            // Byte loads carry no tracked precision data, so the PGXP value for V0 is invalidated
            // rather than recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            uint temp_v0_2 = (uint)(c.V0);
            c.V0 = (uint)(temp_v0_2 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, (uint)(c.V0), temp_v0_2);
            
            // The index is stored as a byte, so an index of 255 wraps to 0 on increment.
            memory.WriteU8((uint)(c.V1), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1), (uint)(c.V0));
            
            // The index pointer is read again from +0x4 into A1, which the zero reset below writes
            // through.
            c.A1 = memory.ReadU32((uint)(c.A0 + 0x4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A0 + 0x4), (uint)(c.A1));
            
            c.V0 = memory.ReadU8((uint)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            c.V1 = memory.ReadU32((uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0), (uint)(c.V1));

            // Example: a new index of 4 with table base B reads the halfword at B+8.
            uint temp = (uint)(c.V0);
            c.V0 = (uint)(temp << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)(c.V0), temp);
            
            uint temp_sum = (uint)(c.V0);
            c.V0 = (uint)(temp_sum + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), temp_sum, c.V1);
            
            c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0), (uint)(c.V0));
            
            // A zero entry marks the end of the table, and the signed load does not change this
            // test. With entries 10, 20, 0 and index 1, incrementing gives 2, that entry is 0, so
            // the index becomes 0.
            if (c.V0 == 0) {
                memory.WriteU8((uint)(c.A1), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A1), 0);
            }
        }

        /// <summary>
        /// Hook gate: if slot 314 holds a handler, it replaces
        /// Decrement__13tListIterator7tPlayer_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(314)]
        public static void Decrement__13tListIterator7tPlayer(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[314];
            if (slot != null) { slot(c, m); return; }
            Decrement__13tListIterator7tPlayer_Orig(c, m);
        }

        /// <summary>
        /// Steps the byte index back by one. From 0 it instead moves forward to the last index
        /// whose following table entry is nonpositive, so iteration wraps from the first entry to
        /// the last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Decrement__13tListIterator7tPlayer_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint temp;
            uint temp_v0_4;
            uint temp_on_1;
            uint temp_sum;
            uint temp_a2;
            uint temp_on_2;
            uint temp_on_3;

            c.V1 = memory.ReadU32((uint)(c.A0 + 0x4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 0x4), (uint)(c.V1));
            
            c.V0 = memory.ReadU8((uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            // Common case: a nonzero index is decremented and written back, for example 3 becomes
            // 2, and V0 returns the new index.
            if (c.V0 != 0) {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, (uint)(c.A1));

                temp_v0_4 = (uint)(c.V0);
                c.V0 = (uint)(temp_v0_4 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, (uint)(c.V0), temp_v0_4);
                
                memory.WriteU8((uint)(c.V1), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1), (uint)(c.V0));
                return;
            }
            
            // The index is 0 here, so the mask leaves 0 and the first read is the entry at index 1
            // (base + 2).
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, (uint)(c.A1));
            
            temp = (uint)(c.V0);
            c.V0 = (uint)(temp & 0xFF);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, (uint)(c.V0), temp);
            
            c.V1 = memory.ReadU32((uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0), (uint)(c.V1));
            
            temp_on_1 = (uint)(c.V0);
            c.V0 = (uint)(temp_on_1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)(c.V0), temp_on_1);
            
            temp_sum = (uint)(c.V0);
            c.V0 = (uint)(temp_sum + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), temp_sum, c.V1);
            
            c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 0x2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0 + 0x2), (uint)(c.V0));
            
            // If entry 1 is zero or negative, the index stays at 0.
            if ((int)c.V0 <= 0) {
                return;
            }
            
            // Each pass increments the index and tests the entry after it. With entries 5, 7, 9, 0
            // the index goes 0 to 1 to 2 and stops at 2, the entry before the zero. The loop needs
            // a nonpositive entry to end.
            do {
                // Interrupts.Poll runs once per pass, before the index is updated.
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU8((uint)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                
                uint temp_v0_4b = (uint)(c.V0);
                c.V0 = (uint)(temp_v0_4b + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, (uint)(c.V0), temp_v0_4b);
                
                memory.WriteU8((uint)(c.A1), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A1), (uint)(c.V0));
                
                // A1 is reloaded from +0x4 after the write, so the next pass increments the same
                // byte.
                c.A1 = memory.ReadU32((uint)(c.A0 + 0x4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A0 + 0x4), (uint)(c.A1));
                
                c.V0 = memory.ReadU8((uint)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                
                c.V1 = memory.ReadU32((uint)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0), (uint)(c.V1));
                
                temp_a2 = (uint)(c.V0);
                c.V0 = (uint)(temp_a2 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)(c.V0), temp_a2);
                
                temp_on_2 = (uint)(c.V0); temp_on_3 = (uint)(c.V1);
                c.V0 = (uint)(temp_on_2 + temp_on_3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), temp_on_2, temp_on_3);
                
                c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 0x2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0 + 0x2), (uint)(c.V0));
                
            } while ((int)(c.V0) > 0);
        }

        /// <summary>
        /// Hook gate: if slot 315 holds a handler, it runs instead of the constructor body below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(315)]
        public static void __20tListIteratorIndexedPsPcT2(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[315];
            if (slot != null) { slot(c, m); return; }
            __20tListIteratorIndexedPsPcT2_Orig(c, m);
        }

        /// <summary>
        /// Sets up an indexed iterator. It runs __13tListIteratorPsPc with the incoming A0 to A3,
        /// then stores 0x80021340 at +0xC and the fourth argument at +0x10, and returns the object
        /// in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __20tListIteratorIndexedPsPcT2_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint oldSP;
            uint temp_s1_1;
            uint temp_s0;
            uint temp_v1_1;
            uint temp_v0_3;

            // A 0x20-byte frame holds S0, S1 and RA, which are reused across the nested call.
            oldSP = c.SP;
            c.SP -= 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSP);
            memory.WriteU32(c.SP + 0x10, (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, (uint)(c.S0));

            c.S0 = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)(c.S0));
            memory.WriteU32(c.SP + 0x14, (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, (uint)(c.S1));
            memory.WriteU32(c.SP + 0x18, (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, (uint)(c.RA));
            
            // A3 is copied into S1 because the call to __13tListIteratorPsPc may change argument
            // registers, while S1 is saved and restored here.
            c.S1 = (uint)(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, (uint)(c.S1));
            
            c.RA = 0x80023F9C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));
            __13tListIteratorPsPc(c, m);
            
            // V0 returns the object pointer.
            c.V0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, (uint)(c.V0));
            
            c.V1 = 0x80020000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)(c.V1));
            
            temp_s1_1 = (uint)(c.S1); 
            temp_s0 = (uint)(c.S0); 
            temp_v1_1 = (uint)(c.V1); 
            temp_v0_3 = (uint)(c.V0);

            // 0x80020000 + 0x1340 = 0x80021340 is stored at +0xC, and func_80023E5C later reads
            // this word as its table pointer. These stores follow the base call, so they are the
            // values these fields hold on return.
            c.V1 = (uint)(temp_v1_1 + 0x1340);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4928, (uint)(c.V1), temp_v1_1);
            memory.WriteU32((uint)(temp_v0_3 + 0xC), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(temp_v0_3 + 0xC), (uint)(c.V1));
            
            // +0x10 receives the fourth argument, and Value__20tListIteratorIndexed7tPlayer reads
            // a byte through it.
            memory.WriteU32((uint)(temp_s0 + 0x10), (uint)(temp_s1_1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(temp_s0 + 0x10), (uint)(temp_s1_1));
            
            c.RA = memory.ReadU32((uint)(c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, (uint)(c.RA));
            
            c.S1 = memory.ReadU32((uint)(c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, (uint)(c.S1));
            
            c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, (uint)(c.S0));
            
            oldSP = c.SP;
            c.SP += 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSP);
        }

        /// <summary>
        /// Hook gate: if slot 316 holds a handler, it runs instead of func_80023FC4_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(316)]
        public static void func_80023FC4(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[316];
            if (slot != null) { slot(c, m); return; }
            func_80023FC4_Orig(c, m);
        }

        /// <summary>
        /// Stores 0x80021340 at +0xC of the object in A0, then calls ___13tListIterator with A0
        /// unchanged. The store comes before that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80023FC4_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint oldSP;
            uint temp_v0_1;
            uint temp_v0_2;
            uint temp_v1;

            oldSP = c.SP;
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSP);
            
            c.V0 = 0x80020000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));
            
            temp_v0_1 = (uint)(c.V0);
            c.V0 = (uint)(temp_v0_1 + 0x1340);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4928, (uint)(c.V0), temp_v0_1);
            
            // RA is saved in the 0x18-byte frame because the nested call overwrites it.
            memory.WriteU32(c.SP + 0x10, (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, (uint)(c.RA));
            
            temp_v0_2 = (uint)(c.V0);
            temp_v1 = (uint)(c.A0);
            memory.WriteU32((uint)(temp_v1 + 0xC), (uint)(temp_v0_2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(temp_v1 + 0xC), (uint)(temp_v0_2));
            
            c.RA = 0x80023FDC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));
            ___13tListIterator(c, m);
            
            c.RA = memory.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, (uint)(c.RA));
            
            oldSP = c.SP;
            c.SP += 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSP);
        }

        /// <summary>
        /// Hook gate: if slot 317 holds a handler, it replaces
        /// Value__20tListIteratorIndexed7tPlayer_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(317)]
        public static void Value__20tListIteratorIndexed7tPlayer(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[317];
            if (slot != null) { slot(c, m); return; }
            Value__20tListIteratorIndexed7tPlayer_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the byte at (pointer at +0x4) + (byte read through the pointer at +0x10).
        /// Example: if the byte behind +0x10 is 3 and +0x4 holds P, the byte at P+3 is returned,
        /// zero-extended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Value__20tListIteratorIndexed7tPlayer_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint test;
            uint t6;

            // +0x10 holds the pointer the indexed constructor stored from its fourth argument.
            c.V0 = memory.ReadU32((uint)(c.A0 + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x10), (uint)(c.V0));
            
            c.V1 = memory.ReadU8((uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            
            c.V0 = memory.ReadU32((uint)(c.A0 + 0x4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x4), (uint)(c.V0));
            
            test = (uint)(c.V0); t6 = (uint)(c.V1);
            // The signed add treats the byte as a non-negative offset of 0 to 255 from the +0x4
            // pointer.
            c.V0 = (uint)((int)test + (int)t6);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), test, t6);
            
            c.V0 = memory.ReadU8((uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        }

        /// <summary>
        /// Hook gate: if slot 318 holds a handler, it runs in place of func_80024010_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(318)]
        public static void func_80024010(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[318];
            if (slot != null) { slot(c, m); return; }
            func_80024010_Orig(c, m);
        }
    }
}
