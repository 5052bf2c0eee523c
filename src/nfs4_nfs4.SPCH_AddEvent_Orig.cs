/*
 * Adds an event record to a fixed table in memory, working on MIPS-style registers in a CpuContext
 * and a PSMemory image. SPCH_AddEvent_Orig looks up an event descriptor using the first word of
 * the argument block in A0. It gates the add with iSPCH_Rand, asks iSPCH_FindEventSlot for a slot
 * index, then fills a 60-byte entry with the descriptor pointer, the current tick, a per-tick
 * sequence number and twelve words copied from the argument block, and increments a shared count.
 * The last tick, the sequence counter, the count and the entries all sit at fixed addresses just
 * below 0x80150000. iSPCH_ChooseEvent runs a registered hook for slot 1778 if there is one, or
 * else falls back to iSPCH_ChooseEvent_Orig.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Register-level routine: the argument pointer arrives in A0 and V0 is 0 on return. S0–S2
        /// and RA are saved in a 32-byte stack frame and restored before returning, so callers get
        /// them back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SPCH_AddEvent_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // u1..u26 capture source operand values before a register is overwritten, so the PGXP
            // tracking calls receive the inputs as they were before each update.
            uint u1;
            uint u2;
            uint u3;
            uint u4;
            uint u5;
            uint u6;
            uint u7;
            uint u8;
            uint u9;
            uint u10;
            uint u11;
            uint u12;
            uint u13;
            uint u14;
            uint u15;
            uint u16;
            uint u17;
            uint u18;
            uint u19;
            uint u20;
            uint u21;
            uint u22;
            uint u23;
            uint u24;
            uint u25;
            uint u26;

            // When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu with register numbers
            // (29 = SP, 31 = RA, 16–18 = S0–S2, 2 = V0, 4 = A0) and the values involved.
            var oldSp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, (oldSp - 32), oldSp);
            // Callee-saved S0–S2 and RA are spilled at SP+16..SP+28 and reloaded from the same
            // slots at the end. S2 then holds the argument pointer across all the calls below.
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24), c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 28), c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            // The first word of the argument block is the key passed to iSPCH_FindEvent. A zero
            // result means no descriptor, and the method returns 0 without touching the table.
            c.A0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            // RA is loaded with a guest return address before each call, mirroring a
            // jump-and-link.
            c.RA = 0x800E7DC8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800E7DC8u);
            iSPCH_FindEvent(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            if (c.S1 != 0)
            {
                // The signed byte at descriptor offset 9 is a threshold, compared below against
                // the result of iSPCH_Rand called with 100.
                c.S0 = (uint)(sbyte)mem.ReadU8((c.S1 + 9));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                c.A0 = 100;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, 100);
                c.RA = 0x800E7DE0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800E7DE0u);
                iSPCH_Rand(c, m);
                u1 = c.S0;
                u2 = c.V0;
                // S0 becomes 1 when the threshold is below the random value, and only 0 continues.
                // For example, threshold 30 proceeds on a draw of 30 or less and stops on 31 or
                // more.
                c.S0 = (uint)((int)u1 < (int)u2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 16, 2, c.S0, u1, u2);
                if (c.S0 == 0)
                {
                    // The halfword at descriptor offset 4 is passed to iSPCH_FindEventSlot. A
                    // negative slot index ends the add with nothing written.
                    c.A0 = mem.ReadU16((c.S1 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S1 + 4), c.A0);
                    c.RA = 0x800E7DF8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800E7DF8u);
                    iSPCH_FindEventSlot(c, m);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    if ((int)c.S0 >= 0)
                    {
                        c.RA = 0x800E7E0Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800E7E0Cu);
                        // The tick returned by gettick in V0 is compared with the last tick stored
                        // at 0x80150000-26764.
                        gettick(c, m);
                        c.V1 = 0x80150000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80150000u);
                        c.V1 = mem.ReadU32(c.V1 - 26764);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 26764, c.V1);
                        c.A3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                        // A different tick resets the shared halfword sequence counter at
                        // 0x80150000-26772 to 0, while an equal tick increments it. Entries added
                        // within one tick therefore get 0, 1, 2 and so on.
                        if (c.A3 != c.V1)
                        {
                            c.V0 = 0x80150000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80150000u);
                            mem.WriteU16((c.V0 - 26772), (ushort)(0 & 0xFFFFu));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 26772, 0);
                        }
                        else
                        {
                            c.V0 = 0x80150000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80150000u);
                            c.V1 = 0x80150000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80150000u);
                            c.V0 = mem.ReadU16(c.V1 - 26772);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 26772, c.V0);
                            u3 = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, u3);
                            mem.WriteU16((c.V1 - 26772), (ushort)(c.V0 & 0xFFFFu));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 26772, c.V0);
                        }
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.V0 = 0x80150000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80150000u);
                        // T0 holds the table base 0x80150000-27748. Its first word is a count, and
                        // entry fields are addressed as base + slot*60 plus offsets 8 to 67.
                        u4 = c.V0;
                        c.V0 = c.V0 - 27748;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27748, c.V0, u4);
                        c.T0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        u5 = c.S0;
                        // slot*60 is computed as ((slot<<4) - slot) << 2. For slot 2 that is 32 -
                        // 2 = 30, then 30*4 = 120.
                        c.V0 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, u5);
                        u6 = c.V0;
                        u7 = c.S0;
                        c.V0 = u6 - u7;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, u6, u7);
                        u8 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, u8);
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.V0 = 0x80150000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80150000u);
                        // The current tick becomes the last-seen tick, which the next call
                        // compares against.
                        mem.WriteU32((c.V0 - 26764), (uint)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 - 26764, c.A3);
                        c.V0 = 0x80150000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80150000u);
                        c.V1 = mem.ReadU16(c.V0 - 26772);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 26772, c.V1);
                        u9 = c.A1;
                        u10 = c.T0;
                        c.V0 = u9 + u10;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 8, c.V0, u9, u10);
                        // Entry fields: +16 holds the descriptor pointer, +12 the tick and +10 the
                        // sequence number.
                        mem.WriteU32((c.V0 + 16), (uint)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 16, c.S1);
                        mem.WriteU32((c.V0 + 12), (uint)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 12, c.A3);
                        mem.WriteU16((c.V0 + 10), (ushort)(c.V1 & 0xFFFFu));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 10, c.V1);
                        // Copies 12 words from the argument block, starting with the lookup key,
                        // into entry offsets 20..64. A2 counts words, A0 walks the source, and A1
                        // advances by 4 so that A1+T0 tracks the destination.
                        while (true)
                        {
                            // Interrupts are polled once for each copied word.
                            Interrupts.Poll(c, m);
                            c.V1 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                            u11 = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, u11);
                            u12 = c.A1;
                            u13 = c.T0;
                            c.V0 = u12 + u13;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 8, c.V0, u12, u13);
                            mem.WriteU32((c.V0 + 20), (uint)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20, c.V1);
                            u14 = c.A2;
                            c.A2 = c.A2 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, u14);
                            u16 = c.A2;
                            c.V0 = (uint)((int)c.A2 < 12 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 12, c.V0, u16);
                            if (c.V0 == 0)
                                break;
                            u15 = c.A1;
                            c.A1 = c.A1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, u15);
                        }
                        u17 = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, u17);
                        c.V1 = 0x80150000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80150000u);
                        // Increments the shared 32-bit count held in the table's first word.
                        c.V0 = mem.ReadU32(c.V1 - 27748);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27748, c.V0);
                        u18 = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, u18);
                        mem.WriteU32((c.V1 - 27748), (uint)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27748, c.V0);
                        u19 = c.V1;
                        c.V1 = c.V1 - 27748;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -27748, c.V1, u19);
                        // The entry address is rebuilt from the slot because the copy loop
                        // advanced A1. Halfword +8 is then set to 1 as the final store, after
                        // every other field is written.
                        u20 = c.S0;
                        c.V0 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, u20);
                        u21 = c.V0;
                        u22 = c.S0;
                        c.V0 = u21 - u22;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, u21, u22);
                        u23 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, u23);
                        u24 = c.V0;
                        u25 = c.V1;
                        c.V0 = u24 + u25;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u24, u25);
                        c.V1 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, 1);
                        mem.WriteU16((c.V0 + 8), (ushort)(c.V1 & 0xFFFFu));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 8, c.V1);
                    }
                }
            }
            // Restores the saved registers. V0 is 0 on every path out.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 28), c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24), c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            u26 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, u26);
        }

        /// <summary>
        /// Dispatch stub for hook slot 1778. A non-null delegate in __HookSlots replaces
        /// iSPCH_ChooseEvent_Orig for this call and gets the same context and memory, so any hook
        /// must leave the registers as the original would.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1778)]
        public static void iSPCH_ChooseEvent(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1778];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            iSPCH_ChooseEvent_Orig(c, m);
        }
    }
}
