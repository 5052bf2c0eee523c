/*
 * Recompiled PSX routines for the congratulations screen. Each public entry checks its
 * `__HookSlots` slot and runs a registered replacement if there is one, otherwise the recompiled
 * `_Orig` body. The `GetCar` body emulates MIPS registers and stack on a `CpuContext`: it calls
 * `GetGarageCar__11tCarManagersR8tCarInfos` to fill the car-info record passed in a1, then remaps
 * one byte of that record through a table in the same record. When `Pgxp.CpuTracking` is on, each
 * register or memory step is mirrored to `PgxpCpu`.
 */
namespace Recompiled {
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using System;

public static partial class nfs4_front {

    /// <summary>PSX function <c>GetCar__15tScreenCongratsR8tCarInfo</c>.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(787)]
    public static void GetCar__15tScreenCongratsR8tCarInfo(CpuContext c, IMemory m) {
        // A non-null hook in slot 787 fully replaces the original, so a hook that wants the
        // original behaviour has to call `_Orig` itself.
        var hook = __HookSlots[787];
        if (hook is not null) {
            hook(c, m);
        } else {
            GetCar__15tScreenCongratsR8tCarInfo_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__15tScreenCongratsR8tCarInfo_Orig(CpuContext c, IMemory m) {
        // PSX Memory
        PSMemory psmem = (PSMemory)m;
        
        // Opens a 24-byte frame, with s0 at sp+16 and ra at sp+20; both are reloaded before the
        // frame is released.
        var spBefore = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29/* sp */, 29/* sp */
            , unchecked((short)-24), c.SP, spBefore);
        psmem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16/* s0 */, c.SP + 16, c.S0);
        // s0 keeps the car-info pointer across the call, because a1 is overwritten below.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16/* s0 */, 5/* a1 */, c.S0);
        // a0 and v0 get the same upper base. a0 becomes base+21804 as the first argument, and the
        // byte at base+23003 becomes the second argument in a1.
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4/* a0 */, c.A0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2/* v0 */, c.V0);
        var a0Before = c.A0;
        c.A0 += 21804;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4/* a0 */, 4/* a0 */, unchecked((short)21804), c.A0, a0Before);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6/* a2 */, 16/* s0 */, c.A2);
        c.A1 = psmem.ReadU8(c.V0 + 23003);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5/* a1 */);
        psmem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31/* ra */, c.SP + 20, c.RA);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7/* a3 */, 0/* zero */, c.A3);
        // ra is set as a jal would set it; the C# call itself returns normally.
        c.RA = 2147779976;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31/* ra */, c.RA);
        GetGarageCar__11tCarManagersR8tCarInfos(c, m);
        // The byte at offset 197 is an index i, and the byte at offset 175+i replaces it. For
        // example, if offset 197 holds 3, the byte at offset 178 is stored into offset 197.
        c.V0 = psmem.ReadU8(c.S0 + 197);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2/* v0 */);
        uint addLeft = c.S0; uint addRight = c.V0;
        c.V0 = addLeft + addRight;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2/* v0 */, 16/* s0 */, 2/* v0 */, c.V0, addLeft, addRight);
        c.V0 = psmem.ReadU8(c.V0 + 175);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2/* v0 */);
        psmem.WriteU8(c.S0 + 197, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 197, c.V0);
        c.RA = psmem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31/* ra */, /* sp + -4 */ c.SP + 20, c.RA);
        c.S0 = psmem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16/* s0 */, /* sp + -8 */ c.SP + 16, c.S0);
        // Always returns 1 in v0.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2/* v0 */, c.V0);
        var spBeforeReturn = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29/* sp */, 29/* sp */
, 24, c.SP, spBeforeReturn);
    }
    
    
    /// <summary>PSX function <c>DrawBackground__15tScreenCongrats</c>.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(788)]
    public static void DrawBackground__15tScreenCongrats(CpuContext c, IMemory m) {
        // Same dispatch as above, using slot 788 for the background drawing routine.
        var hook = __HookSlots[788];
        if (hook is not null) {
            hook(c, m);
        } else {
            DrawBackground__15tScreenCongrats_Orig(c, m);
        }
    }
}
}
