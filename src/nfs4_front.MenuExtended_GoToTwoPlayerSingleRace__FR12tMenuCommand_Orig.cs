/*
 * These methods carry out front-end menu actions by working directly on a CpuContext's registers
 * and a PSMemory, and they mirror each register and memory step to PgxpCpu whenever
 * Pgxp.CpuTracking is on. MenuExtended_GoToTwoPlayerSingleRace__FR12tMenuCommand_Orig builds a
 * tDialogYesNo in its own stack frame and branches on the result of func_8001747C. On one branch
 * it runs the dialog and, on an answer of 1, resets state and calls SetState__16tScreenCarSelecti;
 * on the other it calls MenuExtended_SetSoloRace__FR12tMenuCommand. Both branches fill the first
 * two words at the incoming A0 pointer and end by calling ___7tScreen on the dialog.
 * func_8002C41C_Orig and func_8002C45C_Orig differ only in the byte they store before calling
 * SwapBackground__11tScreenMaini. Each hook-slot method runs a delegate registered in __HookSlots
 * at its index, and that delegate replaces the _Orig body entirely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>MenuExtended_GoToTwoPlayerSingleRace__FR12tMenuCommand</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_GoToTwoPlayerSingleRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the IMemory passed in is any other
        // implementation; every read and write below goes through mem.
        var mem = (PSMemory)m;
        uint VAR_sp_0_09 = c.SP;
        // Reserves a 200-byte frame, and the same 200 is added back at the end, so both must
        // change together; offsets 184 to 192 hold the saved S0, S1 and RA, and the area from
        // SP+16 up holds the dialog object.
        c.SP = c.SP - 200;
        // Each guarded PgxpCpu call receives register numbers (29 = SP, 17 = S1, 4 = A0, 16 = S0,
        // 31 = RA, 2 = V0, 3 = V1, 5 = A1) and the values just computed; nothing in the guards
        // assigns registers or memory here.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -200, c.SP, VAR_sp_0_09); }
        mem.WriteU32(c.SP + 188, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 188, c.S1); }
        // S1 keeps the incoming A0 pointer because it is callee-saved and survives the calls
        // below; it is the base for the later writes at S1 and S1+4.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 184, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 184, c.S0); }
        uint VAR_sp_18_1E = c.SP;
        // S0 = SP+16 is the object passed as A0 to __12tDialogYesNo and later to
        // Run__18tDialogInteractive; the field writes at S0+96 through S0+164 land in it.
        c.S0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 16, c.S0, VAR_sp_18_1E); }
        mem.WriteU32(c.SP + 192, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 192, c.RA); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        // RA is set to a constant before each call, so a callee that saves RA stores this value;
        // the caller's RA comes back from the frame before returning.
        c.RA = 0x8002C328;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        __12tDialogYesNo(c, m);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint VAR_v0_3B = c.V0;
        c.V0 = c.V0 + 680;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 680, c.V0, VAR_v0_3B); }
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint VAR_a0_46 = c.A0;
        c.A0 = c.A0 + 21804;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 21804, c.A0, VAR_a0_46); }
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        // The address 0x80010000+680 is stored at dialog offset 96 after __12tDialogYesNo has
        // returned, so it takes precedence over any value that call left there.
        mem.WriteU32(c.S0 + 96, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96, c.V0); }
        c.RA = 0x8002C344;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Called with A0 = 0x80110000+21804 and A1 = 0; only the low 16 bits of its V0 result are
        // used.
        func_8001747C(c, m);
        uint VAR_v0_69 = c.V0;
        c.V0 = c.V0 << (int)16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, VAR_v0_69); }
        // Shifting left 16 and testing signed <= 0 checks the low halfword as a signed 16-bit
        // value: 0x00010000 gives 0 and takes this branch, 0x8000 gives 0x80000000 (negative) and
        // also takes it, while 3 gives 0x30000 and goes to the else branch.
        if ((int)c.V0 <= 0) {
            c.A0 = 66u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x8002C358;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // TextSys_Word__Fi gets A0 = 66, and its V0 result is stored at dialog offset 144;
            // 0x322 and 0x323 go to offsets 160 and 164, and the halfword at 136 is cleared before
            // the dialog runs.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            // A0 is reset to S0 because the call may have changed it, and the following stores and
            // Run__18tDialogInteractive use it as the dialog pointer.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            mem.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 144, c.V0); }
            c.V0 = 0x322;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.A0 + 160, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 160, c.V0); }
            c.V0 = 0x323;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.A0 + 164, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 164, c.V0); }
            mem.WriteU16(c.A0 + 136, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 136, 0); }
            c.RA = 0x8002C378;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Run__18tDialogInteractive(c, m);
            uint VAR_v0_B1 = c.V0;
            c.V0 = c.V0 << (int)16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, VAR_v0_B1); }
            uint VAR_v0_B2 = c.V0;
            // The shift pair sign-extends the low halfword of the run result, so 0xFFFF0001
            // becomes 1 and matches, while 0x0000FFFF becomes -1 and does not.
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, VAR_v0_B2); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {
                c.A1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            } else {
                c.A1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // From here S0 holds the base 0x80050000 and no longer points to the dialog, which
                // is why the closing call rebuilds the dialog pointer from SP+16 instead of S0.
                c.S0 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                // The word at 0x80050000+7904 is reloaded before each of the next calls because
                // the callees may overwrite A0; 7268 is added to form their argument.
                c.A0 = mem.ReadU32(c.S0 + 7904);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 7904, c.A0); }
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Clears the byte at 0x80110000+22716, the same byte that func_8002C41C_Orig and
                // func_8002C45C_Orig clear through base 22712 plus 4.
                mem.WriteU8(c.V0 + 22716, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 22716, 0); }
                // V1 is 1 here because this branch is taken only on V1 == 1, so the first word at
                // the command pointer becomes 1 on both paths.
                mem.WriteU32(c.S1, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
                uint VAR_a0_18A = c.A0;
                c.A0 = c.A0 + 7268;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 7268, c.A0, VAR_a0_18A); }
                c.RA = 0x8002C3A8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_800181F4 and then func_800181D4 each receive the loaded word plus 7268 as
                // A0 and -1 as A1.
                func_800181F4(c, m);
                c.A0 = mem.ReadU32(c.S0 + 7904);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 7904, c.A0); }
                c.A1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                uint VAR_a0_1A3 = c.A0;
                c.A0 = c.A0 + 7268;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 7268, c.A0, VAR_a0_1A3); }
                c.RA = 0x8002C3B8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800181D4(c, m);
                c.A1 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = mem.ReadU32(c.S0 + 7904);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 7904, c.V0); }
                c.A0 = mem.ReadU32(c.V1 + 9420);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 9420, c.A0); }
                uint VAR_v0_1BE = c.V0;
                c.V0 = c.V0 + 7496;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7496, c.V0, VAR_v0_1BE); }
                // The second word at the command pointer gets the loaded word plus 7496 before
                // SetState__16tScreenCarSelecti runs with A0 = the word at 0x80050000+9420 and A1
                // = 2.
                mem.WriteU32(c.S1 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4, c.V0); }
                c.RA = 0x8002C3D4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SetState__16tScreenCarSelecti(c, m);
            }
        } else {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x8002C3E4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // MenuExtended_SetSoloRace__FR12tMenuCommand gets the same command pointer; afterwards
            // its first word is set to 1 and its second to the word at 0x80050000+7904 plus 3360,
            // overwriting anything that call stored there.
            MenuExtended_SetSoloRace__FR12tMenuCommand(c, m);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 7904);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904, c.V0); }
            c.V1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU32(c.S1, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
            uint VAR_v0_1C0 = c.V0;
            c.V0 = c.V0 + 3360;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3360, c.V0, VAR_v0_1C0); }
            mem.WriteU32(c.S1 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4, c.V0); }
        }
        uint VAR_sp_1D5 = c.SP;
        // Every path reaches this point, including a run result other than 1, so the dialog built
        // at SP+16 is always passed to ___7tScreen with A1 = 2 before the frame is released.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, VAR_sp_1D5); }
        c.A1 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 0x8002C408;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ___7tScreen(c, m);
        // Restores RA, S1 and S0 from the slots written at entry, then releases the 200 bytes, so
        // the caller sees its S0 and S1 unchanged.
        c.RA = mem.ReadU32(c.SP + 192);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 192, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 188);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 188, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 184);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 184, c.S0); }
        uint VAR_sp_1D6 = c.SP;
        c.SP = c.SP + 200;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 200, c.SP, VAR_sp_1D6); }
        return;
    }

    /// <summary>func_8002C41C (0x8002C41C)</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(466)]
    public static void func_8002C41C(CpuContext c, IMemory m) {
        // If a delegate is registered at slot 466, it runs in place of func_8002C41C_Orig and the
        // body is skipped; otherwise the body runs unchanged.
        var _slot = __HookSlots[466];
        if (_slot is not null) { _slot(c, m); return; }
        func_8002C41C_Orig(c, m);
    }

    /// <summary>func_8002C41C_Orig (0x8002C41C)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C41C_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint VAR_sp_0_0 = c.SP;
        // The 24-byte frame holds only the saved RA at SP+16, which is needed because the call
        // below overwrites RA.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, VAR_sp_0_0); }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint VAR_v0_6 = c.V0;
        // V0 = 0x80110000+22712 is the base for three byte stores: offsets 70 and 4 are cleared
        // and offset 798 gets 1, while func_8002C45C_Orig stores 2 there instead.
        c.V0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, VAR_v0_6); }
        c.V1 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        mem.WriteU8(c.V0 + 70, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 70, 0); }
        mem.WriteU8(c.V0 + 4, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 4, 0); }
        mem.WriteU8(c.V0 + 798, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 798, c.V1); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // SwapBackground__11tScreenMaini gets the word at 0x80050000+8936 as A0 and -1 as A1.
        c.A0 = mem.ReadU32(c.V0 + 8936);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 8936, c.A0); }
        c.A1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 0x8002C44C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SwapBackground__11tScreenMaini(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        uint VAR_sp_42 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, VAR_sp_42); }
        return;
    }

    /// <summary>func_8002C45C (0x8002C45C)</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(467)]
    public static void func_8002C45C(CpuContext c, IMemory m) {
        // The dispatch works as in func_8002C41C, using slot 467.
        var _slot = __HookSlots[467];
        if (_slot is not null) { _slot(c, m); return; }
        func_8002C45C_Orig(c, m);
    }

    /// <summary>func_8002C45C_Orig (0x8002C45C)</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C45C_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint VAR_sp_0_0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, VAR_sp_0_0); }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint VAR_v0_6 = c.V0;
        c.V0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, VAR_v0_6); }
        // V1 = 2 is the only value that differs from func_8002C41C_Orig, and it ends up in the
        // byte at base+798.
        c.V1 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        mem.WriteU8(c.V0 + 70, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 70, 0); }
        mem.WriteU8(c.V0 + 4, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 4, 0); }
        mem.WriteU8(c.V0 + 798, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 798, c.V1); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A0 = mem.ReadU32(c.V0 + 8936);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 8936, c.A0); }
        c.A1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 0x8002C48C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SwapBackground__11tScreenMaini(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        uint VAR_sp_42 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, VAR_sp_42); }
        return;
    }

    /// <summary>AskTheUserToSaveTheGame__Fv</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(468)]
    public static void AskTheUserToSaveTheGame__Fv(CpuContext c, IMemory m) {
        // A delegate registered at slot 468 replaces AskTheUserToSaveTheGame__Fv_Orig; with none
        // registered, the call falls through to it.
        var _slot = __HookSlots[468];
        if (_slot is not null) { _slot(c, m); return; }
        AskTheUserToSaveTheGame__Fv_Orig(c, m);
    }
}
