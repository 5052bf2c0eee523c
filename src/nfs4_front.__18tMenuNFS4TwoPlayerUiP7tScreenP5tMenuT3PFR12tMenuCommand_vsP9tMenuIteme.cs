/*
 * Builds the two-player menu object passed in A0. A second entry resets one field of the same
 * object before handing off to ___9tMenuNFS4, and each entry is routed through its own hook slot.
 * The constructor copies its fifth to seventh stack arguments into its own outgoing slots,
 * narrowing the seventh to a signed 16-bit value, and calls the tMenuNFS4 constructor. It then
 * stores the table address 0x80010738 at object+104, clears object+88, and calls tMenuConstructor
 * with the eighth argument and a pointer to the arguments that follow. func_8001B808 stores the
 * same table address at A0+104 before calling ___9tMenuNFS4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(139)]
        public static void __18tMenuNFS4TwoPlayerUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme(CpuContext c, IMemory m) {
            // A registered replacement in slot 139 runs instead of the _Orig body, and the body is
            // then skipped.
            var slot = __HookSlots[139];
            if (slot != null) { slot(c, m); return; }
            __18tMenuNFS4TwoPlayerUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __18tMenuNFS4TwoPlayerUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(CpuContext c, IMemory m) {
            var b = (PSMemory)m;
            uint sp = c.SP;
            // The 0x28-byte frame holds the saved S0 and RA, and S0 keeps the object pointer
            // across both calls.
            c.SP -= 0x28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, sp); }
            b.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // With the frame already reserved, SP+56 to SP+68 are the caller's argument slots at
            // its SP+0x10 to SP+0x1c, which hold the fifth to eighth arguments.
            c.T0 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
            c.T1 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 60u, c.T1); }
            c.V0 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 64u, c.V0); }
            c.V1 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 68u, c.V1); }
            b.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
            { uint _pc = c.V0; c.V0 <<= 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _pc); } }
            { uint _pc = c.V0; c.V0 = (uint)((int)c.V0 >> (int)16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, _pc); } }
            b.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
            b.WriteU32(c.SP + 20u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 20u, c.T1); }
            b.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
            c.RA = 0x8001b7d4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still holds the object pointer and A1 to A3 are untouched, so the first four
            // arguments reach the base constructor unchanged.
            __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            { uint _pc = c.SP; c.A2 = c.SP + 0x48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 72, c.A2, _pc); } }
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A1 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 68u, c.A1); }
            { uint _pc = c.V0; c.V0 += 0x738u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1848, c.V0, _pc); } }
            // The table address is written after the base constructor returns, so object+104 holds
            // it whatever that call left there. Draw later reads this field to find the per-item
            // function.
            b.WriteU32(c.S0 + 104u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 104u, c.V0); }
            b.WriteU32(c.S0 + 88u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 88u, 0u); }
            c.RA = 0x8001b7f4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            tMenuConstructor__5tMenuP9tMenuItemPv(c, m);
            // The object pointer is returned in V0.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
            c.S0 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
            { uint _pc = c.SP; c.SP += 0x28u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, _pc); } }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(140)]
        public static void func_8001B808(CpuContext c, IMemory m) {
            // Slot 140 lets a registered replacement run in place of the _Orig body.
            var slot = __HookSlots[140];
            if (slot != null) { slot(c, m); return; }
            func_8001B808_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B808_Orig(CpuContext c, IMemory m) {
            var b = (PSMemory)m;
            uint sp = c.SP;
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, sp); }
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint _pc = c.V0; c.V0 += 0x738u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1848, c.V0, _pc); } }
            b.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            // A0 and A1 reach ___9tMenuNFS4 unchanged. Only object+104 is reset to the table
            // address first, and RA is kept in the 0x18-byte frame across the call.
            b.WriteU32(c.A0 + 104u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 104u, c.V0); }
            c.RA = 0x8001b820u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            ___9tMenuNFS4(c, m);
            c.RA = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            { uint _pc = c.SP; c.SP += 0x18u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _pc); } }
        }
    }
}
