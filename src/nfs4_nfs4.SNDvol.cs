/*
 * Recompiled MIPS routines: a sound-volume wrapper, plus add and delete helpers for a table of 16
 * records, 16 bytes each, at 0x8013FCBC. Each public method checks its slot in __HookSlots; if a
 * hook is set, it runs only the hook, otherwise it calls the _Orig body. The bodies work directly
 * on CpuContext registers and PSMemory, taking arguments in A0 to A2 and, for SNDvol, returning
 * the result in V0. When Pgxp.CpuTracking is on, every register change is mirrored into PgxpCpu
 * using MIPS register numbers (2 is V0, 29 is SP). addsystemtask and delsystemtask share the
 * table, where a record's first word is its key and zero marks a free record.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1760)]
    public static void SNDvol(CpuContext c, IMemory m) {
        // A non-null delegate in slot 1760 replaces the body completely, so SNDvol_Orig is not run
        // at all.
        var hook = __HookSlots[1760];
        if (hook != null) { hook(c, m); return; }
        SNDvol_Orig(c, m);
    }

    /// <summary>
    /// Returns 0xFFFFFFF6 (-10) in V0 when the byte at 0x80148BD8 is zero. Otherwise it calls
    /// iSNDunsafevol with the caller's A0 and A1, between iSNDenteraudio and iSNDleaveaudio, and
    /// returns that call's V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDvol_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 0x80150000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the byte at 0x80150000 - 0x7428 = 0x80148BD8 and sign-extends it; only zero versus
        // nonzero matters below.
        c.V0 = unchecked((uint)(sbyte)memory.ReadU8(c.V0 - 0x7428U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Opens a 32-byte frame with S0 at SP+16, S1 at SP+20 and RA at SP+24; the epilogue
        // reloads from these same offsets, so the two must stay in step.
        uint oldSp = c.SP;
        c.SP = c.SP - 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
        memory.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        // A0 and A1 are copied into S0 and S1 because the MIPS calling convention does not
        // preserve argument registers across the iSNDenteraudio call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        if (c.V0 == 0U) {
            memory.WriteU32(c.SP + 24U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            c.V0 = 0xFFFFFFF6U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            memory.WriteU32(c.SP + 24U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            // RA is loaded with the address a real jal would leave, so any callee code that reads
            // RA sees the expected value.
            c.RA = 0x800E76ACU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDenteraudio(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x800E76B8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDunsafevol(c, m);
            // The iSNDunsafevol result is parked in S0 so iSNDleaveaudio cannot overwrite it
            // before it is moved back to V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E76C0U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDleaveaudio(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        c.RA = memory.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1761)]
    public static void addsystemtask(CpuContext c, IMemory m) {
        var hook = __HookSlots[1761];
        if (hook != null) { hook(c, m); return; }
        addsystemtask_Orig(c, m);
    }

    /// <summary>
    /// Stores the record {A0, A1, word at 0x8013EF90 + A2, 0} in the table. It reuses a record
    /// whose key already equals A0, or else claims a free record; if no slot qualifies, nothing is
    /// written. The counter at GP+0x16DC is raised during the search and lowered at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void addsystemtask_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.T1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
        c.V1 = 0xFFFFFFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.T2 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 3, c.T2);
        c.V0 = 0x80140000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A3 holds the counter's value before the increment and is used as the number of free
        // records to skip before one is claimed.
        c.A3 = memory.ReadU32(c.GP + 0x16DCU);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 0x16DCU, c.A3);
        // T0 walks the table from 0x80140000 - 836 = 0x8013FCBC, advancing 16 bytes per record.
        c.T0 = unchecked(c.V0 - 836U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -836, c.T0, c.V0);
        c.V0 = unchecked(c.A3 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 1, c.V0, c.A3);
        memory.WriteU32(c.GP + 0x16DCU, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x16DCU, c.V0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            // A key match overrides an earlier free pick, and a later match replaces an earlier
            // one, so the last record equal to A0 wins.
            if (c.V0 == c.T1) {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            } else if (c.V0 == 0U && c.V1 == c.T2) {
                if (c.A3 != 0U) {
                    uint prevA3 = c.A3;
                    c.A3 = unchecked(c.A3 - 1U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, prevA3);
                } else {
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                }
            }
            uint prevA0 = c.A0;
            c.A0 = unchecked(c.A0 + 1U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prevA0);
            // Covers indexes 0 through 15, leaving after the pass for index 15.
            c.V0 = (uint)((int)(c.A0) < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 16, c.V0, c.A0);
            if (c.V0 == 0U) break;
            uint prevT0 = c.T0;
            c.T0 = unchecked(c.T0 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 16, c.T0, prevT0);
        }
        uint lastT0 = c.T0;
        c.T0 = unchecked(c.T0 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 16, c.T0, lastT0);
        c.V0 = 0xFFFFFFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V1 still -1 means there was no match and no free record left after skipping, so no store
        // happens.
        if (c.V1 == c.V0) {
            c.V0 = 0x80140000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80140000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHigh = c.V0;
            c.V0 = unchecked(c.V0 - 836U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -836, c.V0, tableHigh);
            uint slotIndex = c.V1;
            // Record address = base + index * 16; for example, index 3 gives 0x8013FCBC + 48 =
            // 0x8013FCEC.
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, slotIndex);
            c.A0 = 0x80140000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Reads the word at 0x80140000 - 0x1070 = 0x8013EF90; A2 is added to it and the sum is
            // stored at offset 8.
            c.A0 = memory.ReadU32(c.A0 - 0x1070U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x1070U, c.A0);
            uint slotOffset = c.V1;
            c.V1 = unchecked(c.V1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, c.V0);
            memory.WriteU32(c.V1, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1, c.T1);
            memory.WriteU32(c.V1 + 4U, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 4U, c.A1);
            // Offset 12 is zeroed, so a reused record is reset there as well.
            memory.WriteU32(c.V1 + 12U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 12U, 0U);
            uint now = c.A0;
            c.A0 = unchecked(c.A0 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, now, c.A2);
            memory.WriteU32(c.V1 + 8U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 8U, c.A0);
        }
        // The counter is reread rather than taken from A3, which was spent on skipping; the net
        // change is zero unless other code altered it meanwhile.
        c.V0 = memory.ReadU32(c.GP + 0x16DCU);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x16DCU, c.V0);
        uint counter = c.V0;
        c.V0 = unchecked(c.V0 - 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, counter);
        memory.WriteU32(c.GP + 0x16DCU, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x16DCU, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1762)]
    public static void delsystemtask(CpuContext c, IMemory m) {
        var hook = __HookSlots[1762];
        if (hook != null) { hook(c, m); return; }
        delsystemtask_Orig(c, m);
    }

    /// <summary>
    /// Finds the first record whose key equals A0 and sets that key to zero, freeing the slot while
    /// leaving the other three words as they are. If no record matches, memory is not touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void delsystemtask_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.V0 = 0x80140000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A2 = unchecked(c.V0 - 836U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -836, c.A2, c.V0);
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
        while (true) {
            // Interrupts.Poll runs at the top of every pass, as in addsystemtask.
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // On a match, V1 holds the index and V0 becomes 1, which selects the clearing branch
            // below.
            if (c.V0 == c.A0) {
                c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, c.V1);
                break;
            }
            c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, c.V1);
            uint prevIndex = c.V1;
            c.V1 = unchecked(c.V1 + 1U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, prevIndex);
            c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, c.V1);
            // After index 15 misses, V1 is 16 and V0 is 0, which is the not-found exit.
            if (c.V0 == 0U) {
                uint lastA1 = c.A1;
                c.A1 = unchecked(c.A1 + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, lastA1);
                c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, c.V1);
                break;
            }
            uint prevA1 = c.A1;
            c.A1 = unchecked(c.A1 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, prevA1);
        }
        // Not found: only V0 is set, to 16 << 4 = 256, and nothing is stored.
        if (c.V0 == 0U) {
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        } else {
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
            c.V1 = unchecked(c.V0 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, c.V0, c.A2);
            // The key is read again and cleared only if it still equals A0.
            c.V0 = memory.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            if (c.V0 == c.A0) {
                memory.WriteU32(c.V1, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0U);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1763)]
    public static void systemtask(CpuContext c, IMemory m) {
        // A hook in slot 1763 runs instead of systemtask_Orig; with no hook, the call goes on to
        // systemtask_Orig.
        var hook = __HookSlots[1763];
        if (hook != null) { hook(c, m); return; }
        systemtask_Orig(c, m);
    }
}
