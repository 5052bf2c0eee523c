/*
 * Translated MIPS routines for the HUD CD player, each reached through a public entry that runs a
 * registered hook delegate in place of the translated body when one is set. The init body reads
 * one word from a fixed address, zeroes three gp-relative words, and stores a 0/1 flag derived
 * from that word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // --- function bodies ---

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1522)]
        public static void Hud_InitCdPlayer__Fv(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 1522 fully replaces the translated body, which then
            // never runs.
            var h = __HookSlots[1522];
            if (h != null) { h(c, m); return; }
            Hud_InitCdPlayer__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_InitCdPlayer__Fv_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // lui       v0,0x8014
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lw        v0,-0x1928(v0)
            c.V0 = ram.ReadU32(c.V0 - 6440u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6440u, c.V0); }
            // sw        zero,0x1428(gp)
            ram.WriteU32(c.GP + 5160u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5160u, 0u); }
            // sw        zero,0x142c(gp)
            ram.WriteU32(c.GP + 5164u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5164u, 0u); }
            // sw        zero,0x13d0(gp)
            ram.WriteU32(c.GP + 5072u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5072u, 0u); }
            // slti      v0,v0,0x2
            { uint __rs = c.V0; c.V0 = ((int)c.V0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (unchecked((short)2)), c.V0, __rs); } }
            // sw        v0,0x13d4(gp)
            ram.WriteU32(c.GP + 5076u, c.V0);
            // The flag is 1 when the loaded word, read as signed, is below 2 (for example 1 or
            // -3), else 0.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5076u, c.V0); }
            // jr        ra
            // nop
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1523)]
        public static void Hud_BuildCdPlayer__Fii(CpuContext c, IMemory m)
        {
            // Same hook dispatch as above, using slot 1523.
            var h = __HookSlots[1523];
            if (h != null) { h(c, m); return; }
            Hud_BuildCdPlayer__Fii_Orig(c, m);
        }
    }
}
