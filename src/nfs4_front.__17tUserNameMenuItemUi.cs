/*
 * Builds a menu item object and tests a string against two checks, working on an emulated MIPS CPU
 * context. Each method takes its arguments from registers in c, uses m as PSMemory, and keeps a
 * stack frame and saved registers as a callee would. Each public entry first looks up its slot in
 * __HookSlots and, when one is set, runs that hook instead of the _Orig body. The constructor runs
 * __9tMenuItemUi on the object in A0 and then sets its own fields. CheckForCheats zero-pads the
 * string to eight bytes before testing it. While Pgxp.CpuTracking is on, each state change is also
 * mirrored into PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>tUserNameMenuItemUi::tUserNameMenuItemUi(tUserNameMenuItem* an)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(238)]
    public static void __17tUserNameMenuItemUi(CpuContext c, IMemory m)
    {
        // A non-null entry in slot 238 replaces the whole constructor, and the _Orig body is
        // skipped; a hook that wants the default behaviour must call __17tUserNameMenuItemUi_Orig
        // itself.
        Action<CpuContext, IMemory> __hook = __HookSlots[238];
        if (__hook != null) { __hook(c, m); return; }
        __17tUserNameMenuItemUi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __17tUserNameMenuItemUi_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        // Opens a 24-byte frame; S0 and RA are saved at SP+16 and SP+20 and restored from those
        // slots at the end, so the caller's S0 survives the body using it as the object pointer.
        uint t0 = c.SP;
        c.SP = c.SP - 24u;
        // Pgxp calls use MIPS register numbers (29 SP, 16 S0, 31 RA, 4 A0, 2 V0, 3 V1, 17 S1) and
        // take the value from before the change; they alter no CPU state.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE8)), c.SP, t0);
        r.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        r.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // S0 keeps the object pointer across the __9tMenuItemUi call, which may change A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x8001FDACu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __9tMenuItemUi(c, m);
        // From here A0 is the loop index, starting at 0.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // V0 is built as 0x80010000 + 0xB10 = 0x80010B10 and stored as a word at this+24.
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t1 = c.V0;
        c.V0 = c.V0 + 0xB10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x0B10, c.V0, t1);
        r.WriteU32(c.S0 + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
        // Clears the halfwords at this+36 and this+34.
        r.WriteU16(c.S0 + 36u, 0x0000);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 36u, 0u);
        r.WriteU16(c.S0 + 34u, 0x0000);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 34u, 0u);
        // Clears the first byte of ten 9-byte records from this+38: the index is sign-extended
        // from 16 bits, then multiplied by 9 as (i<<3)+i, so i=0 writes this+38 and i=9 writes
        // this+119.
        while (true)
        {
            // Interrupts.Poll runs once on each pass.
            Interrupts.Poll(c, m);
            uint t2 = c.A0;
            c.V1 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, t2);
            uint t3 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, t3);
            uint t4 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t4);
            uint t5 = c.V0;
            uint t6 = c.V1;
            c.V0 = t5 + t6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t5, t6);
            uint t7 = c.S0;
            uint t8 = c.V0;
            c.V0 = t7 + t8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t7, t8);
            r.WriteU8(c.V0 + 38u, 0x00);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 38u, 0u);
            uint t9 = c.A0;
            c.V0 = c.A0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)0x0001, c.V0, t9);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint t10 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t10);
            uint t11 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t11);
            uint t12 = c.V0;
            // Signed test against 10: after the pass for index 9, the incremented value 10 fails
            // and the loop stops, which gives ten passes.
            c.V0 = (int)c.V0 < 10 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x000a, c.V0, t12);
            if (c.V0 == 0u) break;
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        // V0 returns the object pointer to the caller.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // Zeroes the word at this+28 once the loop is done.
        r.WriteU32(c.S0 + 28u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 28u, 0u);
        c.RA = r.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = r.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint t13 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t13);
    }

    /// <summary>void CheckForCheats(char* inString)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(239)]
    public static void CheckForCheats__FPc(CpuContext c, IMemory m)
    {
        // When slot 239 holds a hook, it replaces the whole check.
        Action<CpuContext, IMemory> __hook = __HookSlots[239];
        if (__hook != null) { __hook(c, m); return; }
        CheckForCheats__FPc_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCheats__FPc_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        uint t0 = c.SP;
        // Opens a 32-byte frame that saves S0, S1 and RA at SP+16, +20 and +24; S0 holds inString
        // for the rest of the body and S1 holds the result.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE0)), c.SP, t0);
        r.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        r.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        r.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.RA = 0x8001FE24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.strlen(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint t1 = c.V1;
        // Lengths of 8 or more skip the padding; shorter strings get bytes len through 7 zeroed.
        c.V0 = (int)c.V1 < 8 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x0008, c.V0, t1);
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            uint t2 = c.S0;
            uint t3 = c.V1;
            c.V0 = t2 + t3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, t2, t3);
            // Writes a zero at inString[len] and at each later index through 7; for a length of 5
            // this clears bytes 5, 6 and 7, so the buffer needs at least 8 writable bytes even for
            // short strings.
            while (true)
            {
                Interrupts.Poll(c, m);
                r.WriteU8(c.V0, 0x00);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                uint t4 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x0001, c.V1, t4);
                uint t5 = c.V1;
                c.V0 = (int)c.V1 < 8 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x0008, c.V0, t5);
                if (c.V0 == 0u) break;
                uint t6 = c.S0;
                uint t7 = c.V1;
                c.V0 = t6 + t7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, t6, t7);
            }
            uint t8 = c.S0;
            uint t9 = c.V1;
            c.V0 = t8 + t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, t8, t9);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x8001FE58u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // First check on the padded string; a nonzero V0 counts as a match and the second check is
        // skipped.
        func_80023634(c, m);
        bool matched = true;
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8001FE68u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Runs only when the first check returned 0; a nonzero V0 here also counts as a match,
            // while 0 leaves V0 = S1 = 0.
            func_80023800(c, m);
            matched = c.V0 != 0u;
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        if (matched)
        {
            // On a match S1 and V0 become 1, so V0 leaves as 1 on a match and 0 otherwise.
            c.S1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        // Restores RA, S1 and S0 from the frame and releases its 32 bytes.
        c.RA = r.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = r.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = r.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint t10 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t10);
    }

    /// <summary>void ProcessInput(tUserNameMenuItem::tPlayer tPlayer, tInputKeyType tInputKeyType, tMenuCommand* pCommand)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(240)]
    public static void ProcessInput__17tUserNameMenuItem7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        // When slot 240 holds a hook, it handles the input instead of the _Orig body, and gets the
        // same register arguments.
        Action<CpuContext, IMemory> __hook = __HookSlots[240];
        if (__hook != null) { __hook(c, m); return; }
        ProcessInput__17tUserNameMenuItem7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }
}
