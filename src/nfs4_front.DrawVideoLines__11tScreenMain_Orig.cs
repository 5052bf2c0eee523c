/*
 * Makes six calls to PSXDrawTransSquare__Fiiiiis with fixed arguments, three whose second argument
 * steps by 80 and three whose third argument steps by 42, then calls FeDraw_SetABRMode__Fi with 2.
 * It works on the emulated CPU context by MIPS calling rules: S0–S2 and RA are saved in a 40-byte
 * guest stack frame and restored at the end, and each loop counter sits in S0 because a callee may
 * overwrite argument registers. A dispatcher for DrawBackground__11tScreenMain then picks a mod
 * hook or the recompiled body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Bios;

namespace Recompiled {
public static partial class nfs4_front {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void DrawVideoLines__11tScreenMain_Orig(CpuContext c,IMemory m){
    var b=(PSMemory)m;
    uint tP=c.SP;
    // The frame holds the fifth and sixth call arguments at SP+16 and SP+20, and saved S0, S1, S2
    // and RA at SP+24 through SP+36.
    c.SP=c.SP-40U;
    // Each Pgxp line repeats the operation before it for the precision tracker, and only when
    // CpuTracking is on.
    if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,-40,c.SP,tP);}
    b.WriteU32(c.SP+24U,c.S0);
    if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+24U,c.S0);}
    c.S0=243U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(16,c.S0);}
    b.WriteU32(c.SP+32U,c.S2);
    if(Pgxp.CpuTracking){PgxpCpu.Sw(18,c.SP+32U,c.S2);}
    c.S2=169U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(18,c.S2);}
    b.WriteU32(c.SP+28U,c.S1);
    if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+28U,c.S1);}
    c.S1=1U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(17,c.S1);}
    b.WriteU32(c.SP+36U,c.RA);
    if(Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+36U,c.RA);}
    c.A0=3145728U;
    if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}

    // S0 runs 243, 323, 403; adding 80 to 403 gives 483, which fails the less-than-483 test, so
    // this loop draws three times.
    while(true){
        RecompOne.Runtime.Interrupts.Poll(c,m);
        uint tQ=c.A0;
        c.A0=c.A0|12336U;
        if(Pgxp.CpuTracking){PgxpCpu.Ori(4,4,12336,c.A0,tQ);}
        c.A1=c.S0;
        if(Pgxp.CpuTracking){PgxpCpu.Move(5,16,c.A1);}
        c.A2=42U;
        if(Pgxp.CpuTracking){PgxpCpu.Const(6,c.A2);}
        c.A3=2U;
        if(Pgxp.CpuTracking){PgxpCpu.Const(7,c.A3);}
        // Arguments past the fourth go on the stack, so 169 and 1 are written fresh before every
        // call.
        b.WriteU32(c.SP+16U,c.S2);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(18,c.SP+16U,c.S2);}
        b.WriteU32(c.SP+20U,c.S1);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+20U,c.S1);}
        // RA receives a fixed guest return address for the callee, as a jump-and-link would set
        // it.
        c.RA=2147711824U;
        if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        PSXDrawTransSquare__Fiiiiis(c,m);
        uint tR=c.S0;
        c.S0=c.S0+80U;
        if(Pgxp.CpuTracking){PgxpCpu.Addi(16,16,80,c.S0,tR);}
        uint tS=c.S0;
        c.V0=(uint)((int)c.S0<483?1:0);
        if(Pgxp.CpuTracking){PgxpCpu.Slti(2,16,483,c.V0,tS);}
        if((c.V0)==0){ break; }
        // A0 is not preserved across the call, so its upper half is reloaded here and OR-ed again
        // at the loop top.
        c.A0=3145728U;
        if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}
    }

    c.A0=3145728U;
    if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}
    c.S0=84U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(16,c.S0);}
    c.S1=1U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(17,c.S1);}
    c.A0=2097152U;
    if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}

    // S0 runs 84, 126, 168; the next step reaches 210 and ends the loop after three calls.
    while(true){
        RecompOne.Runtime.Interrupts.Poll(c,m);
        uint tU=c.A0;
        c.A0=c.A0|8224U;
        if(Pgxp.CpuTracking){PgxpCpu.Ori(4,4,8224,c.A0,tU);}
        c.A1=163U;
        if(Pgxp.CpuTracking){PgxpCpu.Const(5,c.A1);}
        c.A2=c.S0;
        if(Pgxp.CpuTracking){PgxpCpu.Move(6,16,c.A2);}
        c.A3=321U;
        if(Pgxp.CpuTracking){PgxpCpu.Const(7,c.A3);}
        b.WriteU32(c.SP+16U,c.S1);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+16U,c.S1);}
        b.WriteU32(c.SP+20U,c.S1);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+20U,c.S1);}
        c.RA=2147711880U;
        if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        PSXDrawTransSquare__Fiiiiis(c,m);
        uint tV=c.S0;
        c.S0=c.S0+42U;
        if(Pgxp.CpuTracking){PgxpCpu.Addi(16,16,42,c.S0,tV);}
        uint tW=c.S0;
        c.V0=(uint)((int)c.S0<210?1:0);
        if(Pgxp.CpuTracking){PgxpCpu.Slti(2,16,210,c.V0,tW);}
        if((c.V0)==0){ break; }
        c.A0=2097152U;
        if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}
    }

    c.A0=2097152U;
    if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}
    // The mode call takes its single argument, 2, in A0.
    c.A0=2U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
    c.RA=2147711904U;
    if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
    FeDraw_SetABRMode__Fi(c,m);
    // Saved registers come back from the same offsets they were stored at before SP is raised by
    // 40.
    c.RA=b.ReadU32(c.SP+36U);
    if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+36U,c.RA);}
    c.S2=b.ReadU32(c.SP+32U);
    if(Pgxp.CpuTracking){PgxpCpu.Lw(18,c.SP+32U,c.S2);}
    c.S1=b.ReadU32(c.SP+28U);
    if(Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+28U,c.S1);}
    c.S0=b.ReadU32(c.SP+24U);
    if(Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+24U,c.S0);}
    uint tX=c.SP;
    c.SP=c.SP+40U;
    if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,40,c.SP,tX);}
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(608)]
public static void DrawBackground__11tScreenMain(CpuContext c,IMemory m){
    // Hook dispatcher—replaces the recompiled body only when the
    // mod system supplied a hook at this HookSlot.
    System.Action<CpuContext,IMemory> tY=__HookSlots[608];
    // A non-null entry runs with the same context and memory, and the recompiled body is then
    // skipped.
    if(tY!=null){ tY(c,m); return; }
    DrawBackground__11tScreenMain_Orig(c,m);
}
}
}
