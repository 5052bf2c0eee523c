/*
 * Sets up the two spinning front-end cars once, working on a CpuContext and PSMemory, and uses the
 * byte at 0x80052EF0 as a done flag. When that byte is nonzero, the method only saves and restores
 * its registers. Otherwise it calls the startup routines in a fixed order. It then loops twice:
 * each pass reserves a 0x8DC-byte block, stores the block pointer in the word array at 0x80052EF8,
 * links the block to a 0xB4-byte slot and instantiates a 3D car on it. Finally it resets several
 * globals and sets the flag. CleanupSpinningCars__Fv runs the hook in slot 869 if one is set, and
 * otherwise calls CleanupSpinningCars__Fv_Orig.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;






namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Arguments and results pass between the called routines only through CpuContext register
    /// fields, so each register must be set before the call that reads it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitializeSpinningCars__Fv_Orig(CpuContext c, IMemory m)
{
    PSMemory memory = (PSMemory)m;

    c.V0 = 0x80050000u;
    // While Pgxp.CpuTracking is on, the paired PgxpCpu call repeats the register or memory
    // operation on its left in the tracker's shadow state.
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    // V0 holds the done flag read from 0x80052EF0, and the branch below tests it.
    c.V0 = memory.ReadU8(c.V0 + 0x2EF0u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

    // Reserves a 48-byte frame. RA and S5 down to S0 are saved at SP+40 down to SP+16 and reloaded
    // before return, so callers see these registers unchanged on both paths.
    uint _prologue_sp = c.SP;
    c.SP = unchecked(c.SP - 48);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, _prologue_sp);

    
    memory.WriteU32(unchecked(c.SP + 40), c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 40)), c.RA);
    
    memory.WriteU32(unchecked(c.SP + 36), c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked((uint)(c.SP + 36)), c.S5);
    
    memory.WriteU32(unchecked(c.SP + 32), c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked((uint)(c.SP + 32)), c.S4);
    
    memory.WriteU32(unchecked(c.SP + 28), c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked((uint)(c.SP + 28)), c.S3);
    
    memory.WriteU32(unchecked(c.SP + 24), c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked((uint)(c.SP + 24)), c.S2);
    
    memory.WriteU32(unchecked(c.SP + 20), c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 20)), c.S1);
    // A nonzero flag means setup already ran, so only S0 is saved and control goes straight to the
    // restore code.
    if (c.V0 != 0)
    {
        memory.WriteU32(unchecked(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 16)), c.S0);
    }
    else
    {
    memory.WriteU32(unchecked(c.SP + 16), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 16)), c.S0);
    
    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    c.S1 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

    // Writes 1 to 0x8013E608 (0x80140000 - 0x19F8) before the DCT buffer reset and menu texture
    // init.
    memory.WriteU32(c.V0 - 0x19F8u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.V0 - 0x19F8u)), c.S1);

    c.RA = 0x8004DD74u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    Platform_ResetDCTBuffer__Fv(c, m);
    c.S0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);

    c.RA = 0x8004DD7Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    Texture_InitMenuTexture__Fv(c, m);
    // The word at 0x8013EA40 holds 1 while CarIO_StartUp__Fv and R3DCar_StartUp__Fv run, and is
    // cleared straight after the second call.
    memory.WriteU32(c.S0 - 0x15C0u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.S0 - 0x15C0u)), c.S1);

    c.RA = 0x8004DD84u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    CarIO_StartUp__Fv(c, m);
    c.S1 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);

    c.RA = 0x8004DD8Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    R3DCar_StartUp__Fv(c, m);
    memory.WriteU32(c.S0 - 0x15C0u, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.S0 - 0x15C0u)), 0u);

    c.RA = 0x8004DD94u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    DrawC_ReadeMapData__Fv(c, m);
    // S4 stays 1 for the whole loop. It is stored as a word into each slot and as a byte at
    // block+0x91.
    c.S4 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);

    c.RA = 0x8004DD9Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    Fe3D_InitShowroom__Fv(c, m);
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    { uint _lui_k = c.V0; c.S5 = c.V0 + 0x42FCu;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, checked((short)((int)0x42FCu)), c.S5, _lui_k); }
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    { uint _lui_k = c.V0; c.V0 = c.V0 + 0x44A4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, checked((short)((int)0x44A4u)), c.V0, _lui_k); }
    { uint _lui_k = c.V0; c.S2 = c.V0 + 0x3D4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, checked((short)((int)0x3D4u)), c.S2, _lui_k); }
    c.V1 = 0x80050000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

    { uint _lui_k = c.V1; c.S3 = c.V1 + 0x2EF8u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, checked((short)((int)0x2EF8u)), c.S3, _lui_k); }
    // Clears the word at 0x801144EC (0x801144A4 + 0x48).
    memory.WriteU32(c.V0 + 0x48u, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.V0 + 0x48u)), 0u);
    
    // Runs once for S1 = 0 and once for S1 = 1, and leaves when the signed test S1 < 2 fails.
    // Interrupts are polled at the top of each pass.
    while (true)
    {
    Interrupts.Poll(c, m);
    uint _slti_a = c.S1;
    c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, checked((short)((int)2u)), c.V0, _slti_a);
    if (c.V0 == 0)
    {
        c.A0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        break;
    }
    
    c.A0 = 0x80010000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

    { uint _lui_k = c.A0; c.A0 = c.A0 + 0x27A4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, checked((short)((int)0x27A4u)), c.A0, _lui_k); }
    c.A1 = 0x8DCu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

    c.A2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

    c.RA = 0x8004DDD8u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    // Asks for 0x8DC bytes, with A0 = 0x800127A4 and A2 = 0. The returned address in V0 becomes
    // the car block S0 for this pass.
    reservememadr(c, m);
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

    c.A1 = 0x8DCu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

    // Stores the block pointer in the next word of the array at 0x80052EF8, so car 0 goes to
    // 0x80052EF8 and car 1 to 0x80052EFC.
    memory.WriteU32(c.S3, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.S3)), c.S0);

    c.RA = 0x8004DDECu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    // Receives the new block and 0x8DC in A0 and A1.
    func_800F24D4(c, m);
    { uint _lui_k = c.S0; c.A0 = c.S0 + 0x240u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, checked((short)((int)0x240u)), c.A0, _lui_k); }
    // Links the block to its slot at block+0x288, then writes 1 into the slot.
    memory.WriteU32(c.S0 + 0x288u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked((uint)(c.S0 + 0x288u)), c.S2);

    memory.WriteU32(c.S2, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked((uint)(c.S2)), c.S4);

    c.V0 = memory.ReadU32(c.S0 + 0x288u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.S0 + 0x288u)), c.V0);

    { uint _lui_k = c.S2; c.S2 = c.S2 + 0xB4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, checked((short)((int)0xB4u)), c.S2, _lui_k); }
    // Reads the slot back through block+0x288, which gives the 1 just stored.
    c.V0 = memory.ReadU32(c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0)), c.V0);

    { uint _lui_k = c.S3; c.S3 = c.S3 + 4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, checked((short)((int)4u)), c.S3, _lui_k); }
    // A1 = slot value × 4 + slot value + S5. With the value 1 this is 0x801142FC + 5 = 0x80114301,
    // and it is passed along with A0 = block+0x240.
    c.A1 = ((uint)(int)c.V0) << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, c.V0);

    { uint _rtype_t = c.A1; uint _rtype_s = c.V0; c.A1 = _rtype_t + _rtype_s;
      if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _rtype_t, _rtype_s); }
    { uint _rtype_t = c.A1; uint _rtype_s = c.S5; c.A1 = _rtype_t + _rtype_s;
      if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 21, c.A1, _rtype_t, _rtype_s); }
    c.RA = 0x8004DE18u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    func_800E6714(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

    c.A1 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);

    // Tags the block's first word with S1 | 0x100, so car 0 gets 0x100 and car 1 gets 0x101. The
    // same index also goes in A1 for the instantiate call.
    c.V0 = c.S1 | 0x100u;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 17, checked((ushort)((uint)0x100u)), c.V0, c.S1);

    memory.WriteU32(c.S0, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(c.S0)), c.V0);

    c.RA = 0x8004DE2Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    R3DCar_Instantiate3DCar__FP8Car_tObji(c, m);
    { uint _addi_a = c.S1; c.S1 = c.S1 + 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, checked((short)((int)1u)), c.S1, _addi_a); }
    memory.WriteU8(c.S0 + 0x91u, (byte)c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + 0x91u)), c.S4);
    }

    c.RA = 0x8004DE40u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    R3DCar_PostStartUp__Fv(c, m);
    c.A0 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

    { uint _addiu_t = c.A0; c.A0 = c.A0 - 0x7DCCu;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, checked((short)(-0x7DCC)), c.A0, _addiu_t); }
    c.A1 = 0x8Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

    c.V1 = 0x80050000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

    { uint _lui_k = c.V1; c.V0 = c.V1 + 0x174Cu;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, checked((short)((int)0x174Cu)), c.V0, _lui_k); }
    // Clears both words at 0x8005174C and 0x80051750.
    memory.WriteU32(c.V0 + 0x4u, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.V0 + 0x4u)), 0u);

    memory.WriteU32(c.V1 + 0x174Cu, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.V1 + 0x174Cu)), 0u);

    c.RA = 0x8004DE60u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    func_800F24D4(c, m);
    c.A0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

    { uint _addiu_t = c.A0; c.V1 = c.A0 - 0x1518u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, checked((short)(-0x1518)), c.V1, _addiu_t); }
    // 4294967295 is 0xFFFFFFFF. It is stored to both 0x8013EAE8 and 0x8013EAEC, and the next two
    // words, 0x8013EAF0 and 0x8013EAF4, are set to zero.
    c.V0 = 4294967295u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

    memory.WriteU32(c.V1 + 0x4u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(c.V1 + 0x4u)), c.V0);

    memory.WriteU32(c.A0 - 0x1518u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(c.A0 - 0x1518u)), c.V0);

    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    memory.WriteU32(c.V0 - 0x1510u, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.V0 - 0x1510u)), 0u);

    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    c.V1 = 0x80050000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

    memory.WriteU32(c.V0 - 0x150Cu, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.V0 - 0x150Cu)), 0u);

    c.V0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

    // Sets the done flag last, after all setup stores, so every later call takes the early branch.
    memory.WriteU8(c.V1 + 0x2EF0u, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V1 + 0x2EF0u)), c.V0);
    }

    // Reloads the saved registers from the frame and releases the 48 bytes, undoing the prologue
    // in reverse order.
    c.RA = memory.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 40)), c.RA);

    c.S5 = memory.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked((uint)(c.SP + 36)), c.S5);

    c.S4 = memory.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked((uint)(c.SP + 32)), c.S4);

    c.S3 = memory.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked((uint)(c.SP + 28)), c.S3);

    c.S2 = memory.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked((uint)(c.SP + 24)), c.S2);

    c.S1 = memory.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(c.SP + 20)), c.S1);

    c.S0 = memory.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 16)), c.S0);

    uint _epilogue_sp = c.SP;
    c.SP = unchecked(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _epilogue_sp);

    return;
}

    /// <summary>
    /// Runs in place of the _Orig routine when a hook is registered in slot 869, and does not call
    /// that routine afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(869)]
    public static void CleanupSpinningCars__Fv(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[869];
        if (__hook is not null) { __hook(c, m); return; }

        CleanupSpinningCars__Fv_Orig(c, m);
    }
}
