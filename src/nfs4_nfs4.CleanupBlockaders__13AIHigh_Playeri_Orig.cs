/*
 * Walks a list of entries and releases every one that is bound to the object passed in A0, using a
 * CpuContext and PSMemory for registers and memory. A flag chosen from two fields of that object
 * decides whether state-2 entries are included alongside state-1 and state-4 entries. Each match
 * has its state word cleared and is passed with a zero second argument to
 * AssignToPlayer__10AIHigh_CopP13AIHigh_Player. A second method routes
 * HandlePullOver__13AIHigh_Player through hook slot 183, falling back to its _Orig form when no
 * hook is set. When Pgxp.CpuTracking is on, every register or memory step is mirrored to PgxpCpu.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the owner pointer in A0 and a flag in A1. It keeps S0 to S4 across the loop and
        /// restores them, with RA, from a 40-byte stack frame before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CleanupBlockaders__13AIHigh_Playeri_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // Reads and writes go through the PSMemory view of m, so m must be a PSMemory or the
            // cast throws.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            // The dbg locals hold operand values from before an update, so the tracking call gets
            // the old input as well as the new result.
            uint dbg1;
            uint dbg5;
            uint dbg6;
            uint dbg9;
            uint dbg10;
            uint dbg11;
            uint dbg12;
            uint dbg13;
            uint dbg14;
            uint dbg15;
            // Opens the 40-byte frame; saved registers sit at SP+16 through SP+36, and every one
            // is reloaded at L2.
            c.SP = c.SP - 40u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)29, (byte)29, (short)-40, c.SP, c.SP + 40u);
            b.WriteU32(c.SP + 28u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)19, c.SP + 28u, c.S3);
            // S3 holds the owner pointer for the whole loop; entries are matched against it at the
            // A1+4 compare.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)19, (byte)4, c.S3);
            b.WriteU32(c.SP + 36u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 32u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)20, c.SP + 32u, c.S4);
            b.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)18, c.SP + 24u, c.S2);
            b.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)17, c.SP + 20u, c.S1);
            b.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)16, c.SP + 16u, c.S0);
            // V1 is the object that A0 points to; its words at +936 and +912 choose the
            // include-state-2 flag.
            c.V1 = b.ReadU32(c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)3, c.S3, c.V1);
            c.V0 = b.ReadU32(c.V1 + 936u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)2, c.V1 + 936u, c.V0);
            // Although S2 is cleared here, this path falls through to the S2 = 1 step below. A
            // positive +936 word therefore sets the flag.
            if ((int)c.V0 > 0)
            {
                c.S2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)18, (byte)0, c.S2);
            }
            else
            {
            c.S2 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)18, (byte)0, c.S2);
                c.V0 = b.ReadU32(c.V1 + 912u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)2, c.V1 + 912u, c.V0);
                dbg1 = c.V0;
                // Signed compare: V0 becomes 1 when the +912 word is below 2, so values of 2 or
                // more fall through and set the flag.
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti((byte)2, (byte)2, (short)2, c.V0, dbg1);
                if (c.V0 != 0)
                {
                    // With +936 not positive and +912 below 2, the caller's A1 decides. Nonzero A1
                    // still sets S2 to 1, while zero A1 jumps to L0 with S2 still 0.
                    if (c.A1 != 0u)
                    {
                        c.S1 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)17, (byte)0, c.S1);
                    }
                    else
                    {
                        c.S1 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)17, (byte)0, c.S1);
                        goto L0;
                    }
                }
            }
            // Reached on every path except the zero-A1 case, so S2 is 0 only when +936 <= 0, +912
            // < 2 and A1 == 0.
            c.S2 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const((byte)18, c.S2);
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)17, (byte)0, c.S1);
        L0:
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui((byte)2, c.V0);
            // S4 is the base of a table of words indexed by an entry's +596 field. S0 is a cursor
            // that advances 4 bytes per pass, and S1 counts passes from 0.
            c.S4 = c.V0 - 9836u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)20, (byte)2, (short)-9836, c.S4, c.V0);
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui((byte)2, c.V0);
            c.S0 = c.V0 + 3448u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)16, (byte)2, (short)3448, c.S0, c.V0);
        L1:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui((byte)2, c.V0);
            // The limit is reloaded from memory on each pass rather than cached, so a change made
            // during the AssignToPlayer call takes effect at once. The signed test exits when S1
            // >= limit, and a limit of 0 or less runs no passes.
            c.V0 = b.ReadU32(c.V0 - 9472u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)2, c.V0 - 9472u, c.V0);
            dbg5 = c.S1;
            dbg6 = c.V0;
            c.V0 = (uint)((int)dbg5 < (int)dbg6 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt((byte)2, (byte)17, (byte)2, c.V0, dbg5, dbg6);
            if (c.V0 == 0)
            {
                goto L2;
            }
            c.V0 = b.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)2, c.S0, c.V0);
            // Example: a +596 value of 3 is shifted to 12, so the entry pointer is read from
            // S4+12.
            c.V0 = b.ReadU32(c.V0 + 596u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)2, c.V0 + 596u, c.V0);
            dbg9 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll((byte)2, (byte)2, (byte)2, c.V0, dbg9);
            dbg12 = c.V0;
            c.V0 = dbg12 + c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add((byte)2, (byte)2, (byte)20, c.V0, dbg12, c.S4);
            c.A0 = b.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)4, c.V0, c.A0);
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const((byte)2, c.V0);
            // A0+32 is the entry's state word. Values 1 and 4 are always checked for ownership, 2
            // only when S2 is nonzero, and any other value skips to L3.
            c.V1 = b.ReadU32(c.A0 + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)3, c.A0 + 32u, c.V1);
            dbg10 = c.V1;
            if (dbg10 == c.V0)
            {
                c.A1 = c.A0 + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)5, (byte)4, (short)32, c.A1, c.A0);
            }
            else
            {
            c.A1 = c.A0 + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)5, (byte)4, (short)32, c.A1, c.A0);
                c.V0 = 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const((byte)2, c.V0);
                if (dbg10 == c.V0)
                {
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const((byte)2, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const((byte)2, c.V0);
                    if (dbg10 != c.V0 || c.S2 == 0u)
                    {
                        goto L3;
                    }
                }
            }
            // A0+36 is compared with the owner pointer from S3, so only entries bound to this
            // owner are released.
            c.V0 = b.ReadU32(c.A1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)2, c.A1 + 4u, c.V0);
            dbg11 = c.V0;
            if (dbg11 == c.S3)
            {
                // The state word is zeroed before the call, so the entry no longer matches states
                // 1, 2 or 4 on any later pass.
                b.WriteU32(c.A1, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw((byte)0, c.A1, 0u);
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move((byte)5, (byte)0, c.A1);
                // RA gets a fixed value before the call, as a jump-and-link would set it. The
                // value saved in the prologue is restored at L2.
                c.RA = 2147890496u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const((byte)31, c.RA);
                // Called with A0 set to the entry and A1 set to 0. After the call the loop reads
                // only S registers and memory.
                Recompiled.nfs4_nfs4.AssignToPlayer__10AIHigh_CopP13AIHigh_Player(c, m);
            }
        L3:
            dbg13 = c.S0;
            c.S0 = c.S0 + 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)16, (byte)16, (short)4, c.S0, dbg13);
            dbg14 = c.S1;
            c.S1 = c.S1 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)17, (byte)17, (short)1, c.S1, dbg14);
            goto L1;
        L2:
            c.RA = b.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)31, c.SP + 36u, c.RA);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw((byte)16, c.SP + 16u, c.S0);
            dbg15 = c.SP;
            c.SP = c.SP + 40u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi((byte)29, (byte)29, (short)40, c.SP, dbg15);
			return;
		}
        /// <summary>
        /// Dispatch point for hook slot 183; a registered hook fully replaces the default
        /// behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(183)]
        public static void HandlePullOver__13AIHigh_Player(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[183];
            // The hook gets the same context and memory, and the return skips the _Orig body, so
            // the two never both run.
            if (__hook != null) { __hook(c, m); return; }
			HandlePullOver__13AIHigh_Player_Orig(c, m);
		}
    }
}
