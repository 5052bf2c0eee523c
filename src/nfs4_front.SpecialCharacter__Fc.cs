/*
 * Classifies a character code: the low byte of A0 is range-checked, and for bytes 225 to 252 a
 * 32-bit word is read from a memory table and compared against known values to choose a result in
 * A1, which is copied into V0. Each public method first checks its hook slot and runs any
 * installed hook instead of the `_Orig` body. When `Pgxp.CpuTracking` is on, each register
 * operation is mirrored to `PgxpCpu` with the same register numbers and values.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front {
    // Hook slots
    // SpecialCharacter__Fc: slot 241
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(241)]
    public static void SpecialCharacter__Fc(CpuContext c, IMemory m) {
        // A non-null hook replaces the original body completely; the `_Orig` method is not called.
        Action<CpuContext, IMemory>? hook = __HookSlots[241];
        if (hook is not null) { hook(c, m); return; }
        SpecialCharacter__Fc_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpecialCharacter__Fc_Orig(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;
        uint oldA0 = c.A0;
        // Only the low byte of A0 matters, so 0x1E3 is treated as 227.
        c.A0 = unchecked(c.A0 & 255U);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 255, c.A0, oldA0);
        // Subtracting 225 and then doing an unsigned compare with 28 checks both bounds at once: a
        // byte below 225 wraps to a huge value, and 253 gives 28. Both fail the check.
        c.V1 = unchecked(c.A0 - 225U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)-225, c.V1, c.A0);
        c.V0 = c.V1 < 28 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 28, c.V0, c.V1);
        // For bytes outside 225..252 the result is 0.
        if (c.V0 == 0U) {
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        } else {
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2147549184U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint oldV0 = c.V0;
            c.V0 = unchecked(c.V0 + 2440U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2440, c.V0, oldV0);
            uint oldV1 = c.V1;
            // The index is scaled by 4 for 32-bit entries, so byte 227 gives index 2, offset 8,
            // and a read at `0x80010000 + 2440 + 8`.
            c.V1 = unchecked(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, oldV1);
            uint offset = c.V1;
            uint tableBase = c.V0;
            c.V1 = unchecked(offset + tableBase);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, offset, tableBase);
            c.V0 = pm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);

            switch (c.V0) {
                case 2147615360U: c.A1 = 81U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615368U: c.A1 = 82U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615376U: c.A1 = 83U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615384U: c.A1 = 84U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615392U: c.A1 = 85U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615400U: c.A1 = 86U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615408U: c.A1 = 87U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615416U: c.A1 = 88U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615424U: c.A1 = 89U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615432U: c.A1 = 90U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                case 2147615440U: c.A1 = 91U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); break;
                // This table value leaves the result at 0.
                case 2147615444U: break;
                // An unlisted entry is called as an address through the dispatcher, and the method
                // returns without setting V0.
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        }
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    }

    // Draw__17tUserNameMenuItemb: slot 242
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(242)]
    public static void Draw__17tUserNameMenuItemb(CpuContext c, IMemory m) {
        // Hook slot 242 follows the same replace-or-fall-through rule.
        Action<CpuContext, IMemory>? hook = __HookSlots[242];
        if (hook is not null) { hook(c, m); return; }
        Draw__17tUserNameMenuItemb_Orig(c, m);
    }
}
