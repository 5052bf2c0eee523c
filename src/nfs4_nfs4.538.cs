/*
 * Emulates a MIPS function epilogue on a CpuContext and PSMemory. func_800B2E00 runs the hook in
 * slot 1159 if one is set, and otherwise runs func_800B2E00_Orig. That body reloads RA, FP and S7
 * down to S0 from the stack frame, then releases the frame. When PGXP CPU tracking is on, each
 * load and the SP change are reported to PgxpCpu so its tracked values follow the registers.
 * func_800B2E30 dispatches slot 1160 the same way.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1159)]
        public static void func_800B2E00(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1159];
            // A non-null hook replaces the body entirely; func_800B2E00_Orig runs only if the hook
            // itself calls it.
            if (hook != null) { hook(c, m); return; }
            func_800B2E00_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2E00_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
            var mem = (PSMemory)m;
            // Saved registers sit at the top of the 368-byte frame, four bytes apart, from SP+328
            // (S0) to SP+364 (RA). All are read before SP moves.
            c.RA = mem.ReadU32((uint)(c.SP + 364));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 364), c.RA);
            c.FP = mem.ReadU32((uint)(c.SP + 360));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 360), c.FP);
            c.S7 = mem.ReadU32((uint)(c.SP + 356));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 356), c.S7);
            c.S6 = mem.ReadU32((uint)(c.SP + 352));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 352), c.S6);
            c.S5 = mem.ReadU32((uint)(c.SP + 348));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 348), c.S5);
            c.S4 = mem.ReadU32((uint)(c.SP + 344));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 344), c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 340));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 340), c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 336));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 336), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 332));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 332), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 328));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 328), c.S0);
            // The jr delay-slot addiu runs before return. The old SP passed to tracking is c.SP -
            // 368: a new SP of 0x801FFE00 came from 0x801FFC90.
            c.SP = (uint)(c.SP + 368);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)368, c.SP, (uint)(c.SP - 368));
            return;
            // 0x800B2E00: lw           $ra, 0x16C($sp)
            // 0x800B2E04: lw           $fp, 0x168($sp)
            // 0x800B2E08: lw           $s7, 0x164($sp)
            // 0x800B2E0C: lw           $s6, 0x160($sp)
            // 0x800B2E10: lw           $s5, 0x15C($sp)
            // 0x800B2E14: lw           $s4, 0x158($sp)
            // 0x800B2E18: lw           $s3, 0x154($sp)
            // 0x800B2E1C: lw           $s2, 0x150($sp)
            // 0x800B2E20: lw           $s1, 0x14C($sp)
            // 0x800B2E24: lw           $s0, 0x148($sp)
            // 0x800B2E28: jr           $ra
            // 0x800B2E2C: addiu        $sp, $sp, 0x170
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1160)]
        public static void func_800B2E30(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1160];
            // Same rule as slot 1159: a set hook runs instead of func_800B2E30_Orig.
            if (hook != null) { hook(c, m); return; }
            func_800B2E30_Orig(c, m);
        }
    }
}
