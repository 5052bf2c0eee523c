/*
 * Runs a speech report for a speaker object in A0 and a car object in A1 by working directly on a
 * CpuContext register set and guest memory. Report__Q26Speech13MobileSpeakerP8Car_tObj_Orig keeps
 * both pointers in S0 and S1 across its calls. It makes an indirect call through a table reached
 * from the speaker, then queues two speech cues, each followed by SPCH_PlaySpeech. Between the two
 * cues it calls SetCar, FindLocation and SetSpeed, and it ends with Dispatch__6Speech. When
 * Pgxp.CpuTracking is set, every register and memory step is also reported to PgxpCpu.
 * Engage__Q26Speech13MobileSpeakerP8Car_tObj lets hook slot 846 replace its _Orig body.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Report__Q26Speech13MobileSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Reinterprets m as PSMemory with no type check, so callers must always pass a PSMemory
        // instance.
        var mem = System.Runtime.CompilerServices.Unsafe.As<IMemory, PSMemory>(ref m);

        // V1 receives a pointer read from a global slot at GP+2108, and offset 908 of the object
        // it points to is written next.
        c.V1 = mem.ReadU32(c.GP + 2108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 2108, c.V1); }
        var _fsize0 = c.SP;
        // Opens a 48-byte frame. Offsets 32 to 44 hold the saved S0, S1, S2 and RA, and offsets 16
        // to 24 hold stack arguments for a later call.
        c.SP = c.SP - 48;
        // The PgxpCpu calls use the guest register numbers, here 29 for SP, and pass the old SP
        // kept in _fsize0 as the source value.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, _fsize0); }
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44, c.RA); }
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
        c.V0 = mem.ReadU32(c.S0 + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96, c.V0); }
        mem.WriteU32(c.V1 + 908, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 908, c.V0); }
        c.V0 = mem.ReadU32(c.S0 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 76, c.V0); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        // The signed halfword at offset 240 of the table read from S0+76 adjusts the speaker
        // pointer passed in A0. For example, 0xFFF8 sign-extends to -8, so A0 becomes S0-8.
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 240));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 240, c.A0); }
        c.V0 = mem.ReadU32(c.V0 + 244);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 244, c.V0); }
        var _sadd1 = c.S0;
        var _tadd1 = c.A0;
        c.A0 = c.S0 + c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 16, 4, c.A0, _sadd1, _tadd1); }
        c.RA = 2148108080;
        // Calls the code address read from offset 244 of the same table. The word at offset 4 of
        // the pointer this call returns in V0 then goes to A1 and to S0+60.
        Dispatcher.Call(c, m, c.V0);
        var _sadd2 = c.S0;
        c.S2 = c.S0 + 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 16, 80, c.S2, _sadd2); }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        c.A1 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 4, c.A1); }
        c.A2 = mem.ReadU32(c.S0 + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 56, c.A2); }
        var _sadd3 = c.S0;
        c.A3 = c.S0 + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, 24, c.A3, _sadd3); }
        mem.WriteU32(c.S0 + 60, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 60, c.A1); }
        c.RA = 2148108108;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Passes S0+80, that word, the value at S0+56 and S0+24 in A0 to A3.
        SPCHNFS_C_A_INTRO(c, m);
        c.RA = 2148108116;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCH_PlaySpeech(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        // V1 is reloaded rather than reused because the calls above may change it, while S0, S1
        // and S2 keep their values.
        c.V1 = mem.ReadU32(c.GP + 2108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 2108, c.V1); }
        c.V0 = mem.ReadU32(c.S0 + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96, c.V0); }
        // SetCar, FindLocation and SetSpeed each get the speaker in A0 and the car in A1, reloaded
        // from S0 and S1 before each call.
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        mem.WriteU32(c.V1 + 908, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 908, c.V0); }
        c.RA = 2148108140;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.RA = 2148108152;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.RA = 2148108164;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetSpeed__Q26Speech13MobileSpeakerP8Car_tObj(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        var _sadd4 = c.S0;
        c.A1 = c.S0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 8, c.A1, _sadd4); }
        var _sadd5 = c.S0;
        c.A3 = c.S0 + 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, 4, c.A3, _sadd5); }
        c.A2 = mem.ReadU32(c.S0 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 48, c.A2); }
        c.V1 = mem.ReadU32(c.S0 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 52, c.V1); }
        var _sadd6 = c.S0;
        c.V0 = c.S0 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 32, c.V0, _sadd6); }
        // The arguments beyond A0 to A3 go above the 16 bytes reserved for those registers: S0 at
        // SP+16, the word from S0+52 at SP+20 and S0+32 at SP+24.
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        mem.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
        mem.WriteU32(c.SP + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20, c.V1); }
        c.RA = 2148108204;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCHNFS_C_D_PERP_SIGHTED(c, m);
        c.RA = 2148108212;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCH_PlaySpeech(c, m);
        c.RA = 2148108220;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Dispatch__6Speech(c, m);
        // Stores the speaker pointer at offset 72 of the pointer that Dispatch__6Speech returns in
        // V0.
        mem.WriteU32(c.V0 + 72, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0 + 72, c.S0); }
        // Restores RA and S0 to S2 from the frame before releasing the 48 bytes, so the caller
        // gets back its saved registers.
        c.RA = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        var _fsize1 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, _fsize1); }
    }
    /// <summary>
    /// A non-null delegate in hook slot 846 runs instead of the _Orig body, which is then skipped
    /// entirely.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(846)]
    public static void Engage__Q26Speech13MobileSpeakerP8Car_tObj(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[846];
        if (__hook != null) { __hook(c, m); return; }
        Engage__Q26Speech13MobileSpeakerP8Car_tObj_Orig(c, m);
    }
}
