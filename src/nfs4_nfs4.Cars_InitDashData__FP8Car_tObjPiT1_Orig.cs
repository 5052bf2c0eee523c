/*
 * Implements four car routines that work directly on emulated memory through CpuContext registers.
 * In each, a public entry method checks its slot in __HookSlots, and the _Orig method holds the
 * register-level body. Every load, store and arithmetic step in a body is followed by a matching
 * PgxpCpu call when Pgxp.CpuTracking is on, so the tracker sees the same register and address
 * sequence. Results leave through memory writes and whatever values remain in the registers,
 * including A0, which Cars_InitStats leaves changed. Callers must have A0 (and A1/A2 for the dash
 * data) pointing at valid memory, because no address is checked.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // =============================================================
        //  Cars_InitDashData__FP8Car_tObjPiT1
        //
        //  Register usage:
        //    A0 = Car_tObj
        //    A1 = out pointer, receives the word at [[A0+0x464]+0xF0]
        //    A2 = out pointer, receives the word at [[A0+0x464]+0xF4]
        // =============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_InitDashData__FP8Car_tObjPiT1_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory; the
            // _Orig bodies all rely on that concrete type.
            PSMemory vram = (PSMemory)m;
            // Loads the pointer kept at offset 1124 of the car object; both output words are read
            // through this pointer.
            c.V0 = vram.ReadU32(c.A0 + 1124);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1124, c.V0); }
            // Reads the first word at offset 240 of the pointed-to block.
            c.V0 = vram.ReadU32(c.V0 + 240);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 240, c.V0); }
            // Stores the word through the caller's first out pointer.
            vram.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
            // The pointer is read again rather than reused from a saved copy, so if the store
            // through A1 wrote over A0+1124, the second read follows the new pointer.
            c.V0 = vram.ReadU32(c.A0 + 1124);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1124, c.V0); }
            // Reads the second word at offset 244. V0 keeps this value on return, and callers may
            // see it there.
            c.V0 = vram.ReadU32(c.V0 + 244);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 244, c.V0); }
            vram.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
        }

        // =============================================================
        //  Cars_SetAudioCalls__FP8Car_tObjiiiiii
        //  Fully linear. With n = [A0+0x794] and entry = A0 + n*24 it writes:
        //    entry+0x798 = a1, entry+0x79C = a2, entry+0x7A0 = a3,
        //    entry+0x7A4 = [sp+16], entry+0x7A8 = [sp+20], entry+0x7AC = [sp+24]
        //  and then increments [A0+0x794].
        // =============================================================
        [RecompOne.Runtime.Modding.HookSlot(673)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_SetAudioCalls__FP8Car_tObjiiiiii(CpuContext c, IMemory m)
        {
            // A registered hook replaces the whole routine: when it is non-null, the _Orig body
            // does not run, so the hook must write the entry and bump the counter itself if that
            // behaviour is still wanted.
            var __hook = __HookSlots[673];
            if (__hook != null) { __hook(c, m); return; }
            Cars_SetAudioCalls__FP8Car_tObjiiiiii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_SetAudioCalls__FP8Car_tObjiiiiii_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            // The counter n at A0+1940 is reloaded before each of the six stores, so every field
            // lands in the same entry only because no store in between touches the counter.
            c.V1 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1940, c.V1); }
            uint __lhs = c.V1;
            uint __rhs = 1;
            // The shift by 1 plus the add gives 3n, and the later shift by 3 gives 24n, the byte
            // size of one six-word entry. For example, n = 2 gives 4 + 2 = 6, then 48, so the
            // fields go to A0+1992 through A0+2012.
            uint __res = __lhs << (int)__rhs;
            c.V0 = __res;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, __res, __lhs); }
            uint __t2_old = c.V0;
            uint __t3_old = c.V1;
            uint __t2 = c.V0 + c.V1;
            c.V0 = __t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, __t2, __t2_old, __t3_old); }
            uint __t2_old_2 = c.V0;
            uint __t2_2 = c.V0 << (int)3;
            c.V0 = __t2_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, __t2_2, __t2_old_2); }
            uint __a0_old_2 = c.A0;
            uint __v0_old_2 = c.V0;
            uint __v0_2 = c.A0 + c.V0;
            c.V0 = __v0_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, __v0_2, __a0_old_2, __v0_old_2); }
            // Field 0 of the entry takes the second argument register A1.
            __mem.WriteU32(c.V0 + 1944, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 1944, c.A1); }
            c.V1 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1940, c.V1); }
            uint __lhs_1 = c.V1;
            uint __rhs_1 = 1;
            uint __res_1 = __lhs_1 << (int)__rhs_1;
            c.V0 = __res_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, __res_1, __lhs_1); }
            uint __t2_old_3 = c.V0;
            uint __t3_old_1 = c.V1;
            uint __t2_3 = c.V0 + c.V1;
            c.V0 = __t2_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, __t2_3, __t2_old_3, __t3_old_1); }
            uint __t2_old_4 = c.V0;
            uint __t2_4 = c.V0 << (int)3;
            c.V0 = __t2_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, __t2_4, __t2_old_4); }
            uint __a0_old_3 = c.A0;
            uint __v0_old_4 = c.V0;
            uint __v0_3 = c.A0 + c.V0;
            c.V0 = __v0_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, __v0_3, __a0_old_3, __v0_old_4); }
            // Field 1 (entry+1948) takes A2.
            __mem.WriteU32(c.V0 + 1948, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V0 + 1948, c.A2); }
            c.V1 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1940, c.V1); }
            uint __lhs_2 = c.V1;
            uint __rhs_2 = 1;
            uint __res_2 = __lhs_2 << (int)__rhs_2;
            c.V0 = __res_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, __res_2, __lhs_2); }
            uint __t2_old_5 = c.V0;
            uint __t3_old_2 = c.V1;
            uint __t2_5 = c.V0 + c.V1;
            c.V0 = __t2_5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, __t2_5, __t2_old_5, __t3_old_2); }
            uint __t2_old_6 = c.V0;
            uint __t2_6 = c.V0 << (int)3;
            c.V0 = __t2_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, __t2_6, __t2_old_6); }
            uint __a0_old_4 = c.A0;
            uint __v0_old_6 = c.V0;
            uint __v0_4 = c.A0 + c.V0;
            c.V0 = __v0_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, __v0_4, __a0_old_4, __v0_old_6); }
            // Field 2 (entry+1952) takes A3.
            __mem.WriteU32(c.V0 + 1952, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0 + 1952, c.A3); }
            c.V1 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1940, c.V1); }
            uint __lhs_3 = c.V1;
            uint __rhs_3 = 1;
            uint __res_3 = __lhs_3 << (int)__rhs_3;
            c.V0 = __res_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, __res_3, __lhs_3); }
            uint __t2_old_7 = c.V0;
            uint __t3_old_3 = c.V1;
            uint __t2_7 = c.V0 + c.V1;
            c.V0 = __t2_7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, __t2_7, __t2_old_7, __t3_old_3); }
            uint __t2_old_8 = c.V0;
            uint __t2_8 = c.V0 << (int)3;
            c.V0 = __t2_8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, __t2_8, __t2_old_8); }
            // The last three values are taken from the stack at SP+16, +20 and +24, where the
            // caller places arguments beyond the four argument registers. V1 is reused for each of
            // them after the index has been computed.
            c.V1 = __mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16, c.V1); }
            uint __a0_old_5 = c.A0;
            uint __v0_old_8 = c.V0;
            uint __v0_5 = c.A0 + c.V0;
            c.V0 = __v0_5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, __v0_5, __a0_old_5, __v0_old_8); }
            // Field 3 (entry+1956) takes the word at SP+16.
            __mem.WriteU32(c.V0 + 1956, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 1956, c.V1); }
            c.V1 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1940, c.V1); }
            uint __lhs_4 = c.V1;
            uint __rhs_4 = 1;
            uint __res_4 = __lhs_4 << (int)__rhs_4;
            c.V0 = __res_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, __res_4, __lhs_4); }
            uint __t2_old_9 = c.V0;
            uint __t3_old_4 = c.V1;
            uint __t2_9 = c.V0 + c.V1;
            c.V0 = __t2_9;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, __t2_9, __t2_old_9, __t3_old_4); }
            uint __t2_old_10 = c.V0;
            uint __t2_10 = c.V0 << (int)3;
            c.V0 = __t2_10;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, __t2_10, __t2_old_10); }
            c.V1 = __mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 20, c.V1); }
            uint __a0_old_6 = c.A0;
            uint __v0_old_10 = c.V0;
            uint __v0_6 = c.A0 + c.V0;
            c.V0 = __v0_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, __v0_6, __a0_old_6, __v0_old_10); }
            // Field 4 (entry+1960) takes the word at SP+20.
            __mem.WriteU32(c.V0 + 1960, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 1960, c.V1); }
            c.V1 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1940, c.V1); }
            uint __lhs_5 = c.V1;
            uint __rhs_5 = 1;
            uint __res_5 = __lhs_5 << (int)__rhs_5;
            c.V0 = __res_5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, __res_5, __lhs_5); }
            uint __t2_old_11 = c.V0;
            uint __t3_old_5 = c.V1;
            uint __t2_11 = c.V0 + c.V1;
            c.V0 = __t2_11;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, __t2_11, __t2_old_11, __t3_old_5); }
            uint __t2_old_12 = c.V0;
            uint __t2_12 = c.V0 << (int)3;
            c.V0 = __t2_12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, __t2_12, __t2_old_12); }
            c.V1 = __mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 24, c.V1); }
            uint __a0_old_7 = c.A0;
            uint __v0_old_12 = c.V0;
            uint __v0_7 = c.A0 + c.V0;
            c.V0 = __v0_7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, __v0_7, __a0_old_7, __v0_old_12); }
            // Field 5 (entry+1964) takes the word at SP+24. V1 still holds this value on return.
            __mem.WriteU32(c.V0 + 1964, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 1964, c.V1); }
            // The counter is reloaded and written back one higher, so the next call fills the
            // following 24-byte entry. The add is 32-bit unsigned, and V0 holds the new count on
            // return.
            c.V0 = __mem.ReadU32(c.A0 + 1940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1940, c.V0); }
            uint __a0_old_8 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, __a0_old_8); }
            __mem.WriteU32(c.A0 + 1940, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 1940, c.V0); }
        }

        // =============================================================
        //  Cars_ResetCarCounters__Fv
        //  GP-relative leaf: 8 zero stores, no control flow.
        // =============================================================
        [RecompOne.Runtime.Modding.HookSlot(674)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_ResetCarCounters__Fv(CpuContext c, IMemory m)
        {
            // As with the other wrappers, a non-null hook in slot 674 runs instead of the zeroing
            // body.
            var __hook = __HookSlots[674];
            if (__hook != null) { __hook(c, m); return; }
            Cars_ResetCarCounters__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_ResetCarCounters__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            // Clears eight consecutive words, 32 bytes from GP+684 through GP+712. The order does
            // not matter because every value is zero and no address repeats. Register 0 in each
            // PgxpCpu.Sw marks the source as the zero register.
            __mem.WriteU32(c.GP + 684, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 684, 0); }
            __mem.WriteU32(c.GP + 688, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 688, 0); }
            __mem.WriteU32(c.GP + 692, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 692, 0); }
            __mem.WriteU32(c.GP + 696, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 696, 0); }
            __mem.WriteU32(c.GP + 700, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 700, 0); }
            __mem.WriteU32(c.GP + 704, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 704, 0); }
            __mem.WriteU32(c.GP + 708, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 708, 0); }
            __mem.WriteU32(c.GP + 712, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 712, 0); }
        }

        // =============================================================
        //  Cars_InitStats__FP8Car_tObj
        //
        //  A0 = Car_tObj*. Works on the stats block at A0+0x34C: zeroes
        //  the words at +4..+20, stores 512 at +24, zeroes two arrays of
        //  four words at +28 and +44, then zeroes the words at +60..+92.
        // =============================================================
        [RecompOne.Runtime.Modding.HookSlot(675)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_InitStats__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 675 runs instead of the initialisation body.
            var __hook = __HookSlots[675];
            if (__hook != null) { __hook(c, m); return; }
            Cars_InitStats__FP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_InitStats__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            // A1 is the loop index for the two four-word arrays, and it leaves the routine equal
            // to 4.
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            uint __a0_old = c.A0;
            // A0 itself is moved to the stats block at car+844, and all later offsets are relative
            // to that block. The caller's A0 is not restored, so after the call it points at the
            // block instead of the car. The word at offset +0 of the block is never written.
            c.A0 = c.A0 + 844;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 844, c.A0, __a0_old); }
            // V1 walks the arrays 4 bytes per pass while A0 stays fixed on the block base.
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
            // V0 holds 512 only until the store at +24. The loop's comparison then overwrites it,
            // and it ends as 0.
            c.V0 = 512;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            __mem.WriteU32(c.A0 + 4, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 4, 0); }
            __mem.WriteU32(c.A0 + 8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 8, 0); }
            __mem.WriteU32(c.A0 + 12, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12, 0); }
            __mem.WriteU32(c.A0 + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 16, 0); }
            __mem.WriteU32(c.A0 + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 20, 0); }
            __mem.WriteU32(c.A0 + 24, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 24, c.V0); }
            uint __v1_old;
            uint __v1_old_2;
            uint __v1_old_3;
            while (true)
            {
                // Pending interrupts are polled once per pass, so interrupt handlers can run
                // between the array stores.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Each pass clears one word of the array at +28 and the matching word of the array
                // at +44. Over passes 0 to 3 this covers +28, +32, +36, +40 and +44, +48, +52,
                // +56.
                __mem.WriteU32(c.V1 + 28, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 28, 0); }
                __mem.WriteU32(c.V1 + 44, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 44, 0); }
                __v1_old = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, __v1_old); }
                __v1_old_2 = c.A1;
                // A signed compare of the incremented index with 4 stops the loop after the fourth
                // pass. The index starts at 0, so the body always runs exactly four times.
                c.V0 = (uint)((int)c.A1 < (int)4 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 4, c.V0, __v1_old_2); }
                if (c.V0 == 0) { break; }
                __v1_old_3 = c.V1;
                // V1 advances only when another pass follows. After passes 0 to 2 it stands at
                // block+4, +8 and +12.
                c.V1 = c.V1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, __v1_old_3); }
            }
            // This step runs once after the loop exits, as the branch delay slot does on the exit
            // path, so V1 ends at block+16 instead of block+12.
            __v1_old_3 = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, __v1_old_3); }
            // Zeroes the nine words from +60 to +92. The +76 store comes before +72, but both are
            // zero writes to different words, so the final contents are the same.
            __mem.WriteU32(c.A0 + 60, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 60, 0); }
            __mem.WriteU32(c.A0 + 64, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 64, 0); }
            __mem.WriteU32(c.A0 + 68, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 68, 0); }
            __mem.WriteU32(c.A0 + 76, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 76, 0); }
            __mem.WriteU32(c.A0 + 72, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 72, 0); }
            __mem.WriteU32(c.A0 + 80, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 80, 0); }
            __mem.WriteU32(c.A0 + 84, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 84, 0); }
            __mem.WriteU32(c.A0 + 88, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 88, 0); }
            __mem.WriteU32(c.A0 + 92, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 92, 0); }
        }

        [RecompOne.Runtime.Modding.HookSlot(676)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_InitializeCarTablesFlagsAndCounters__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // Slot 676 follows the same pattern as the other wrappers: a registered hook runs
            // instead of the routine, and otherwise the _Orig body is called with the same context
            // and memory.
            var __hook = __HookSlots[676];
            if (__hook != null) { __hook(c, m); return; }
            Cars_InitializeCarTablesFlagsAndCounters__FP8Car_tObj_Orig(c, m);
        }
    }
}
