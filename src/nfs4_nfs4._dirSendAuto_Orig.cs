/*
 * Takes an object pointer in A0 and, based on a few status bytes in that object, selects a pad
 * parameter mode, sends load info, or dispatches through stored function pointers. It works
 * directly on the context's CPU registers and the PSMemory view, saving S0 and RA in a 0x18-byte
 * stack frame on entry and restoring them on every exit path. The local helpers share that state:
 * S0 holds the object pointer throughout, and every path leaves V0 at zero. With Pgxp CPU tracking
 * on, each register write is mirrored to PgxpCpu by MIPS register number (2 V0, 3 V1, 4 A0, 5 A1,
 * 16 S0, 29 SP, 31 RA).
 */
using System;
using System.Runtime.CompilerServices;
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns nothing in C#; the result is the register state, with S0, RA and SP restored to
    /// their entry values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _dirSendAuto_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Each call below takes the object pointer as its first argument, so A0 is reloaded from
        // S0 before every call.
        void LoadS0IntoA0()
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        }

        void ClearV0()
        {
            c.V0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Sets A1 to the mode and RA to the given return address, calls _padCmdParaMode, then
        // zeroes V0 so the caller sees 0 whatever that call returned.
        void SetParaMode(uint mode, uint returnAddress)
        {
            c.A1 = mode;
            if (Pgxp.CpuTracking)
            {
                // Mode 0 is tracked as a copy from register 0, the zero register, and any other
                // mode as a constant.
                if (mode == 0) PgxpCpu.Move(5, 0, c.A1);
                else PgxpCpu.Const(5, c.A1);
            }
            c.RA = returnAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _padCmdParaMode(c, m);
            ClearV0();
        }

        // A nonzero word at offset 0x14 is treated as a callback and invoked through the
        // dispatcher. A zero word falls back to _padSendAtLoadInfo. Both ways end with V0 cleared.
        void SendLoadInfo()
        {
            c.V0 = mem.ReadU32(c.S0 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x14, c.V0);
            if (c.V0 != 0)
            {
                LoadS0IntoA0();
                c.RA = 0x8010ADFC;
                Dispatcher.Call(c, m, c.V0);
                ClearV0();
            }
            else
            {
                LoadS0IntoA0();
                c.RA = 0x8010AE0C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _padSendAtLoadInfo(c, m);
                ClearV0();
            }
        }

        // Undoes the prologue exactly. It must run once on each exit, or the caller's S0, RA and
        // SP stay changed.
        void RestoreFrame()
        {
            c.RA = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint frameSp = c.SP;
            c.SP = unchecked(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, frameSp);
        }

        // ADDIU $sp, $sp, -0x18
        uint oldSp = c.SP;
        c.SP = unchecked(c.SP - 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, oldSp);
        // SW $s0, 0x10($sp)
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        // S0 is saved to the frame before being overwritten, and it keeps the object pointer for
        // the rest of the routine.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // SW $ra, 0x14($sp)
        mem.WriteU32(c.SP + 0x14, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
        // LW $v0, 0x3C($s0)
        c.V0 = mem.ReadU32(c.S0 + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x3C, c.V0);
        // LBU $v1, ($v0)
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // ADDIU $v0, $zero, 0xF3
        c.V0 = 0xF3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // The first byte reached through the pointer at offset 0x3C gates the 0xE8 and 0x49
        // checks.
        if (c.V1 == c.V0)
        {
            c.V0 = mem.ReadU8(c.S0 + 0xE8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A zero byte at 0xE8 selects mode 0 and returns at once, skipping the status byte at
            // 0x46.
            if (c.V0 == 0)
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                SetParaMode(0x0, 0x8010ADDC);
                RestoreFrame();
                return;
            }
            c.V0 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU8(c.S0 + 0x49);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Worked value: 0x80140000 - 0x7094 = 0x80138F6C, the word read as the handler to
                // call.
                uint handlerAddress = unchecked(c.V0 - 0x7094);
                c.V0 = mem.ReadU32(handlerAddress);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, handlerAddress, c.V0);
                LoadS0IntoA0();
                c.RA = 0x8010AD7C;
                Dispatcher.Call(c, m, c.V0);
            }
        }

        // V1 and V0 are reloaded here, so anything the optional handler call left in them has no
        // effect below.
        c.V1 = mem.ReadU8(c.S0 + 0x46);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.V1 == c.V0)
        {
            uint mode = c.V1;
            // V1 holds a byte, so the signed compare only sees 0..255; a result of 1 means the
            // byte is 0 or 1.
            c.V0 = (uint)(((int)c.V1) < 0x2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, mode);
            LoadS0IntoA0();
            SetParaMode(0x1, 0x8010ADC8);
        }
        else
        {
            uint mode = c.V1;
            c.V0 = (uint)(((int)c.V1) < 0x2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, mode);
            // Here the byte can only be 0, which leaves V0 zero with no call.
            if (c.V0 != 0)
            {
                c.V0 = 0xFE;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ClearV0();
                if (c.V1 != 0)
                {
                    SendLoadInfo();
                }
            }
            else
            {
                c.V0 = 0xFE;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    LoadS0IntoA0();
                    SetParaMode(0x0, 0x8010ADDC);
                }
                else
                {
                    c.V0 = 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // 0xFF returns zero without sending, and any other value of 2 or more goes to
                    // SendLoadInfo.
                    bool isIdle = c.V1 == c.V0;
                    ClearV0();
                    if (!isIdle)
                    {
                        SendLoadInfo();
                    }
                }
            }
        }

        RestoreFrame();
    }
    
    [HookSlot(2545)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _dirRecvAuto(CpuContext ctx, IMemory m)
    {
        // An installed hook in slot 2545 fully replaces the default body, which runs only when the
        // slot is null.
        Action<CpuContext, IMemory> hook = __HookSlots[2545];
        if (hook != null)
        {
            hook(ctx, m);
            return;
        }
        _dirRecvAuto_Orig(ctx, m);
    }
}
