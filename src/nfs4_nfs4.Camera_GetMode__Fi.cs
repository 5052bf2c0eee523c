/*
 * Reads a mode value for the camera slot indexed by A0 and returns it in V0. A pointer table gives
 * the slot's record, and two flag tests on that record can force the result to 20. Otherwise the
 * value is a signed halfword taken from a fixed-size per-slot array. When tracking is on, every
 * register write is also reported to PgxpCpu, with register numbers 2, 3 and 4 standing for V0, V1
 * and A0. Camera_SetMode__Fii is only a hook dispatcher here.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(664)]
    public static void Camera_GetMode__Fi(CpuContext c, IMemory m) {
        // A registered hook fully replaces the original body, so the original does not also run.
        var hook = __HookSlots[664];
        if (hook != null) { hook(c, m); return; }
        Camera_GetMode__Fi_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_GetMode__Fi_Orig(CpuContext c, IMemory m) {
        var _m = (PSMemory)(m);
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

uint _pgxp_crtx_1 = c.V0;
c.V0 = (uint)(c.V0 + 3340); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3340, c.V0, _pgxp_crtx_1);

uint _pgxp_crtx_2 = c.A0;
// A0 times 4 indexes a table of 32-bit pointers at the base plus 3340.
c.V1 = (uint)(c.A0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _pgxp_crtx_2);

uint _pgxp_crtx_4 = c.V1;
uint _pgxp_crtx_5 = c.V0;
c.V1 = (uint)(_pgxp_crtx_4 + _pgxp_crtx_5); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pgxp_crtx_4, _pgxp_crtx_5);

c.V1 = _m.ReadU32((uint)(c.V1 + 0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 0), c.V1);

c.V0 = _m.ReadU32((uint)(c.V1 + 608));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 608), c.V0);
uint _pgxp_crtx_9 = c.V0;
// Only bit 0 of the word at offset 608 in the slot's record is tested.
c.V0 = (uint)(c.V0 & 1); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, _pgxp_crtx_9);

if (c.V0 != 0) {
c.V0 = 2;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

c.V1 = _m.ReadU32((uint)(c.V1 + 912));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 912), c.V1);

// When that bit is set and the word at offset 912 equals 2, the result is 20.
if (c.V1 == c.V0) {
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
Interrupts.Poll(c, m);
c.V0 = 20;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
return;
}
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
} else {
c.V0 = 2;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}

// The table entry is read again because V1 may now hold the word from offset 912 instead of the
// record pointer.
uint _pgxp_crtx_15 = c.V0;
c.V0 = (uint)(c.V0 + 3340); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3340, c.V0, _pgxp_crtx_15);

uint _pgxp_crtx_16 = c.A0;
c.V1 = (uint)(c.A0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _pgxp_crtx_16);

uint _pgxp_crtx_18 = c.V1;
uint _pgxp_crtx_19 = c.V0;
c.V1 = (uint)(_pgxp_crtx_18 + _pgxp_crtx_19); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pgxp_crtx_18, _pgxp_crtx_19);

c.V1 = _m.ReadU32((uint)(c.V1 + 0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 0), c.V1);

c.V0 = _m.ReadU32((uint)(c.V1 + 632));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 632), c.V0);

if (c.V0 != 0) {
c.V0 = 3;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

c.V1 = _m.ReadU32((uint)(c.V1 + 912));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 912), c.V1);

// With a nonzero word at offset 632, any value at offset 912 other than 3 gives 20.
if (c.V1 != c.V0) {
Interrupts.Poll(c, m);
c.V0 = 20;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
return;
}
} else {
c.V0 = 3;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
}

c.V1 = 2148597760;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

uint _pgxp_crtx_25 = c.V1;
c.V1 = (uint)(c.V1 + 1392); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1392, c.V1, _pgxp_crtx_25);

uint _pgxp_crtx_27 = c.A0;
c.V0 = (uint)(c.A0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, _pgxp_crtx_27);

uint _pgxp_crtx_29 = c.V0;
uint _pgxp_crtx_30 = c.A0;
// A0 times 16 plus A0, shifted left by 4, gives A0 times 272. For A0 = 2 the offset is 544, added
// to the base plus 1392.
c.V0 = (uint)(_pgxp_crtx_29 + _pgxp_crtx_30); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pgxp_crtx_29, _pgxp_crtx_30);

uint _pgxp_crtx_32 = c.V0;
c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pgxp_crtx_32);

uint _pgxp_crtx_34 = c.V0;
uint _pgxp_crtx_35 = c.V1;
c.V0 = (uint)(_pgxp_crtx_34 + _pgxp_crtx_35); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_crtx_34, _pgxp_crtx_35);

// The halfword at offset 112 in that entry is sign-extended, so 0xFFFF returns as -1 in 32 bits.
c.V0 = (uint)((short)((ushort)_m.ReadU16((uint)(c.V0 + 112))));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0 + 112), c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(665)]
    public static void Camera_SetMode__Fii(CpuContext c, IMemory m) {
        var hook = __HookSlots[665];
        if (hook != null) { hook(c, m); return; }
        Camera_SetMode__Fii_Orig(c, m);
    }
}
