/*
 * Tears down a main-screen object and forwards its destructor, as translated MIPS code that shares
 * all register state through CpuContext and guest memory through PSMemory. Each public entry first
 * checks its slot in __HookSlots and runs the installed delegate instead of the _Orig body when
 * one is set. Cleanup destroys the video resource whose handle is at offset 100 of the object in
 * A0, passes that same word to purgememadr, frees two shape-information blocks, then runs the base
 * tScreen cleanup. Whenever Pgxp.CpuTracking is on, each register or memory step is mirrored to
 * the PGXP tracker.
 */
using static RecompOne.Runtime.Context.CpuContext;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(612)]
    public static void Cleanup__11tScreenMain(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 612 fully replaces the original body, which then does not
        // run.
        var h = __HookSlots[612];
        if (h != null) { h(c, m); return; }
        Cleanup__11tScreenMain_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cleanup__11tScreenMain_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The 32-byte frame holds S0, S1, S2 and RA at offsets 16 to 28, because the calls below
        // may overwrite them and the caller expects them unchanged.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { Addi(29, 29, -32, c.SP, c.SP + (uint)(32)); }
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { Sw(18, c.SP + 24, c.S2); }
        // S2 keeps the object pointer across calls, since A0 is reused as an argument register.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) { Sw(31, c.SP + 28, c.RA); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { Sw(17, c.SP + 20, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
        c.A0 = mem.ReadU32(c.S2 + 100);
        if (Pgxp.CpuTracking) { Lw(4, c.S2 + 100, c.A0); }
        c.S1 = 0;
        if (Pgxp.CpuTracking) { Move(17, 0, c.S1); }
        // RA is loaded with the guest return address before each call, as a jal would do.
        c.RA = 2147716340;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        VIDEO_destroy__Fi(c, m);
        c.A0 = mem.ReadU32(c.S2 + 100);
        if (Pgxp.CpuTracking) { Lw(4, c.S2 + 100, c.A0); }
        // S0 is the offset of the current shape block inside the object.
        c.S0 = 1368;
        if (Pgxp.CpuTracking) { Const(16, c.S0); }
        c.RA = 2147716352;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, m);
        // Runs exactly twice. With S1 at 0, FreeShapes gets A1 = object + 1368, then S0 becomes
        // 1408. With S1 at 1, it gets object + 1408, S1 reaches 2 and the loop exits.
        while (true)
        {
            // Interrupts are polled once per iteration so the emulated hardware advances during
            // the loop.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { Move(4, 18, c.A0); }
            uint _t2 = c.S2;
            uint _t3 = c.S0;
            c.A1 = _t2 + _t3;
            if (Pgxp.CpuTracking) { Add(5, 18, 16, c.A1, _t2, _t3); }
            c.RA = 2147716364;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            FreeShapes__7tScreenR17tShapeInformation(c, m);
            uint _t5 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { Addi(17, 17, 1, c.S1, _t5); }
            uint _t6 = c.S1;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) { Slti(2, 17, 2, c.V0, _t6); }
            if (c.V0 != 0)
            {
                uint _t8 = c.S0;
                c.S0 = c.S0 + 40;
                if (Pgxp.CpuTracking) { Addi(16, 16, 40, c.S0, _t8); }
                continue;
            }
            break;
        }
        uint _t9 = c.S0;
        c.S0 = c.S0 + 40;
        if (Pgxp.CpuTracking) { Addi(16, 16, 40, c.S0, _t9); }
        // The base cleanup receives the same object pointer that this method was given.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { Move(4, 18, c.A0); }
        c.RA = 2147716388;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        Cleanup__7tScreen(c, m);
        // Restoring the saved registers and releasing the frame returns the caller's S0 to S2 and
        // RA intact.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { Lw(31, c.SP + 28, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { Lw(18, c.SP + 24, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { Lw(16, c.SP + 16, c.S0); }
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { Addi(29, 29, 32, c.SP, c.SP - 32); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(613)]
    public static void ___11tScreenMain(CpuContext c, IMemory m)
    {
        var h = __HookSlots[613];
        if (h != null) { h(c, m); return; }
        ___11tScreenMain_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___11tScreenMain_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // This frame saves only RA, since no callee-saved register is used.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { Addi(29, 29, -24, c.SP, c.SP + (uint)(24)); }
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { Sw(31, c.SP + 16, c.RA); }
        c.RA = 2147716428;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        // A0 is untouched, so ___7tScreen receives the caller's object pointer as it was.
        ___7tScreen(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { Lw(31, c.SP + 16, c.RA); }
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { Addi(29, 29, 24, c.SP, c.SP - 24); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(614)]
    public static void func_80038D60(CpuContext c, IMemory m)
    {
        // Dispatches in the same way through hook slot 614.
        var h = __HookSlots[614];
        if (h != null) { h(c, m); return; }
        func_80038D60_Orig(c, m);
    }
}
