/*
 * Routes MinFront_ParseOptions__Fv and Fe3D_InitShowroom__Fv through hook slots 0 and 1, so a
 * registered hook replaces the method body and otherwise the _Orig method runs. The ParseOptions
 * body works on the emulated CPU context and memory. It reserves a block through reservememadr,
 * zeroes the block's first word, calls resizememadr on that block with 4 in A1, and returns the
 * block address in V0. When CpuTracking is on, each register or memory step is also reported to
 * the Pgxp tracker.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

public static partial class nfs4_front {
  [HookSlot(0), MethodImpl(MethodImplOptions.NoInlining)]
  public static void MinFront_ParseOptions__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    // The slot is read once into a local so the null check and the call use the same delegate. A
    // hook fully replaces the original, which does not run unless the hook calls it itself.
    var h = __HookSlots[0];
    if (h != null) { h(c, m); return; }
    MinFront_ParseOptions__Fv_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MinFront_ParseOptions__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(m);
    uint _temp_a0;
    uint _temp_sp;
    uint _temp_sp_2;
    _temp_sp = c.SP;
    // Adding 4294967272 wraps to SP minus 24. This opens a 24-byte frame whose words at offsets 16
    // and 20 hold S0 and RA.
    c.SP = unchecked(c.SP + 4294967272u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _temp_sp); }
    // A0, A1 and A2 are the arguments passed to reservememadr.
    c.A0 = 2147549184u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
    _temp_a0 = c.A0;
    c.A0 = unchecked(c.A0 + 12u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)12), c.A0, _temp_a0); }
    c.A1 = 8192u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
    c.A2 = 16u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
    b.WriteU32(unchecked(c.SP + 20u), c.RA);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 20u), c.RA); }
    b.WriteU32(unchecked(c.SP + 16u), c.S0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0); }
    // RA is overwritten here, so its incoming value had to be saved at SP+20 first.
    c.RA = 2147559616u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.reservememadr(c, m);
    // The returned address is kept in S0 so it can still be written, passed to resizememadr and
    // returned after that call.
    c.S0 = c.V0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }
    c.A0 = c.S0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
    c.A1 = 4u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
    // Zeroes the first 32-bit word of the block before it is resized.
    b.WriteU32(c.S0, 0u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0, 0u); }
    c.RA = 2147559636u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.resizememadr(c, m);
    c.V0 = c.S0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
    // The caller's RA and S0 are restored from the frame before SP moves back up by 24.
    c.RA = b.ReadU32(unchecked(c.SP + 20u));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 20u), c.RA); }
    c.S0 = b.ReadU32(unchecked(c.SP + 16u));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 16u), c.S0); }
    _temp_sp_2 = c.SP;
    c.SP = unchecked(c.SP + 24u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _temp_sp_2); }
    return;
  }

  [HookSlot(1), MethodImpl(MethodImplOptions.NoInlining)]
  public static void Fe3D_InitShowroom__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    var h = __HookSlots[1];
    if (h != null) { h(c, m); return; }
    Fe3D_InitShowroom__Fv_Orig(c, m);
  }
}
