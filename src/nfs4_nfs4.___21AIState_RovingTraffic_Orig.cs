/*
 * Handlers that take a record address in A0 and a flag in A1. Most of them write a fixed word into
 * the record's word at offset 4 and change fields of the object whose address sits in the record's
 * first word. They call func_80070330 only when bit 0 of A1 is set. Every hook-slot method reads
 * its entry in __HookSlots and, when one is installed, runs it in place of the matching _Orig
 * body; otherwise that body runs on the same CpuContext and memory. The bodies keep registers in
 * c, data in the PSMemory that m must be, and a 24-byte stack frame that holds RA at SP+16 around
 * the possible call.
 */
using System;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Clears four words at offsets 1800 to 1812 of the object that the record's first word
        /// points to, and clears bit 11 of that object's word at 608. It leaves 0x80055E10 at
        /// record+4. When bit 0 of A1 is set, it calls func_80070330 with A0 = record and A1 = 1.
        /// It returns with SP and RA as they were on entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___21AIState_RovingTraffic_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory, before any register
            // has been changed.
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___prev_SP = c.SP;
            // Opens a 24-byte frame; the add of 24 at the end must match it so that SP leaves with
            // its entry value.
            c.SP = c.SP - 24U;
            // Each tracking call follows its operation and passes register numbers (29 is SP, 31
            // is RA, 2 is V0) with the new and previous values; keep each pair together when
            // editing a step.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, ___prev_SP);
            // A0 is copied to A2 because A0 is reused below for the object pointer, while A2 keeps
            // the record address for the stores at offset 4 and for the call.
            c.A2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, c.A2);
            // V0 is built in two steps: 2147811328 (0x80050000) plus 23856 gives 0x80055D30, the
            // first value stored at record+4.
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // RA is saved because the call path loads RA with a constant, overwriting the caller's
            // value; the reload at the end puts the caller's value back.
            mem.WriteU32(c.SP + 16U, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            // V1 takes the pointer held in the record's first word; the three zero stores below go
            // into the object it points to.
            c.V1 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2, c.V1);
            uint ___prev_V0 = c.V0;
            c.V0 = c.V0 + 23856U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 23856, c.V0, ___prev_V0);
            // Both branches below replace this with 0x80055E10, so after return the word holds
            // 0x80055E10 whatever A1 was.
            mem.WriteU32(c.A2 + 4U, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
            // Zeroes the words at 1808, 1804 and 1800 in falling order; each Sw report names
            // register 0 as the source because the value is the constant zero.
            mem.WriteU32(c.V1 + 1808U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 1808U, 0U);
            mem.WriteU32(c.V1 + 1804U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 1804U, 0U);
            mem.WriteU32(c.V1 + 1800U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 1800U, 0U);
            // The record's first word is read again instead of reusing V1; it yields the same
            // pointer unless one of the stores above landed on the record itself.
            c.V0 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
            mem.WriteU32(c.V0 + 1812U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 1812U, 0U);
            // A0 now holds the object pointer, for the read-modify-write of its word at offset
            // 608.
            c.A0 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A2, c.A0);
            uint ___prev_A1 = c.A1;
            // Only bit 0 of A1 is kept, and the masked value stays in A1 for func_80070330. For
            // example, A1 = 2 gives 0 and skips the call, while A1 = 3 gives 1 and makes it.
            c.A1 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1, c.A1, ___prev_A1);
            c.V0 = mem.ReadU32(c.A0 + 608U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 608U, c.V0);
            // 4294965247 is 0xFFFFF7FF, so the AND clears bit 11 (0x800) of the word at 608 and
            // keeps every other bit; a word of 0x00000C01 becomes 0x00000401.
            c.V1 = 4294965247U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            uint a = c.V0;
            uint b = c.V1;
            c.V0 = (uint)(a & b);
            // Bitwise receives both inputs and the result so the tracker can follow the AND.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, a, b);
            mem.WriteU32(c.A0 + 608U, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 608U, c.V0);
            // 0x80050000 plus 24080 gives 0x80055E10, the value written to record+4 on both paths.
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0_5 = c.V0;
            c.V0 = c.V0 + 24080U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24080, c.V0, ___prev_V0_5);
            // Both branches store the same word; they differ only in whether func_80070330 runs
            // afterwards.
            if (c.A1 == 0U)
            {
                mem.WriteU32(c.A2 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.A2 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
                // A0 is set back to the record address because it held the object pointer;
                // func_80070330 therefore receives A0 = record and A1 = 1.
                c.A0 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 6, c.A0);
                // RA is loaded with a fixed constant before the call; the copy saved at SP+16
                // restores the caller's value afterwards.
                c.RA = 2147954720;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            // Runs on both paths: reloads RA from the frame and pops the 24 bytes, so SP and RA
            // leave as they came in.
            c.RA = mem.ReadU32(c.SP + 16U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint ___prev_SP_1 = c.SP;
            c.SP = c.SP + 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, ___prev_SP_1);
            return;
        }
        /// <summary>
        /// Hook slot 412: when __HookSlots[412] holds a delegate, it runs instead of
        /// func_80073030_Orig and the method returns at once; a null entry falls through to that
        /// body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(412)]
        public static void func_80073030(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[412];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            func_80073030_Orig(c, m);
        }
        /// <summary>
        /// Returns at once; it touches no register, memory or stack, so the caller's context is
        /// left exactly as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80073030_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            return;
        }
        /// <summary>
        /// Hook slot 413: an installed delegate replaces ___17AIState_NonActive_80072758_Orig
        /// entirely; otherwise that body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(413)]
        public static void ___17AIState_NonActive_80072758(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[413];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            ___17AIState_NonActive_80072758_Orig(c, m);
        }
        /// <summary>
        /// Sets the byte at offset 145 of the object pointed to by the record's first word to 1,
        /// and leaves 0x80055E10 at record+4. If bit 0 of A1 is set, it calls func_80070330 with A0
        /// still the record and A1 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___17AIState_NonActive_80072758_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___prev_SP = c.SP;
            c.SP = c.SP - 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, ___prev_SP);
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0 = c.V0;
            // 0x80050000 plus 23920 gives 0x80055D70, written to record+4 and then replaced on
            // both branches below.
            c.V0 = c.V0 + 23920U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 23920, c.V0, ___prev_V0);
            mem.WriteU32(c.SP + 16U, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            // A0 is never overwritten in this body, so it is not copied to A2; it still holds the
            // record for the stores at +4 and for the call.
            mem.WriteU32(c.A0 + 4U, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
            // V0 = 1 is the byte stored at object+145; the cast to byte keeps only its low 8 bits.
            c.V0 = 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
            uint ___prev_A1 = c.A1;
            c.A1 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1, c.A1, ___prev_A1);
            mem.WriteU8(c.V1 + 145U, (byte)c.V0);
            // The byte store is reported through InvalidateMem, unlike the word stores, which use
            // Sw.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 145U, c.V0);
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0_6 = c.V0;
            // 0x80050000 plus 24080 gives 0x80055E10 again, the word each body here leaves at
            // record+4.
            c.V0 = c.V0 + 24080U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24080, c.V0, ___prev_V0_6);
            if (c.A1 == 0U)
            {
                mem.WriteU32(c.A0 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
                // No move into A0 is needed before the call, since A0 has held the record since
                // entry.
                c.RA = 2147954804;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint ___prev_SP_1 = c.SP;
            c.SP = c.SP + 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, ___prev_SP_1);
            return;
        }
        /// <summary>
        /// Hook slot 414: an installed delegate runs in place of ___12AIState_Idle_Orig; a null
        /// entry runs that body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(414)]
        public static void ___12AIState_Idle(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[414];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            ___12AIState_Idle_Orig(c, m);
        }
        /// <summary>
        /// Same frame and flag handling as the RovingTraffic body, but its only change to the
        /// pointed-to object is clearing bit 10 of the word at offset 608. Record+4 ends as
        /// 0x80055E10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___12AIState_Idle_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___prev_SP = c.SP;
            c.SP = c.SP - 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, ___prev_SP);
            c.A2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, c.A2);
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0 = c.V0;
            // 0x80050000 plus 24016 gives 0x80055DD0, the first value stored to record+4.
            c.V0 = c.V0 + 24016U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24016, c.V0, ___prev_V0);
            mem.WriteU32(c.SP + 16U, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            // A0 is overwritten with the object pointer here; this is why the record was copied to
            // A2 first and is moved back into A0 before the call.
            c.A0 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A2, c.A0);
            // 4294966271 is 0xFFFFFBFF, which clears bit 10 (0x400): a word of 0x00000C01 becomes
            // 0x00000801. Bit 11, the one the RovingTraffic body clears, is left as it is.
            c.V1 = 4294966271U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            mem.WriteU32(c.A2 + 4U, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 608U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 608U, c.V0);
            uint ___prev_A1 = c.A1;
            c.A1 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1, c.A1, ___prev_A1);
            uint a = c.V0;
            uint b = c.V1;
            c.V0 = (uint)(a & b);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, a, b);
            mem.WriteU32(c.A0 + 608U, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 608U, c.V0);
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0_5 = c.V0;
            c.V0 = c.V0 + 24080U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24080, c.V0, ___prev_V0_5);
            if (c.A1 == 0U)
            {
                mem.WriteU32(c.A2 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.A2 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4U, c.V0);
                // Restores A0 to the record before calling func_80070330, which then sees A1 = 1.
                c.A0 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 6, c.A0);
                c.RA = 2147954892;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint ___prev_SP_1 = c.SP;
            c.SP = c.SP + 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, ___prev_SP_1);
            return;
        }
        /// <summary>
        /// Hook slot 415: an installed delegate runs in place of func_800730DC_Orig; a null entry
        /// runs that body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(415)]
        public static void func_800730DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[415];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            func_800730DC_Orig(c, m);
        }
        /// <summary>
        /// Only the flag step: writes 0x80055E10 to record+4, then calls func_80070330 with A0
        /// unchanged and A1 = 1 when bit 0 of A1 is set. It matches func_80073118_Orig except for
        /// the constant put in RA before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800730DC_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___prev_SP = c.SP;
            c.SP = c.SP - 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, ___prev_SP);
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0 = c.V0;
            c.V0 = c.V0 + 24080U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24080, c.V0, ___prev_V0);
            uint ___prev_A1 = c.A1;
            c.A1 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1, c.A1, ___prev_A1);
            // The save runs on the no-call path too, so the unconditional reload at the end always
            // reads a value this method stored.
            mem.WriteU32(c.SP + 16U, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            if (c.A1 == 0U)
            {
                mem.WriteU32(c.A0 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
                c.RA = 2147954944;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint ___prev_SP_1 = c.SP;
            c.SP = c.SP + 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, ___prev_SP_1);
            return;
        }
        /// <summary>
        /// Hook slot 416: an installed delegate runs in place of func_80073110_Orig; a null entry
        /// runs that body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(416)]
        public static void func_80073110(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[416];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            func_80073110_Orig(c, m);
        }
        /// <summary>
        /// Sets V0 to 0 and returns, with no stack frame and no memory access; callers that read V0
        /// get 0. The tracker records this as a move from register 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80073110_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        /// <summary>
        /// Hook slot 417: an installed delegate runs in place of func_80073118_Orig; a null entry
        /// runs that body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(417)]
        public static void func_80073118(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[417];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            func_80073118_Orig(c, m);
        }
        /// <summary>
        /// Same steps as func_800730DC_Orig, including the write of 0x80055E10 to record+4 and the
        /// conditional call with A1 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80073118_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___prev_SP = c.SP;
            c.SP = c.SP - 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, ___prev_SP);
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___prev_V0 = c.V0;
            c.V0 = c.V0 + 24080U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24080, c.V0, ___prev_V0);
            uint ___prev_A1 = c.A1;
            c.A1 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1, c.A1, ___prev_A1);
            mem.WriteU32(c.SP + 16U, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            if (c.A1 == 0U)
            {
                mem.WriteU32(c.A0 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 4U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4U, c.V0);
                // RA gets 2147955004 here, against 2147954944 in func_800730DC_Orig; this is the
                // only value that differs between the two bodies.
                c.RA = 2147955004;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint ___prev_SP_1 = c.SP;
            c.SP = c.SP + 24U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, ___prev_SP_1);
            return;
        }
        /// <summary>
        /// Hook slot 418: an installed delegate runs in place of
        /// Init__24AITrigger_TriggerManagerPc_Orig; otherwise that method runs with the same
        /// context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(418)]
        public static void Init__24AITrigger_TriggerManagerPc(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> fn = __HookSlots[418];
            if (fn != null)
            {
                fn(c, m);
                return;
            }
            Init__24AITrigger_TriggerManagerPc_Orig(c, m);
        }
    }
}
