/*
 * Keeps a pool of ten 160-byte (0xA0) records at 0x8010EA70, with a parallel table of ten in-use
 * words at 0x8010F0B0. func_800701FC_Orig clears every in-use word and then calls func_80072120.
 * func_800702E4 claims the first free record and func_80070330 releases a record by its address.
 * The AI-state routines build a state object holding a car pointer and a table pointer, then run
 * per-car steps through direct calls or through that table. Every HookSlot entry checks its hook
 * slot before falling back to its _Orig body.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Zeroes the ten in-use words from 0x8010F0D4 down to 0x8010F0B0, then calls func_80072120. V1
    /// counts 9 down to 0, and each write happens before the decrement, so exactly ten words are
    /// cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800701FC_Orig(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; any other IMemory makes the cast throw InvalidCastException.
        var psM = (PSMemory)m;
        uint oldSP = c.SP;
        // The 24-byte frame keeps the caller's RA at SP+16, because the call to func_80072120
        // overwrites RA; it is reloaded before the frame is popped.
        c.SP -= 24;
        // Each CpuTracking call mirrors the register operation just done into the PGXP tracker,
        // using MIPS register numbers (2 V0, 3 V1, 29 SP, 31 RA).
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSP);
        psM.WriteU32(c.SP + 16, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V1 = 9;
        if (CpuTracking) PgxpCpu.Const(3, c.V1);
        // 0x80110000 - 0xF50 = 0x8010F0B0 is the in-use table that func_800702E4 and func_80070330
        // also scan; adding 0x24 points at its tenth word.
        c.V0 = 0x80110000u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldAssign_b = c.V0;
        c.V0 -= 0xF50;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -0xF50, c.V0, oldAssign_b);
        uint oldAssign_c = c.V0;
        c.V0 += 0x24;
        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x24, c.V0, oldAssign_c);
        while (true)
        {
            Interrupts.Poll(c, m);
            psM.WriteU32(c.V0, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            uint oldAssign_f = c.V1;
            c.V1 -= 1;
            if (CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, oldAssign_f);
            // The test is signed, so the loop exits right after the write at 0x8010F0B0, when V1
            // drops from 0 to -1.
            if ((int)(c.V1) < 0) break;
            uint oldAssign_g = c.V0;
            c.V0 -= 0x4;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, oldAssign_g);
        }
        uint oldAssign_c_d = c.V0;
        c.V0 -= 0x4;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, oldAssign_c_d);
        // RA gets the address a MIPS jal at this point would leave, so code that reads RA sees the
        // expected value.
        c.RA = 2147942956;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80072120(c, m);
        c.RA = psM.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint oldAssign_j = c.SP;
        c.SP += 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldAssign_j);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(366)]
    public static void func_8007023C(CpuContext c, IMemory m)
    {
        // A non-null hook runs in place of the _Orig body, and the body is then skipped entirely.
        var hook = __HookSlots[366];
        if (hook != null) { hook(c, m); return; }
        func_8007023C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007023C_Orig(CpuContext c, IMemory m)
    {
        // With no hook in slot 366, calling func_8007023C has no effect.
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(367)]
    public static void StateExecute__12AIState_Base(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[367];
        if (hook != null) { hook(c, m); return; }
        StateExecute__12AIState_Base_Orig(c, m);
    }

    /// <summary>
    /// The object in A0 holds a car pointer at +0 and a table pointer at +4. Script processing runs
    /// only when three checks pass: the car's byte at +145 is nonzero, bit 0x4 of its word at +608
    /// is clear, and its halfword at +382 is zero. In every case the method then calls through the
    /// table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StateExecute__12AIState_Base_Orig(CpuContext c, IMemory m)
    {
        var psM = (PSMemory)m;
        uint oldSP = c.SP;
        c.SP -= 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSP);
        psM.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // this is kept in S0, which is stacked at SP+16 and restored on exit. A0 is needed for the
        // car pointer and may be clobbered by the script call.
        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        psM.WriteU32(c.SP + 20, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A0 = psM.ReadU32(c.S0);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.V0 = psM.ReadU8(c.A0 + 145);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        // If any of the three checks fails, control goes straight to the table call.
        if (c.V0 != 0)
        {
            c.V0 = psM.ReadU32(c.A0 + 608);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 608, c.V0);
            uint oldAssign_b = c.V0;
            c.V0 &= 0x4;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 0x4, c.V0, oldAssign_b);
            if (c.V0 == 0)
            {
                c.V0 = psM.ReadU16(c.A0 + 382);
                if (CpuTracking) PgxpCpu.Lh(2, c.A0 + 382, c.V0);
                if (c.V0 == 0)
                {
                    // A1 gets the word at 0x80140000 - 0x27BC = 0x8013D844, and A0 moves to
                    // car+0x4F4 as the first argument.
                    c.A1 = 0x80140000u;
                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = psM.ReadU32(c.A1 - 0x27BC);
                    if (CpuTracking) PgxpCpu.Lw(5, c.A1 - 0x27BC, c.A1);
                    uint oldAssign_g = c.A0;
                    c.A0 += 0x4F4;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 0x4F4, c.A0, oldAssign_g);
                    c.RA = 2147943072;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIScript_ProcessActionsAndReactions__FP10AIScript_ti(c, m);
                }
            }
        }
        // The table is the one the constructor stores at this+4. The signed halfword at +8 is
        // added to this to form A0, and the word at +12 is the target address passed to
        // Dispatcher.Call. For example, a halfword of 0xFFF8 gives A0 = this - 8.
        c.V0 = psM.ReadU32(c.S0 + 4);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        c.A0 = (uint)(short)psM.ReadU16(c.V0 + 8);
        if (CpuTracking) PgxpCpu.Lh(4, c.V0 + 8, c.A0);
        c.V0 = psM.ReadU32(c.V0 + 12);
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        uint oldAssign_h = c.S0;
        uint oldAssign_i = c.A0;
        c.A0 = oldAssign_h + oldAssign_i;
        if (CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, oldAssign_h, oldAssign_i);
        c.RA = 2147943100;
        Dispatcher.Call(c, m, c.V0);
        // RA and S0 are reloaded after the indirect call, so the caller gets its own S0 back.
        c.RA = psM.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = psM.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldAssign_j = c.SP;
        c.SP += 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldAssign_j);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(368)]
    public static void __12AIState_BaseP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[368];
        if (hook != null) { hook(c, m); return; }
        __12AIState_BaseP8Car_tObj_Orig(c, m);
    }

    /// <summary>
    /// Initialises the object at A0. It stores A1 at +0, where StateExecute and Execute later read
    /// the car pointer, and the table address 0x80055E10 at +4. It returns the object pointer in
    /// V0. No stack frame is needed because it makes no calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __12AIState_BaseP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var psM = (PSMemory)m;
        c.V0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        c.V1 = 0x80050000u;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint oldAssign_b = c.V1;
        c.V1 += 0x5E10;
        if (CpuTracking) PgxpCpu.Addi(3, 3, 0x5E10, c.V1, oldAssign_b);
        psM.WriteU32(c.V0 + 4, c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
        psM.WriteU32(c.V0, c.A1);
        if (CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(369)]
    public static void func_800702E4(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[369];
        if (hook != null) { hook(c, m); return; }
        func_800702E4_Orig(c, m);
    }

    /// <summary>
    /// Scans the in-use words at 0x8010F0B0 while A0 steps through the records from 0x8010EA70. The
    /// first zero word is set to 1 and the matching record is returned in V0. If all ten are
    /// nonzero, V0 is 0. Example: with words 0 and 1 set and word 2 zero, word 2 becomes 1 and V0 =
    /// 0x8010EA70 + 2*0xA0 = 0x8010EB10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800702E4_Orig(CpuContext c, IMemory m)
    {
        var psM = (PSMemory)m;
        // A1 counts the slots examined, and A2 holds the value written as the in-use mark.
        c.A1 = 0;
        if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 1;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 0x80110000u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldAssign_b = c.V0;
        c.A0 = c.V0 - 0x1590;
        if (CpuTracking) PgxpCpu.Addi(4, 2, -0x1590, c.A0, oldAssign_b);
        c.V0 = 0x80110000u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldAssign_c = c.V0;
        c.V1 = c.V0 - 0xF50;
        if (CpuTracking) PgxpCpu.Addi(3, 2, -0xF50, c.V1, oldAssign_c);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = psM.ReadU32(c.V1);
            if (CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // Any nonzero word means the slot is taken.
            if (c.V0 != 0)
            {
                uint oldAssign_f = c.A1;
                c.A1 += 1;
                if (CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldAssign_f);
            }
            else
            {
                uint oldAssign_g = c.A1;
                c.A1 += 1;
                if (CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldAssign_g);
                // The mark is written before returning, so a later call cannot hand out the same
                // record again.
                psM.WriteU32(c.V1, c.A2);
                if (CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
                c.V0 = c.A0;
                if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                return;
            }
            uint oldAssign_h = c.A0;
            c.A0 += 0xA0;
            if (CpuTracking) PgxpCpu.Addi(4, 4, 0xA0, c.A0, oldAssign_h);
            uint oldAssign_i = c.A1;
            // A1 has already been incremented, so the scan stops after the tenth slot, when A1
            // reaches 10.
            c.V0 = (int)(c.A1) < 10 ? 1u : 0;
            if (CpuTracking) PgxpCpu.Slti(2, 5, 10, c.V0, oldAssign_i);
            if (c.V0 == 0) break;
            uint oldAssign_j = c.V1;
            c.V1 += 0x4;
            if (CpuTracking) PgxpCpu.Addi(3, 3, 0x4, c.V1, oldAssign_j);
        }
        uint oldAssign_k = c.V1;
        c.V1 += 0x4;
        if (CpuTracking) PgxpCpu.Addi(3, 3, 0x4, c.V1, oldAssign_k);
        c.V0 = 0;
        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(370)]
    public static void func_80070330(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[370];
        if (hook != null) { hook(c, m); return; }
        func_80070330_Orig(c, m);
    }

    /// <summary>
    /// Releases the record whose address equals A0 by zeroing its in-use word. A0 must be exactly
    /// 0x8010EA70 + i*0xA0 for some i in 0..9; any other value fails all ten comparisons, and
    /// nothing is written. A slot that is already free is just zeroed again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070330_Orig(CpuContext c, IMemory m)
    {
        var psM = (PSMemory)m;
        c.A2 = 0;
        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = 0x80110000u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldAssign_b = c.V0;
        c.A1 = c.V0 - 0xF50;
        if (CpuTracking) PgxpCpu.Addi(5, 2, -0xF50, c.A1, oldAssign_b);
        c.V0 = 0x80110000u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldAssign_c = c.V0;
        c.V1 = c.V0 - 0x1590;
        if (CpuTracking) PgxpCpu.Addi(3, 2, -0x1590, c.V1, oldAssign_c);
        while (true)
        {
            Interrupts.Poll(c, m);
            // A1 and V1 advance together, by 4 and by 0xA0, so flag i and record i stay paired
            // throughout the scan.
            if (c.A0 != c.V1)
            {
                uint oldAssign_f = c.A2;
                c.A2 += 1;
                if (CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, oldAssign_f);
            }
            else
            {
                uint oldAssign_g = c.A2;
                c.A2 += 1;
                if (CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, oldAssign_g);
                psM.WriteU32(c.A1, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
                return;
            }
            uint oldAssign_h = c.A1;
            c.A1 += 0x4;
            if (CpuTracking) PgxpCpu.Addi(5, 5, 0x4, c.A1, oldAssign_h);
            uint oldAssign_i = c.A2;
            c.V0 = (int)(c.A2) < 10 ? 1u : 0;
            if (CpuTracking) PgxpCpu.Slti(2, 6, 10, c.V0, oldAssign_i);
            if (c.V0 == 0) break;
            uint oldAssign_j = c.V1;
            c.V1 += 0xA0;
            if (CpuTracking) PgxpCpu.Addi(3, 3, 0xA0, c.V1, oldAssign_j);
        }
        uint oldAssign_k = c.V1;
        c.V1 += 0xA0;
        if (CpuTracking) PgxpCpu.Addi(3, 3, 0xA0, c.V1, oldAssign_k);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(371)]
    public static void Execute__14AIState_Normal(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[371];
        if (hook != null) { hook(c, m); return; }
        Execute__14AIState_Normal_Orig(c, m);
    }

    /// <summary>
    /// Runs four car steps in fixed order: desired speed, begin cycle, cycle, end cycle. The car
    /// pointer is reloaded from this+0 (this is held in S0) before each call, because A0 is not
    /// kept across calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Execute__14AIState_Normal_Orig(CpuContext c, IMemory m)
    {
        var psM = (PSMemory)m;
        uint oldSP = c.SP;
        c.SP -= 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSP);
        psM.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        psM.WriteU32(c.SP + 20, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A0 = psM.ReadU32(c.S0);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.RA = 2147943304;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
        c.A0 = psM.ReadU32(c.S0);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.RA = 2147943316;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_GenericBeginCycle__FP8Car_tObj(c, m);
        c.A0 = psM.ReadU32(c.S0);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.RA = 2147943328;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_GenericCycle__FP8Car_tObj(c, m);
        c.A0 = psM.ReadU32(c.S0);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.RA = 2147943340;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_GenericEndCycle__FP8Car_tObj(c, m);
        c.RA = psM.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = psM.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldAssign_d = c.SP;
        c.SP += 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldAssign_d);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(372)]
    public static void __14AIState_NormalP8Car_tObj(CpuContext c, IMemory m)
    {
        // This entry is for the AIState_Normal object built from a car pointer; with no hook in
        // slot 372, it runs the _Orig body.
        var hook = __HookSlots[372];
        if (hook != null) { hook(c, m); return; }
        __14AIState_NormalP8Car_tObj_Orig(c, m);
    }
}
