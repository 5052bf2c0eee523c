/*
 * Releases the block whose address is kept in the word at GP+4552 and then clears that word. A
 * hook slot can replace the whole routine. Because the word is cleared, a second call skips the
 * release, and the next CarIO_StartUp reserves a fresh block.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1312)]
        public static void CarIO_CleanUp__Fv(CpuContext c, IMemory m) {
            // A hook installed in slot 1312 runs instead of the built-in code, not in addition to
            // it.
            var __hook = __HookSlots[1312];
            if (__hook != null) { __hook(c, m); return; }
            CarIO_CleanUp__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_CleanUp__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.A0 = mem.ReadU32(c.GP + 4552u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4552u, c.A0);
            uint _0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _0);
            // purgememadr is called only when a block is recorded, with its address already in A0.
            if (c.A0 == 0u) {
                mem.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            } else {
                mem.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                c.RA = 2148257148u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // The word is cleared on both paths, so afterwards it reads 0 whether or not a release
            // happened.
            mem.WriteU32(c.GP + 4552u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4552u, 0u);
            uint _1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _1);
        }
    }
}
