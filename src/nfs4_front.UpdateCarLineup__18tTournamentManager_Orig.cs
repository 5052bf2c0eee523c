/*
 * Copies each competitor entry whose word at offset 0x120 is zero into a packed lineup of 20-byte
 * slots inside the same manager object, and routes the track-prize call through a replaceable
 * hook. UpdateCarLineup__18tTournamentManager_Orig emulates MIPS code on the shared CpuContext
 * registers and PSMemory. A0 carries the object address, GetNumCompetitors__18tTournamentManager
 * returns the entry count in V0, and the loop walks 16-byte entries while A2 counts filled slots.
 * GetTrackFinishPrize__18tTournamentManagers passes control to a callback in hook slot 543 when
 * one is registered, and otherwise to its _Orig body. When Pgxp.CpuTracking is on, each guarded
 * PgxpCpu call mirrors the operation just before it.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateCarLineup__18tTournamentManager_Orig(CpuContext c, IMemory m)
        {
            PSMemory M = (PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;

            // Opens a 0x18-byte frame and saves S0 and RA at +0x10 and +0x14. S0 is reused for the
            // object address and the call below overwrites RA, so both must be restored from the
            // same slots before returning.
            prev = c.SP;
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, prev);
            M.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            M.WriteU32(c.SP + 0x14, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set to the return address that the original call instruction would leave,
            // before GetNumCompetitors__18tTournamentManager runs on the same context.
            c.RA = 0x80033728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetNumCompetitors__18tTournamentManager(c, m);
            // A2 is the next free lineup slot and A1 is the entry index; both start at zero.
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // The shift pair sign-extends the low 16 bits of the count, so 0xFFFF reads as -1. The
            // loop is skipped for any count of zero or below.
            prev = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            if ((int)c.V0 > 0)
            {
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                prev = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, prev);
                while (true)
                {
                    // Pending interrupts are polled once per iteration.
                    Interrupts.Poll(c, m);
                    prev = c.V0;
                    // Shifting the index left 16 and then arithmetically right 12 sign-extends it
                    // to 16 bits and multiplies it by 16, the entry size. Index 2 gives 0x20, so
                    // A0 points 0x20 bytes past the object base.
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, prev);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, lhs, rhs);
                    c.V0 = M.ReadU32(c.A0 + 0x120);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x120, c.V0);
                    // A nonzero word at entry+0x120 skips the entry: only the index advances, and
                    // A2 stays put.
                    if (c.V0 != 0)
                    {
                        prev = c.A1;
                        c.V0 = c.A1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 1, c.V0, prev);
                    }
                    else
                    {
                        prev = c.A1;
                        c.V0 = c.A1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 1, c.V0, prev);
                        prev = c.A2;
                        c.V0 = c.A2 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, prev);
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                        // The slot offset is A2 times 20, built as ((A2 << 2) + A2) << 2. Slot 1
                        // lands 20 bytes after slot 0, so the slot fields sit at S0 + 20*A2 +
                        // 0x178, 0x17C and 0x180.
                        prev = c.V0;
                        c.V1 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                        c.V0 = (uint)(sbyte)M.ReadU8(c.A0 + 0x11D);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, lhs, rhs);
                        lhs = 0;
                        rhs = c.V0;
                        // An unsigned 0 < value test turns the signed byte at entry+0x11D into a
                        // flag: 1 for any nonzero byte, negatives included, and 0 for zero.
                        c.V0 = lhs < rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, lhs, rhs);
                        M.WriteU32(c.V1 + 0x178, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x178, c.V0);
                        // The word at entry+0x118 and the byte at entry+0x126 are copied unchanged
                        // into the slot.
                        c.V0 = M.ReadU32(c.A0 + 0x118);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x118, c.V0);
                        M.WriteU32(c.V1 + 0x17C, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x17C, c.V0);
                        c.V0 = M.ReadU8(c.A0 + 0x126);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.A2;
                        c.A2 = c.A2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                        M.WriteU8(c.V1 + 0x180, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x180, c.V0);
                        prev = c.A1;
                        c.V0 = c.A1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 1, c.V0, prev);
                    }

                    // The incremented index is sign-extended to 16 bits and compared, signed, with
                    // the count in A3, and the loop ends once it is no longer smaller. For
                    // example, a count of 3 with entry 1 skipped fills slots 0 and 1 from entries
                    // 0 and 2.
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    prev = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, lhs, rhs);
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    prev = c.A1;
                    c.V0 = c.A1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, prev);
                }

                prev = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, prev);
            }

            // Restores RA and S0 from the frame and pops it, leaving SP as it was on entry.
            c.RA = M.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = M.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            prev = c.SP;
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(543)]
        public static void GetTrackFinishPrize__18tTournamentManagers(CpuContext c, IMemory m)
        {
            // A callback registered in slot 543 runs in place of the original body, which is then
            // not called. With no callback, the _Orig body runs.
            Action<CpuContext, IMemory> cb = __HookSlots[543];
            if (cb != null) { cb(c, m); return; }
            GetTrackFinishPrize__18tTournamentManagers_Orig(c, m);
        }
    }
}
