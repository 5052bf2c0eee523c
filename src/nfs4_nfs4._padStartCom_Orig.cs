/*
 * Two routines on a CpuContext register file and PSMemory that follow MIPS register conventions:
 * each builds a 24-byte stack frame, saves the registers it overwrites, and runs its calls between
 * EnterCriticalSection_nfs4 and ExitCriticalSection_nfs4. _padStartCom_Orig first clears a global
 * status word. It then passes one buffer address to func_8010CC24 and func_8010CC34, sets bits in
 * a structure reached through a global pointer, calls func_80107010, makes two indirect calls
 * through Dispatcher, zeroes eight bytes and sets the status word to 1. _padStopCom_Orig calls
 * func_80107010 and func_8010CC24 with other arguments. The public entry points consult
 * __HookSlots first, and Pgxp.CpuTracking mirrors every register write to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padStartCom_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation; all reads
        // and writes below go through p.
        var p = (PSMemory)m;
        // unchecked lets 32-bit address arithmetic such as SP - 24 or At - 28768 wrap instead of
        // throwing.
        unchecked
        {
            // Prologue: reserve 24 bytes and save RA at SP+20 and S0 at SP+16, because the calls
            // below overwrite RA and this body reuses S0.
            var tSP = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tSP);
            p.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            {
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            // The same word is set to 1 as the last step, so it holds 0 for the whole sequence in
            // between.
            p.WriteU32(c.At - 28768, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 28768, 0);
            {
                // RA is set to the return address before each call, as a jal would do; the copy
                // saved in the prologue is what the epilogue restores.
                c.RA = 2148554208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            EnterCriticalSection_nfs4(c, m);
            {
                c.A0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            {
                // S0 ends up as 2148859904 - 26440 = 2148833464; S0 is callee-saved by MIPS
                // convention, so A1 can be refilled from it after func_8010CC24 returns.
                c.S0 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }
            {
                var tS0 = c.S0;
                c.S0 = c.S0 - 26440;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -26440, c.S0, tS0);
            }
            {
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            }
            {
                c.RA = 2148554228;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            func_8010CC24(c, m);
            {
                c.A0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            {
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            }
            {
                c.RA = 2148554240;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            func_8010CC34(c, m);
            {
                // A0 = 3 is set here and not changed again, so func_80107010 receives A0 = 3 and
                // A1 = 0.
                c.A0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            {
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            {
                // V1 becomes a pointer read from a global word. The next steps write 4294967294
                // (every bit but bit 0) to the word it points at, then set bit 0 of the following
                // word by read-modify-write.
                c.V1 = p.ReadU32(c.V1 - 28728);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28728, c.V1);
            }
            {
                c.V0 = 4294967294;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            p.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            {
                c.V0 = p.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            }
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            {
                var tV0 = c.V0;
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, tV0);
            }
            p.WriteU32(c.V1 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
            {
                c.RA = 2148554280;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            func_80107010(c, m);
            {
                c.RA = 2148554288;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            ExitCriticalSection_nfs4(c, m);
            {
                // Each indirect call re-reads its target from one global and A0 from another, so a
                // value changed by the first call is seen by the second; the second call gets that
                // A0 plus 240.
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            {
                c.A0 = p.ReadU32(c.A0 - 28772);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 28772, c.A0);
            }
            {
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            {
                c.V0 = p.ReadU32(c.V0 - 28820);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28820, c.V0);
            }
            {
                // Dispatcher.Call transfers to the address held in V0, and RA holds the point
                // where execution resumes.
                c.RA = 2148554316;
                Dispatcher.Call(c, m, c.V0);
            }
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            {
                c.A0 = p.ReadU32(c.A0 - 28772);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 28772, c.A0);
            }
            {
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            {
                c.V0 = p.ReadU32(c.V0 - 28820);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28820, c.V0);
            }
            {
                var tA0 = c.A0;
                c.A0 = c.A0 + 240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 240, c.A0, tA0);
            }
            {
                c.RA = 2148554344;
                Dispatcher.Call(c, m, c.V0);
            }
            {
                // 2148859904 - 26424 = 2148833480, which is 16 bytes past the buffer handed to
                // func_8010CC24, so the two zeroed words sit at base+16 and base+20.
                c.V0 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            {
                var tV0 = c.V0;
                c.V0 = c.V0 - 26424;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26424, c.V0, tV0);
            }
            p.WriteU32(c.V0 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4, 0);
            p.WriteU32(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            {
                // The status word cleared at entry becomes 1 only after every call above has
                // returned.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            {
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            p.WriteU32(c.At - 28768, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 28768, c.V0);
            // Epilogue reloads RA and S0 from the frame and pops the 24 bytes, leaving SP as it
            // was on entry.
            c.RA = p.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                var tSP2 = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tSP2);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2397)]
    public static void _padStopCom(CpuContext c, IMemory m)
    {
        // A delegate installed in slot 2397 replaces the default body entirely; the early return
        // keeps both from running.
        var slot = __HookSlots[2397];
        if (slot is not null) { slot(c, m); return; }
        _padStopCom_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padStopCom_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        unchecked
        {
            var tSP = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tSP);
            // Only RA is saved, at SP+16, because this body never writes S0.
            p.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            {
                c.RA = 2148554404;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            EnterCriticalSection_nfs4(c, m);
            {
                c.A0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            {
                // func_80107010 gets A0 = 3 with A1 = 1 here, where _padStartCom_Orig passes A1 =
                // 0.
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            {
                c.RA = 2148554416;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            func_80107010(c, m);
            {
                // This is the same buffer address used in _padStartCom_Orig, built directly in A1
                // because no later call needs it again.
                c.A1 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            {
                var tA1 = c.A1;
                c.A1 = c.A1 - 26440;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -26440, c.A1, tA1);
            }
            {
                c.A0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            {
                c.RA = 2148554432;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            func_8010CC24(c, m);
            {
                c.RA = 2148554440;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            ExitCriticalSection_nfs4(c, m);
            c.RA = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            {
                var tSP2 = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tSP2);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2398)]
    public static void _padInitSioMode(CpuContext c, IMemory m)
    {
        // The same hook check for slot 2398, falling back to _padInitSioMode_Orig when the slot is
        // empty.
        var slot = __HookSlots[2398];
        if (slot is not null) { slot(c, m); return; }
        _padInitSioMode_Orig(c, m);
    }
}
