/*
 * Runs three front-end application routines and the entry for a fourth, each working on emulated
 * CPU registers and PlayStation memory. Each routine starts at a hook wrapper that gives control
 * to a delegate in __HookSlots if one is set, and otherwise runs its _Orig body. The _Orig bodies
 * save registers in a stack frame, call other routines through shared CpuContext registers (A0 and
 * A1 in, V0 back), then restore the frame. The first routine calls ___7tScreen on four member
 * blocks of the object in A0. Menu initialization sets a global word to 1 and menu destruction
 * sets it back to 0, and both finish by calling FETextRender_SetABR__Fib with zero arguments.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(6)]
    public static void ___14tFEApplication(CpuContext c, IMemory m)
    {
        // A hook stored in slot 6 replaces the whole body: when one is set, _Orig does not run at
        // all.
        var hook = __HookSlots[6];
        if (hook is not null) { hook(c, m); return; }
        ___14tFEApplication_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___14tFEApplication_Orig(CpuContext c, IMemory m)
    {
    PSMemory psm = (PSMemory)m;
    uint ____14tFEApplication_local14tFEApplication_framesize = 32;
    // The frame is 32 bytes. SP must come back up by the same amount at the end, or every caller
    // would find its saved registers at the wrong addresses.
    c.SP -= ____14tFEApplication_local14tFEApplication_framesize;
    // With PGXP tracking on, each register operation is repeated into PgxpCpu using MIPS register
    // numbers (29 SP, 31 RA, 16 S0, 17 S1, 4 A0, 5 A1, 2 V0, 3 V1), so its shadow state follows
    // the real registers.
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + (uint)____14tFEApplication_local14tFEApplication_framesize); }
    psm.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    // The calls below overwrite A0 and A1, so the object pointer is kept in S1 and the flag word
    // in S0. Their old values are saved to the frame first and restored before returning.
    c.S1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
    psm.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    c.S0 = c.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
    // ___7tScreen is called with A1 = 2 on the blocks at object offsets 720, 568, 344 and 44, in
    // that order. S1 keeps the base address across the four calls.
    c.A0 = c.S1 + 720;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 720, c.A0, c.S1); }
    psm.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
    c.A1 = 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    c.RA = 2147562304u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    ___7tScreen(c, m);
    c.A0 = c.S1 + 568;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 568, c.A0, c.S1); }
    c.A1 = 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    c.RA = 2147562316u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    ___7tScreen(c, m);
    c.A0 = c.S1 + 344;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 344, c.A0, c.S1); }
    c.A1 = 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    c.RA = 2147562328u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    ___7tScreen(c, m);
    c.A0 = c.S1 + 44;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 44, c.A0, c.S1); }
    c.A1 = 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    c.RA = 2147562340u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    ___7tScreen(c, m);
    uint s0Before = c.S0;
    // Only bit 0 of the incoming A1 is tested. For example, A1 = 3 leads to the extra call, while
    // A1 = 2 skips it.
    c.S0 = c.S0 & 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, 1, c.S0, s0Before); }
    if (c.S0 != 0)
    {
        // The extra call gets the object's own base address, not one of its member blocks.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 2147562360u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800A4910(c, m);
    }
    // RA, S1 and S0 are reloaded from the same frame offsets they were saved to, and only then is
    // the frame released.
    c.RA = psm.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
    c.S1 = psm.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = psm.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    c.SP += ____14tFEApplication_local14tFEApplication_framesize;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - (uint)____14tFEApplication_local14tFEApplication_framesize); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(7)]
    public static void PerformMenuInitialization__14tFEApplication(CpuContext c, IMemory m)
    {
        // A hook in slot 7 replaces the whole initialization sequence.
        var hook = __HookSlots[7];
        if (hook is not null) { hook(c, m); return; }
        PerformMenuInitialization__14tFEApplication_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PerformMenuInitialization__14tFEApplication_Orig(CpuContext c, IMemory m)
    {
    PSMemory psm = (PSMemory)m;
    uint __PerformMenuInitialization__14tFEApplication_local_framesize = 24;
    c.SP -= __PerformMenuInitialization__14tFEApplication_local_framesize;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + (uint)__PerformMenuInitialization__14tFEApplication_local_framesize); }
    // V0 holds the upper half of an address. The byte read below adds a 16-bit offset to it.
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    psm.WriteU32(c.SP + 16u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
    // The first word of the object in A0 is cleared before any other call can overwrite A0.
    psm.WriteU32(c.A0, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0u); }
    // ReadU8 gives a value from 0 to 255. The shifts and adds below compute ((v*8+v)*4-v) = 35v,
    // and the arithmetic shift by 6 divides by 64. For example, v = 255 gives 8925 >> 6 = 139, and
    // v = 128 gives 4480 >> 6 = 70.
    c.V0 = psm.ReadU8(c.V0 + 23545u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    c.A0 = c.V0 << 3;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, c.V0); }
    uint a0Times8 = c.A0;
    c.A0 = c.A0 + c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, a0Times8, c.V0); }
    uint a0Times9 = c.A0;
    c.A0 = c.A0 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, a0Times9); }
    uint a0Times36 = c.A0;
    c.A0 = c.A0 - c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, a0Times36, c.V0); }
    uint a0Times35 = c.A0;
    c.A0 = (uint)((int)(int)c.A0 >> 6);
    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 6, c.A0, a0Times35); }
    c.RA = 2147562428u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // The scaled value is passed in A0, so music volume runs from 0 to 139.
    nfs4_nfs4.AudioMus_Volume__Fi(c, m);
    c.RA = 2147562436u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // Dialog setup and clock start-up run in this order and take no arguments set here.
    InitializeClass__11tDialogBase(c, m);
    c.RA = 2147562444u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.Clock_SystemStartUp__Fv(c, m);
    c.A0 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
    c.V1 = 2148794368u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    c.V0 = 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    c.A1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
    // The global word is set to 1 here, and PerformMenuDestruction resets it to 0.
    psm.WriteU32(c.V1 - 5488u, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 5488u, c.V0); }
    c.RA = 2147562468u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    FETextRender_SetABR__Fib(c, m);
    c.RA = psm.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
    c.SP += __PerformMenuInitialization__14tFEApplication_local_framesize;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - (uint)__PerformMenuInitialization__14tFEApplication_local_framesize); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(8)]
    public static void PerformMenuDestruction__14tFEApplication(CpuContext c, IMemory m)
    {
        // A hook in slot 8 replaces the whole teardown.
        var hook = __HookSlots[8];
        if (hook is not null) { hook(c, m); return; }
        PerformMenuDestruction__14tFEApplication_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PerformMenuDestruction__14tFEApplication_Orig(CpuContext c, IMemory m)
    {
    PSMemory psm = (PSMemory)m;
    uint __PerformMenuDestruction__14tFEApplication_local_framesize = 32;
    c.SP -= __PerformMenuDestruction__14tFEApplication_local_framesize;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + (uint)__PerformMenuDestruction__14tFEApplication_local_framesize); }
    psm.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
    // S2 keeps the object pointer for the whole loop, because each indirect call may change the
    // argument registers.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
    psm.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
    psm.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    psm.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    c.RA = 2147562512u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // The clock is cleaned up before the object's two slots are released.
    nfs4_nfs4.Clock_SystemCleanUp__Fv(c, m);
    c.S1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
    while (true)
    {
        // Interrupts are polled at the top of every loop pass, so pending interrupts are serviced
        // between slot calls.
        Interrupts.Poll(c, m);
        c.V0 = c.S1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, c.S1); }
        uint indexShifted = c.V0;
        // Shifting left by 16 and then arithmetic right by 14 sign-extends the 16-bit index and
        // multiplies it by 4. Index 0 maps to object+12 and index 1 to object+16.
        c.V0 = (uint)(int)((int)c.V0 >> 14);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, indexShifted); }
        c.S0 = c.V0 + c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 2, c.S0, c.S2, c.V0); }
        c.V1 = psm.ReadU32(c.S0 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 12u, c.V1); }
        // A null slot gets no call. Only the index advances.
        if (c.V1 == 0)
        {
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, c.S1); }
        }
        else
        {
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, c.S1); }
            // The slot's object holds a table pointer at +96. That table gives a signed 16-bit
            // offset at +56 and a code address at +60.
            c.V0 = psm.ReadU32(c.V1 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 96u, c.V0); }
            c.A0 = (uint)(short)psm.ReadU16(c.V0 + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 56u, c.A0); }
            c.V0 = psm.ReadU32(c.V0 + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 60u, c.V0); }
            uint thisOffset = c.A0;
            // The offset is added to the slot pointer to form A0, and the code address is called
            // through the dispatcher.
            c.A0 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, c.V1, thisOffset); }
            c.RA = 2147562572u;
            /* dispatcher: indirect call */ Dispatcher.Call(c, m, c.V0);
            // The call may change V0, so the next index is computed again afterwards.
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, c.S1); }
        }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, c.S1); }
        uint nextShifted = c.V0;
        // The index is sign-extended to 16 bits, and the loop stops once it reaches 2. Trace:
        // index 0 is handled, 1 < 2, so slot +12 is cleared. Index 1 is handled, 2 is not < 2, so
        // the loop exits.
        c.V0 = (uint)(int)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, nextShifted); }
        uint nextIndex = c.V0;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 2, c.V0, nextIndex); }
        if (c.V0 == 0) { break; }
        // Each slot is cleared after it is handled. The final slot skips this store because of the
        // break.
        psm.WriteU32(c.S0 + 12u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12u, 0u); }
    }
    // S0 still points at the last slot visited (object+4), so this clears object+16.
    psm.WriteU32(c.S0 + 12u, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12u, 0u); }
    // AudioMus_StopSong__Fi is called with A0 = 1000.
    c.A0 = 1000;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
    c.RA = 2147562608u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.AudioMus_StopSong__Fi(c, m);
    c.V0 = 2148794368u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.A0 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
    c.A1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
    // This resets the global word that PerformMenuInitialization set to 1.
    psm.WriteU32(c.V0 - 5488u, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 5488u, 0u); }
    c.RA = 2147562628u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    FETextRender_SetABR__Fib(c, m);
    c.RA = psm.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
    c.S2 = psm.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
    c.S1 = psm.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = psm.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    c.SP += __PerformMenuDestruction__14tFEApplication_local_framesize;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - (uint)__PerformMenuDestruction__14tFEApplication_local_framesize); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(9)]
    public static void DrawHelpIcons__14tFEApplication(CpuContext c, IMemory m)
    {
        // A hook in slot 9 replaces the help-icon drawing. Without one,
        // DrawHelpIcons__14tFEApplication_Orig runs.
        var hook = __HookSlots[9];
        if (hook is not null) { hook(c, m); return; }
        DrawHelpIcons__14tFEApplication_Orig(c, m);
    }
}
