/*
 * Runs a one-time set-up guarded by the halfword flag at 0x801D5828, reachable through hook slot
 * 23. On first use it clears the interrupt mask, copies the read-back value to the address at
 * 0x801D68B4, and writes 0x33333333 through the pointer at 0x801D68BC. It then calls helpers on
 * addresses starting at the flag and sets the flag. It stores startIntrVSync_main's and
 * startIntrDMA_main's results at offsets 20 and 4 of the callback table at 0x801D68B0. It ends
 * with ExitCriticalSection_main and returns 0x801D5828.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

public static partial class nfs4_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(23)]
    public static void func_801D0904(CpuContext c, IMemory m) {
            // An action in slot 23 replaces the whole set-up, including setting the flag.
            var slotAction = __HookSlots[23];
            if (slotAction != null) { slotAction(c, m); return; }
        func_801D0904_Orig(c, m);
    }

    /// <summary>
    /// One-time set-up: returns 0 at once if the flag at 0x801D5828 is nonzero, otherwise runs the
    /// set-up and returns the flag's address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0904_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // The 24-byte frame saves S0 at SP+16 and RA at SP+20, and both paths restore them at the
        // end.
        uint _5762__tmp_1 = c.SP;
        c.SP = (UInt32)(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)(-24), c.SP, _5762__tmp_1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (UInt32)(Int32)((c.SP + 16u)), c.S0);
        // S0 = 0x801D0000 + 22568 = 0x801D5828, the flag address. It is the base for later helper
        // arguments, and the code relies on it surviving the calls below.
        c.S0 = 0x801D0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.S0, c.S0);
        uint _5783__tmp_1 = c.S0;
        c.S0 = (UInt32)(c.S0 + 22568u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (Int16)22568, c.S0, _5783__tmp_1);
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (UInt32)(Int32)((c.SP + 20u)), c.RA);
        // Any nonzero halfword, not only 1, counts as already initialised.
        c.V0 = mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(Int32)(c.S0), c.V0);
        if (c.V0 != 0u)
        {
            // On the early-return path V0 = 0, and nothing but the frame is written.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegister.V0, CpuRegister.R0, c.V0);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegister.V0, CpuRegister.R0, c.V0);
            // V1 takes the pointer at 0x801D68B4 and V0 the mask pointer at 0x801D68B8; both are
            // loaded before the mask store.
            c.V1 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V1, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 26804u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(Int32)((c.V1 + 26804u)), c.V1);
            c.V0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V0, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 26808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 26808u)), c.V0);
            // 858980352 is 0x33330000, the upper half of the value completed below.
            c.A1 = 858980352u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.A1, c.A1);
            // The mask is cleared to 0 and read back; the read-back value is what goes to the
            // address held at 0x801D68B4.
            mem.WriteU16(c.V0, (UInt16)(UInt32)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh((UInt32)(0u & 0x1Fu), (uint)(Int32)(c.V0), (UInt32)(0));
            c.V0 = mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(Int32)(c.V0), c.V0);
            uint _5838__tmp_1 = c.A1;
            // A1 becomes 0x33330000 | 0x3333 = 0x33333333, stored through the pointer at
            // 0x801D68BC.
            c.A1 = (UInt32)(c.A1 | 13107u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (UInt16)13107, c.A1, _5838__tmp_1);
            // The stored value is the read-back mask, not a constant 0, so whatever the mask
            // location returns after the clear is copied.
            mem.WriteU16(c.V1, (UInt16)(UInt32)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(Int32)(c.V1), c.V0);
            c.V0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V0, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 26812u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 26812u)), c.V0);
            // func_801D0E0C is called with A0 = 0x801D5828 and A1 = 1050.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegister.A0, CpuRegister.S0, c.A0);
            mem.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(Int32)(c.V0), c.A1);
            c.A1 = 1050u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.A1, c.A1);
            c.RA = 0x801D0964u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            func_801D0E0C(c, mem);
            uint _5873__tmp_1 = c.S0;
            // This address is 56 bytes past the flag; func_801D0E50 later receives the same
            // address as S0 - 4.
            c.A0 = (UInt32)(c.S0 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (Int16)56, c.A0, _5873__tmp_1);
            c.RA = 0x801D096Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            func_801D0E80(c, mem);
            // func_801D09DC runs only when func_801D0E80, given A0 = 0x801D5860, returns nonzero.
            if (c.V0 != 0u)
            {
                c.RA = 0x801D097Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
                func_801D09DC(c, mem);
            }
            // S0 moves to 0x801D0000 + 22628 = 0x801D5864, and the flag stays reachable as S0 -
            // 60.
            c.S0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.S0, c.S0);
            uint _5896__tmp_1 = c.S0;
            c.S0 = (UInt32)(c.S0 + 22628u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (Int16)22628, c.S0, _5896__tmp_1);
            // A0 = 0x801D5860, and the word at 0x801D5864 is set to 0x801D6840 (S0 + 4060) before
            // func_801D0E50 is called.
            c.A0 = (UInt32)(c.S0 - 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (Int16)(-4), c.A0, c.S0);
            c.V0 = (UInt32)(c.S0 + 4060u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (Int16)4060, c.V0, c.S0);
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(Int32)(c.S0), c.V0);
            c.RA = 0x801D0994u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            func_801D0E50(c, mem);
            // V0 = 1 is the value written into the flag just below.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.V0, c.V0);
            // S0 - 60 is 0x801D5828: the flag is set here, before the interrupt handlers start, so
            // a later call takes the early-return path.
            mem.WriteU16((UInt32)((UInt32)(c.S0 - 60)), (UInt16)(UInt32)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(Int32)((c.S0 - 60u)), c.V0);
            c.RA = 0x801D09A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            // The value startIntrVSync_main leaves in V0 is saved at offset 20 of the callback
            // table, the entry VSyncCallbacks_main_Orig calls through.
            startIntrVSync_main(c, mem);
            c.V1 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V1, c.V1);
            // The table pointer is reread from 0x801D68B0 after each call rather than held in a
            // register across it.
            c.V1 = mem.ReadU32(c.V1 + 26800u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(Int32)((c.V1 + 26800u)), c.V1);
            mem.WriteU32(c.V1 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(Int32)((c.V1 + 20u)), c.V0);
            c.RA = 0x801D09B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            // startIntrDMA_main's V0 goes to offset 4 of the same table.
            startIntrDMA_main(c, mem);
            c.A0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.A0, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 26800u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(Int32)((c.A0 + 26800u)), c.A0);
            mem.WriteU32(c.A0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(Int32)((c.A0 + 4u)), c.V0);
            c.RA = 0x801D09C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            // A0 still holds the table pointer when func_801D0508 is called, and no other argument
            // is set for it.
            func_801D0508(c, mem);
            uint _5959__tmp_1 = c.S0;
            // S0 returns to 0x801D5828, which becomes V0 after ExitCriticalSection_main.
            c.S0 = (UInt32)(c.S0 - 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (Int16)(-60), c.S0, _5959__tmp_1);
            c.RA = 0x801D09C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegister.RA, c.RA);
            ExitCriticalSection_main(c, mem);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegister.V0, CpuRegister.S0, c.V0);
        }
        // Both paths join here: RA and S0 come back from the frame, and SP rises by 24.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (UInt32)(Int32)((c.SP + 20u)), c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (UInt32)(Int32)((c.SP + 16u)), c.S0);
        uint _5994__tmp_1 = c.SP;
        c.SP = (UInt32)(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)24, c.SP, _5994__tmp_1);
        return;
    }
}
/// <summary>
/// These register numbers are passed to the Pgxp calls and match the literals used elsewhere, such
/// as 16 for S0 and 31 for RA.
/// </summary>
file static class CpuRegister { public const int R0 = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, S0 = 16, RA = 31; }
