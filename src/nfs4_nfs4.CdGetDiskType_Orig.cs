/*
 * Emulates a CD drive probe and several small CD helpers by reading and writing CpuContext
 * registers and PSMemory under the MIPS calling convention: arguments go in A0–A2, the result
 * comes back in V0, and RA, S0 and S1 are saved in a stack frame taken from SP. Each public entry
 * point first looks up its slot in __HookSlots and runs the installed hook instead of the _Orig
 * body when one is present. CdGetDiskType_Orig issues CdControl commands, polls CdReady, reads a
 * sector and turns the drive state into a V0 result of 16, 2, 1 or 0. _cd_event_init_Orig chains
 * two init calls into a 0/1 result, and the three remaining bodies forward fixed arguments to
 * func_8010D354. When Pgxp.CpuTracking is on, register changes are mirrored to PgxpCpu by register
 * number so the tracking state stays in step with the registers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Uses a 2096-byte frame. SP+16 holds a position block and SP+24 up to SP+2071 is a 2048-byte
    /// sector buffer. SP+2072 and SP+2073 hold status bytes, and SP+2080, SP+2084 and SP+2088 hold
    /// the saved S0, S1 and RA.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CdGetDiskType_Orig(CpuContext ctx, IMemory _mem)
    {
        // The cast requires the caller to pass a PSMemory; any other IMemory implementation makes
        // it throw InvalidCastException.
        PSMemory mem = (PSMemory)_mem;
        uint _addr00;
        {
            // Lowers SP by the frame size. The old value is kept in _tr only so PgxpCpu.Addi can
            // relate the new SP (register 29) to it.
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP - 2096;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-2096, ctx.SP, _tr);
        }
        // Sets up the first CdControl call: command 1 with no parameter block (A1 = 0) and its
        // result written to the status bytes at SP+2072.
        ctx.A0 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, ctx.A0);
        ctx.A1 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 0, ctx.A1);
        {
            uint _tr = ctx.SP;
            ctx.A2 = ctx.SP + 2072;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)2072, ctx.A2, _tr);
        }
        // RA, S1 and S0 are saved before any call because the calls and the polling loop below
        // overwrite them; the shared epilogue reloads them from the same offsets.
        mem.WriteU32(ctx.SP + 2088, ctx.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 2088, ctx.RA);
        mem.WriteU32(ctx.SP + 2084, ctx.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, ctx.SP + 2084, ctx.S1);
        mem.WriteU32(ctx.SP + 2080, ctx.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, ctx.SP + 2080, ctx.S0);
        // Before each call, RA is loaded with a constant specific to that call site, so the callee
        // sees a distinct link value for every site.
        ctx.RA = 2148572052u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        CdControl(ctx, mem);
        // Reads the first status byte left by CdControl. PGXP tracking for V0 is invalidated
        // because the value comes from memory.
        ctx.V0 = mem.ReadU8(ctx.SP + 2072);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        _addr00 = ctx.V0;
        ctx.V0 = ctx.V0 & 0x10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)16, ctx.V0, _addr00);
        uint _addr5c;
        uint _addraa;
        uint _addrb2;
        uint _addrc0;
        uint _addrc8;
        uint _addrd2;
        uint _addrdc;
        uint _addrfa;
        uint _addr100;
        // If bit 0x10 of the status byte is set, all further drive work is skipped and the
        // function returns 16.
        if (ctx.V0 != 0)
        {
            ctx.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, ctx.V0);
        }
        else
        {
            // This V0 = 16 is always overwritten, at the latest by V0 = 1 after the polling loop.
            ctx.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, ctx.V0);
            ctx.A0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, ctx.A0);
            {
                uint _tr = ctx.SP;
                ctx.A1 = ctx.SP + 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 29, (short)16, ctx.A1, _tr);
            }
            ctx.RA = 2148572084u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, ctx.RA);
            // Converts the integer 16 in A0 into a position block at SP+16, which every following
            // command 27 call passes as its parameter.
            CdIntToPos(ctx, mem);
            ctx.A0 = 27;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, ctx.A0);
            {
                uint _tr = ctx.SP;
                ctx.A1 = ctx.SP + 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 29, (short)16, ctx.A1, _tr);
            }
            ctx.A2 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 0, ctx.A2);
            ctx.RA = 2148572100u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, ctx.RA);
            // Issues command 27 with the position block and no result buffer (A2 = 0).
            CdControl(ctx, mem);
            // S0 counts CdReady attempts. S1 holds 1, the CdReady result that ends the wait
            // successfully.
            ctx.S0 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, ctx.S0);
            ctx.S1 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(17, ctx.S1);
            ctx.A0 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, ctx.A0);
            // Makes at most 10 CdReady calls, each with A0 = 0 and the status bytes at SP+2072.
            // After every result other than 1, command 27 is re-sent before the next try, except
            // after the tenth. V1 carries the last CdReady result out of the loop.
            while (true)
            {
                // Pending interrupts are serviced before every CdReady call, so events can run
                // between attempts.
                Interrupts.Poll(ctx, mem);
                {
                    uint _tr = ctx.SP;
                    ctx.A1 = ctx.SP + 2072;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 29, (short)2072, ctx.A1, _tr);
                }
                ctx.RA = 2148572120u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, ctx.RA);
                CdReady(ctx, mem);
                ctx.V1 = ctx.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 2, ctx.V1);
                // On success, S0 is still incremented before leaving the loop, just as on the
                // failure path.
                if (ctx.V1 == ctx.S1)
                {
                    uint _tr = ctx.S0;
                    ctx.S0 = ctx.S0 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, (short)1, ctx.S0, _tr);
                    break;
                }
                {
                    uint _tr = ctx.S0;
                    ctx.S0 = ctx.S0 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, (short)1, ctx.S0, _tr);
                }
                _addr5c = ctx.S0;
                // Signed compare against 10. After the tenth failed CdReady, S0 is 10, V0 becomes
                // 0, and the loop exits without re-sending command 27.
                ctx.V0 = (int)ctx.S0 < 10 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 16, (short)10, ctx.V0, _addr5c);
                if (ctx.V0 == 0)
                {
                    // A0 = 27 is also loaded on this exit, but every later path replaces it before
                    // it is used as an argument.
                    ctx.A0 = 27;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, ctx.A0);
                    break;
                }
                ctx.A0 = 27;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, ctx.A0);
                {
                    uint _tr = ctx.SP;
                    ctx.A1 = ctx.SP + 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 29, (short)16, ctx.A1, _tr);
                }
                ctx.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, ctx.A2);
                ctx.RA = 2148572156u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, ctx.RA);
                CdControl(ctx, mem);
                ctx.A0 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, ctx.A0);
            }
            ctx.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, ctx.V0);
            // V1 == 1 means CdReady succeeded within the attempts. Otherwise the status bytes left
            // at SP+2072 decide the result.
            if (ctx.V1 == ctx.V0)
            {
                ctx.A0 = 9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, ctx.A0);
                ctx.A1 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 0, ctx.A1);
                ctx.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, ctx.A2);
                ctx.RA = 2148572280u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, ctx.RA);
                // Command 9 with no parameters and no result buffer, issued before the sector is
                // fetched.
                CdControl(ctx, mem);
                {
                    uint _tr = ctx.SP;
                    ctx.A0 = ctx.SP + 24;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)24, ctx.A0, _tr);
                }
                ctx.A1 = 512;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, ctx.A1);
                ctx.RA = 2148572292u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, ctx.RA);
                // Fetches a count of 512 into the buffer at SP+24. The space between SP+24 and the
                // status bytes at SP+2072 is 2048 bytes, which equals 512 four-byte words.
                CdGetSector(ctx, mem);
                {
                    uint _tr = ctx.SP;
                    ctx.A0 = ctx.SP + 25;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)25, ctx.A0, _tr);
                }
                // The second argument is built from a constant upper half plus the signed offset
                // -32568. The third argument, in A2, is 5.
                ctx.A1 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, ctx.A1);
                _addr100 = ctx.A1;
                ctx.A1 = ctx.A1 - 32568;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, (short)-32568, ctx.A1, _addr100);
                ctx.A2 = 5;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, ctx.A2);
                ctx.RA = 2148572312u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, ctx.RA);
                // func_800EBB2C receives a pointer one byte into the sector buffer (SP+25), and
                // its V0 result chooses between the returns 1 and 2.
                func_800EBB2C(ctx, mem);
                ctx.V1 = ctx.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 2, ctx.V1);
                // A nonzero result leaves V0 = 1; a zero result makes the function return 2.
                if (ctx.V1 != 0)
                {
                    ctx.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, ctx.V0);
                }
                else
                {
                    ctx.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, ctx.V0);
                    ctx.V0 = 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, ctx.V0);
                }
            }
            else
            {
                ctx.A0 = 9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, ctx.A0);
                // Re-reads the first status byte, which CdReady may have updated since it received
                // that address in A1. The byte is kept in V1 for the bit tests that follow.
                ctx.V1 = mem.ReadU8(ctx.SP + 2072);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                _addrfa = ctx.V1;
                ctx.V0 = ctx.V1 & 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 3, (ushort)16, ctx.V0, _addrfa);
                // If bit 0x10 is set here, the function returns 16, the same result as the early
                // check.
                if (ctx.V0 != 0)
                {
                    ctx.V0 = 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, ctx.V0);
                }
                else
                {
                    ctx.V0 = 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, ctx.V0);
                    _addraa = ctx.V1;
                    ctx.V0 = ctx.V1 & 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 3, (ushort)1, ctx.V0, _addraa);
                    // handled records that the bit 0x01 plus bit 0x40 path has already produced
                    // the result, so the bit 0x02 test below is skipped.
                    bool handled = false;
                    if (ctx.V0 != 0)
                    {
                        // The second status byte at SP+2073 is consulted only when bit 0x01 of the
                        // first byte is set.
                        ctx.V0 = mem.ReadU8(ctx.SP + 2073);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        _addrb2 = ctx.V0;
                        ctx.V0 = ctx.V0 & 0x40;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, (ushort)64, ctx.V0, _addrb2);
                        if (ctx.V0 != 0)
                        {
                            ctx.A0 = 2147876864u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(4, ctx.A0);
                            _addrc0 = ctx.A0;
                            ctx.A0 = ctx.A0 - 32584;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 4, (short)-32584, ctx.A0, _addrc0);
                            ctx.RA = 2148572240u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, ctx.RA);
                            // When both bits are set, func_801053A8 is called with a
                            // constant-derived pointer in A0. The function then returns 1
                            // regardless of what that call left in V0.
                            func_801053A8(ctx, mem);
                            ctx.V0 = 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, ctx.V0);
                            handled = true;
                        }
                    }
                    if (!handled)
                    {
                        ctx.V0 = mem.ReadU8(ctx.SP + 2072);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        _addrc8 = ctx.V0;
                        ctx.V0 = ctx.V0 & 0x2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, (ushort)2, ctx.V0, _addrc8);
                        _addrd2 = 0u;
                        _addrdc = ctx.V0;
                        // The unsigned test 0 < (status & 0x02) turns the masked bit into 0 or 1.
                        // For example, status 0x03 without bit 0x40 in the second byte yields 1,
                        // and status 0x00 yields 0.
                        ctx.V0 = _addrd2 < _addrdc ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sltu(2, 0, 2, ctx.V0, _addrd2, _addrdc);
                    }
                }
            }
        }
        // The epilogue is shared by every path: it restores RA, S1 and S0 from the frame and
        // releases the 2096 bytes, leaving the chosen result in V0.
        ctx.RA = mem.ReadU32(ctx.SP + 2088);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 2088, ctx.RA);
        ctx.S1 = mem.ReadU32(ctx.SP + 2084);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, ctx.SP + 2084, ctx.S1);
        ctx.S0 = mem.ReadU32(ctx.SP + 2080);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, ctx.SP + 2080, ctx.S0);
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP + 2096;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)2096, ctx.SP, _tr);
        }
        return;
    }
    /// <summary>
    /// Dispatches through hook slot 2498, the same index as its HookSlot attribute; NoInlining
    /// keeps this entry a real call target.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2498)]
    public static void CdInit(CpuContext ctx, IMemory _mem)
    {
        var hook = __HookSlots[2498];
        // The default body runs only when the slot is null; an installed hook replaces it
        // entirely.
        if (hook != null) hook(ctx, _mem); else CdInit_Orig(ctx, _mem);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CdInit_Orig(CpuContext ctx, IMemory _mem)
    {
        // Delegates straight to LibCd.CdInit with the same context and memory, without allocating
        // a frame.
        LibCd.CdInit(ctx, _mem);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2499)]
    public static void _cd_event_init(CpuContext ctx, IMemory _mem)
    {
        // Same dispatch pattern as CdInit, using slot 2499.
        var hook = __HookSlots[2499];
        if (hook != null) hook(ctx, _mem); else _cd_event_init_Orig(ctx, _mem);
    }
    /// <summary>
    /// Returns V0 = 1 only when CD_init_80108140 returns 0 and CD_initvol then also returns 0. Any
    /// nonzero result from the first call gives 0 without calling CD_initvol.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _cd_event_init_Orig(CpuContext ctx, IMemory _mem)
    {
        PSMemory mem = (PSMemory)_mem;
        uint _addr00;
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-24, ctx.SP, _tr);
        }
        // Only RA needs saving here, so the 24-byte frame holds just that value at SP+16.
        mem.WriteU32(ctx.SP + 16, ctx.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 16, ctx.RA);
        ctx.RA = 2148572520u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        CD_init_80108140(ctx, mem);
        if (ctx.V0 == 0)
        {
            ctx.RA = 2148572536u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, ctx.RA);
            CD_initvol(ctx, mem);
            _addr00 = ctx.V0;
            // The unsigned test V0 < 1 is true only for 0. A CD_initvol result of 0 becomes 1; 5,
            // or any other nonzero value, becomes 0.
            ctx.V0 = ctx.V0 < 1 ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)1, ctx.V0, _addr00);
        }
        else
        {
            // A failed CD_init_80108140 forces a result of 0.
            ctx.V0 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, ctx.V0);
        }
        // RA is reloaded because the call sites above overwrote it with their constants.
        ctx.RA = mem.ReadU32(ctx.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 16, ctx.RA);
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)24, ctx.SP, _tr);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2500)]
    public static void func_80109D94(CpuContext ctx, IMemory _mem)
    {
        // Same dispatch pattern, using slot 2500.
        var hook = __HookSlots[2500];
        if (hook != null) hook(ctx, _mem); else func_80109D94_Orig(ctx, _mem);
    }
    /// <summary>
    /// Forwards to func_8010D354 with A0 set to a constant upper half ORed with 3 and A1 set to 32.
    /// V0 is returned as func_8010D354 left it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109D94_Orig(CpuContext ctx, IMemory _mem)
    {
        PSMemory mem = (PSMemory)_mem;
        uint _addr00;
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-24, ctx.SP, _tr);
        }
        mem.WriteU32(ctx.SP + 16, ctx.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 16, ctx.RA);
        ctx.A0 = 4026531840u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, ctx.A0);
        _addr00 = ctx.A0;
        // ORing with 3 sets only the two low bits, leaving the upper half from the Lui unchanged.
        ctx.A0 = ctx.A0 | 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4, 4, (ushort)3, ctx.A0, _addr00);
        ctx.A1 = 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, ctx.A1);
        ctx.RA = 2148572588u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        func_8010D354(ctx, mem);
        ctx.RA = mem.ReadU32(ctx.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 16, ctx.RA);
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)24, ctx.SP, _tr);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2501)]
    public static void func_80109DBC(CpuContext ctx, IMemory _mem)
    {
        // Same dispatch pattern, using slot 2501.
        var hook = __HookSlots[2501];
        if (hook != null) hook(ctx, _mem); else func_80109DBC_Orig(ctx, _mem);
    }
    /// <summary>
    /// Same as func_80109D94_Orig except that A1 is 64.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109DBC_Orig(CpuContext ctx, IMemory _mem)
    {
        PSMemory mem = (PSMemory)_mem;
        uint _addr00;
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-24, ctx.SP, _tr);
        }
        mem.WriteU32(ctx.SP + 16, ctx.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 16, ctx.RA);
        ctx.A0 = 4026531840u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, ctx.A0);
        _addr00 = ctx.A0;
        ctx.A0 = ctx.A0 | 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4, 4, (ushort)3, ctx.A0, _addr00);
        ctx.A1 = 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, ctx.A1);
        ctx.RA = 2148572628u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        func_8010D354(ctx, mem);
        ctx.RA = mem.ReadU32(ctx.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 16, ctx.RA);
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)24, ctx.SP, _tr);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2502)]
    public static void _cd_event_read(CpuContext ctx, IMemory _mem)
    {
        // Same dispatch pattern, using slot 2502.
        var hook = __HookSlots[2502];
        if (hook != null) hook(ctx, _mem); else _cd_event_read_Orig(ctx, _mem);
    }
    /// <summary>
    /// Passes the same arguments as func_80109DBC_Orig (A1 = 64); only the RA constant differs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _cd_event_read_Orig(CpuContext ctx, IMemory _mem)
    {
        PSMemory mem = (PSMemory)_mem;
        uint _addr00;
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-24, ctx.SP, _tr);
        }
        mem.WriteU32(ctx.SP + 16, ctx.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 16, ctx.RA);
        ctx.A0 = 4026531840u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, ctx.A0);
        _addr00 = ctx.A0;
        ctx.A0 = ctx.A0 | 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4, 4, (ushort)3, ctx.A0, _addr00);
        ctx.A1 = 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, ctx.A1);
        ctx.RA = 2148572668u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        func_8010D354(ctx, mem);
        // RA is restored before SP is released, so the frame is still valid when slot SP+16 is
        // read.
        ctx.RA = mem.ReadU32(ctx.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 16, ctx.RA);
        {
            uint _tr = ctx.SP;
            ctx.SP = ctx.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)24, ctx.SP, _tr);
        }
        return;
    }
}
