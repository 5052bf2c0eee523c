/*
 * These routines keep a small event table in emulated memory at fixed addresses. There are four
 * pointer slots starting at 0x80150000 minus 27772, and a queue 24 bytes after them. Arguments and
 * results pass through CpuContext registers: A0 and A1 carry inputs and V0 carries the result.
 * iSPCH_InitEventDat_Orig clears the slots, and iSPCH_FindEvent_Orig scans them through
 * iSPCH_SearchEventDat. Two readers return fields from the record that slot 0 points to, and
 * iSPCH_InitEventQueue_Orig zeroes the queue. Each public entry point first checks its hook slot
 * and runs the _Orig body only when no delegate is installed.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Searches the four slots at 0x80150000 minus 27772 (0x80149384) for the key passed in A0.
        /// Each nonzero slot goes to iSPCH_SearchEventDat with the slot's pointer in A0 and the key
        /// in A1. The first nonzero V0 ends the search and is returned unchanged. Zero slots are
        /// skipped, and if nothing matches V0 is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_FindEvent_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The 32-byte frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28. The epilogue
            // reloads all four, so the caller gets its values back.
            uint __sp1 = c.SP;
            c.SP = c.SP - 32U;
            // Each PgxpCpu call mirrors the operation before it using MIPS register numbers (29
            // SP, 16 to 18 S0 to S2, 31 RA) and runs only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __sp1); }
            mem.WriteU32(c.SP + 24U, (uint)(c.S2));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24U, (uint)(unchecked((long)c.S2))); }
            // The key is moved to S2 because A0 is overwritten with each slot's pointer before the
            // search call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            mem.WriteU32(c.SP + 20U, (uint)(c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20U, (uint)(unchecked((long)c.S1))); }
            c.S1 = 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 16U, (uint)(c.S0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, (uint)(unchecked((long)c.S0))); }
            uint __v0_2 = c.V0;
            c.S0 = c.V0 - 27772U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(-27772)), c.S0, __v0_2); }
            mem.WriteU32(c.SP + 28U, (uint)(c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28U, (uint)(unchecked((long)c.RA))); }
            // found separates a match exit, which must keep the callee's V0, from running out of
            // slots, which forces V0 to 0.
            bool found = false;
            while (true) {
                // Interrupts are polled at the top of every iteration, as in each loop here.
                Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            if (c.A0 != 0U) {
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            // RA gets this call site's fixed return address before the call, the value a MIPS jal
            // would leave.
            c.RA = 2148432756U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSPCH_SearchEventDat(c, m);
            if (c.V0 != 0U) { found = true; break; }
            }
            { uint __v0_3 = c.S1; c.S1 = c.S1 + 1U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(1)), c.S1, __v0_3); } }
            { uint __v0_4 = c.S1; c.V0 = ((int)__v0_4 < 4) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)(4)), c.V0, __v0_4); } }
            // S1 counts the slots visited. It reaches 4 after slot 3, the slti test then fails,
            // and the loop stops after exactly four slots. S0 advances by 4 only when another slot
            // follows.
            if (c.V0 == 0U) break;
            { uint __v0_5 = c.S0; c.S0 = c.S0 + 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(4)), c.S0, __v0_5); } }
            }
            if (!found) {
            { uint __s0_6 = c.S0; c.S0 = c.S0 + 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(4)), c.S0, __s0_6); } }
            c.V0 = 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            // Registers are reloaded from the frame before SP is released, while their stack words
            // are still inside the frame.
            c.RA = mem.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28U, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24U, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20U, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
            { uint __sp6 = c.SP; c.SP = c.SP + 32U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __sp6); } }
        }

        /// <summary>Hook slot 1772</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1772)]
        public static void iSPCH_InitEventDat(CpuContext c, IMemory m) {
            // A delegate in slot 1772 replaces the default body entirely, and
            // iSPCH_InitEventDat_Orig runs only when the slot is null.
            Action<CpuContext, IMemory> hook = __HookSlots[1772];
            if (hook != null) { hook(c, m); return; }
            iSPCH_InitEventDat_Orig(c, m);
        }

        /// <summary>
        /// Zeroes the four slots that iSPCH_FindEvent_Orig scans, walking downward from the last
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_InitEventDat_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V1 = 3U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint __v0_3 = c.V0; c.V0 = c.V0 - 27772U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-27772)), c.V0, __v0_3); }
            // V0 starts at the last slot, base + 12.
            uint __v0_4 = c.V0; c.V0 = c.V0 + 12U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(12)), c.V0, __v0_4); }
            while (true) {
                Interrupts.Poll(c, m);
            mem.WriteU32(c.V0, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0U); }
            uint __v1_2 = c.V1; c.V1 = c.V1 - 1U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, __v1_2); }
            // Trace: V1 goes from 3 to 2, 1, 0 and then -1 while clearing base+12, +8, +4 and +0.
            // The signed test stops after the fourth store, so V1 must start one below the slot
            // count.
            if ((int)c.V1 < 0) break;
            uint __v0_5 = c.V0; c.V0 = c.V0 - 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, __v0_5); }
            }
            uint __v0_6 = c.V0; c.V0 = c.V0 - 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, __v0_6); }
        }

        /// <summary>Hook slot 1773; original at 0x000E7BD0</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1773)]
        public static void func_800E7BD0(CpuContext c, IMemory m) {
            // Slot 1773 overrides in the same way as the other wrappers.
            Action<CpuContext, IMemory> hook = __HookSlots[1773];
            if (hook != null) { hook(c, m); return; }
            func_800E7BD0_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the word at offset 4 of the record that slot 0 points to. The first load's
        /// result becomes the base for the second load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E7BD0_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 27772U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 27772U, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 4U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4U, c.V0); }
        }

        /// <summary>Hook slot 1774; original at 0x000E7BE8</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1774)]
        public static void func_800E7BE8(CpuContext c, IMemory m) {
            // Slot 1774 overrides in the same way.
            Action<CpuContext, IMemory> hook = __HookSlots[1774];
            if (hook != null) { hook(c, m); return; }
            func_800E7BE8_Orig(c, m);
        }

        /// <summary>
        /// Same two-step read as func_800E7BD0_Orig, but takes the word at offset 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E7BE8_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 27772U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 27772U, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 8U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8U, c.V0); }
        }

        /// <summary>Hook slot 1775</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1775)]
        public static void iSPCH_InitEventQueue(CpuContext c, IMemory m) {
            // Slot 1775 overrides in the same way.
            Action<CpuContext, IMemory> hook = __HookSlots[1775];
            if (hook != null) { hook(c, m); return; }
            iSPCH_InitEventQueue_Orig(c, m);
        }

        /// <summary>
        /// Clears the queue at 0x80150000 minus 27748, 24 bytes after the slot table. It zeroes two
        /// header words, sixteen 60-byte records, and then a halfword and a word past them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_InitEventQueue_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A2 = 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.V1 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint __v1_1 = c.V1;
            c.V0 = c.V1 - 27748U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(-27748)), c.V0, __v1_1); }
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 2, c.A3); }
            c.A0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 7, c.A0); }
            uint __a0_0 = c.A0;
            // T0 marks the end of the records: 960 bytes is sixteen records of 60 bytes.
            c.T0 = c.A0 + 960U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 4, unchecked((short)960), c.T0, __a0_0); }
            // The header words at queue +0 and +4 are cleared once, outside the record loop.
            mem.WriteU32(c.V1 - 27748U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 - 27748U, 0U); }
            mem.WriteU32(c.A3 + 4U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A3 + 4U, 0U); }
            while (true) {
                Interrupts.Poll(c, m);
            c.A1 = 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.V1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
            // Each record's fields lie at A0+8 through A0+67: two halfwords, two words and a
            // twelve-word array. That span equals the 60-byte stride, so records do not overlap.
            mem.WriteU16(c.A0 + 8U, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 8U, 0U); }
            mem.WriteU16(c.A0 + 10U, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 10U, 0U); }
            mem.WriteU32(c.A0 + 12U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12U, 0U); }
            mem.WriteU32(c.A0 + 16U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 16U, 0U); }
            while (true) {
                Interrupts.Poll(c, m);
            // A3 stays the queue base and V1 is A2 + 4k, so the k-th array word lands at base + A2
            // + 20 + 4k. For record 1 (A2 = 60) with k = 0 that is base + 80, which equals A0 +
            // 20.
            uint __v1_2 = c.V1; uint __a3_1 = c.A3; c.V0 = __v1_2 + __a3_1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 7, c.V0, __v1_2, __a3_1); }
            mem.WriteU32(c.V0 + 20U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 20U, 0U); }
            { uint __a1_1 = c.A1; c.A1 = c.A1 + 1U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, __a1_1); } }
            // A1 counts the twelve array words, and the loop exits right after the store made with
            // A1 at 11.
            uint __a1_2 = c.A1; c.V0 = ((int)__a1_2 < 12) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)(12)), c.V0, __a1_2); }
            if (c.V0 == 0U) break;
            { uint __v1_3 = c.V1; c.V1 = c.V1 + 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(4)), c.V1, __v1_3); } }
            }
            uint __v1_4 = c.V1; c.V1 = c.V1 + 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(4)), c.V1, __v1_4); }
            uint __a0_5 = c.A0; c.A0 = c.A0 + 60U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)60), c.A0, __a0_5); }
            // A0 (address) and A2 (offset) both advance by 60. The signed compare still orders
            // them, because both addresses are above 0x80000000. The last record starts at
            // base+900, and base+960 is not below T0, so sixteen records are cleared.
            uint __a0_8 = c.A0; uint __t0_2 = c.T0; c.V0 = ((int)__a0_8 < (int)__t0_2) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 8, c.V0, __a0_8, __t0_2); }
            if (c.V0 == 0U) break;
            { uint __a2_1 = c.A2; c.A2 = c.A2 + 60U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)60), c.A2, __a2_1); } }
            }
            { uint __a2_3 = c.A2; c.A2 = c.A2 + 60U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)60), c.A2, __a2_3); } }
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 0x80150000 minus 26764 is queue base + 984, and minus 26772 is base + 976. Both lie
            // past the last record's end at base + 967.
            mem.WriteU32(c.V0 - 26764U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 26764U, 0U); }
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU16(c.V0 - 26772U, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 26772U, 0U); }
        }

        /// <summary>Hook slot 1776</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1776)]
        public static void iSPCH_FindEventSlot(CpuContext c, IMemory m) {
            // Slot 1776 overrides in the same way, falling back to iSPCH_FindEventSlot_Orig.
            Action<CpuContext, IMemory> hook = __HookSlots[1776];
            if (hook != null) { hook(c, m); return; }
            iSPCH_FindEventSlot_Orig(c, m);
        }
    }
}
