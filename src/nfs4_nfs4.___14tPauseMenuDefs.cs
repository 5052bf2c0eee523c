/*
 * Runs a fixed sequence of routines over one object whose address arrives in A0, with a flags word
 * in A1, working directly on the MIPS-style registers in CpuContext and on PSMemory. The public
 * entry first checks hook slot 946, and only when no hook is installed does it run the _Orig body.
 * The body builds a 32-byte stack frame and keeps the object base in S1. It calls one routine per
 * embedded region at a fixed list of offsets, from 772 down to 0, always with A1 = 2, then
 * optionally calls func_800A4910 on the whole object. When Pgxp.CpuTracking is on, every register
 * and memory step is also reported to PgxpCpu, so its shadow state stays in step with the real
 * registers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point for slot 946. An installed hook fully replaces the body, so it is
        /// responsible for every register, stack and memory effect the body would otherwise have.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(946)]
        public static void ___14tPauseMenuDefs(CpuContext c, IMemory m)
        {
            // A null slot means no override; any non-null delegate wins, and nothing from the body
            // runs in that case.
            var hook = __HookSlots[946];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            // With no hook, control goes to the body below, passing on the same context and memory
            // unchanged.
            ___14tPauseMenuDefs_Orig(c, m);
        }

        /// <summary>
        /// Body of slot 946. It relies on each callee preserving S1 as a callee-saved register,
        /// because every call's A0 is rebuilt from S1. If a callee clobbered S1, all later offsets
        /// would point at the wrong address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___14tPauseMenuDefs_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory object passed in is a PSMemory; any other IMemory
            // implementation makes this throw InvalidCastException.
            var p = (PSMemory)m;
            uint oldSp = c.SP;
            // Adding unchecked((uint)-32), which is 0xFFFFFFE0, wraps modulo 2^32 and so lowers SP
            // by 32. For example, SP 0x801FFF00 becomes 0x801FFEE0.
            c.SP = c.SP + unchecked((uint)(-32));
            // PGXP gets both the new and the old SP (register 29), so its shadow value follows the
            // same addi.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            // S1 and S0 are saved at SP+20 and SP+16 before being reused, so the caller gets them
            // back unchanged at the end.
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // The object base moves from A0 into S1 because A0 is overwritten for every call
            // below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The flags word from A1 is kept in S0, since A1 is set to 2 before each call.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);

            // The old S1 is captured only so PgxpCpu.Addi can relate the new A0 (register 4) to
            // its source register 17.
            uint oldS1 = c.S1;
            c.A0 = c.S1 + 772u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)772, c.A0, oldS1);
            // RA is stored only after the first A0 is computed, but before RA is overwritten. The
            // epilogue reloads it from SP+24 to return the caller's value.
            p.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA is set to a fixed address before each call, as a MIPS jal would do, so any callee
            // that saves or reads RA sees that value. The caller's own RA survives only through
            // the stack slot.
            c.RA = 0x8009ED1Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The first call, on base+772. The calls run from the highest offset down to base+0,
            // and each has the same shape: A0 = S1 + offset, A1 = 2, RA = constant, then the call.
            ___6tPMenu(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 756u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)756, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The routine chosen varies by region (___6tPMenu, func_800A8B88, func_800A8118 and
            // others), so reordering or retargeting one line changes which routine touches that
            // region.
            func_800A8B88(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 740u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)740, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED34u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8B88(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 728u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)728, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8118(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 716u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)716, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED4Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8118(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 632u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)632, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED58u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___6tPMenu(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 608u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)608, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8948(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 584u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)584, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED70u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8948(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 568u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)568, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED7Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8230(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 556u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)556, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8118(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 540u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)540, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009ED94u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A7E88(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)456, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___6tPMenu(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)436, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8510(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 416u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)416, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8510(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 396u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)396, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDC4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8510(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 376u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)376, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDD0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8510(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 356u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)356, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDDCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8510(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 340u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)340, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8230(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 328u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)328, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EDF4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A7CA0(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 316u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)316, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8118(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 232u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)232, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___6tPMenu(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 212u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)212, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8A5C(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 192u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)192, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8A5C(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)180, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8118(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)96, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE3Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___6tPMenu(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)80, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8B88(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)64, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE54u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8B88(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)44, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE60u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8A5C(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)28, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE6Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8B88(c, m);

            oldS1 = c.S1;
            c.A0 = c.S1 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)12, c.A0, oldS1);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE78u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8B88(c, m);

            // The last region sits at offset 0, so A0 is simply the base itself, copied with a
            // move instead of an add.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009EE84u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8118(c, m);

            uint oldS0 = c.S0;
            // Only bit 0 of the incoming A1 is kept. For example, A1 = 3 gives 3 & 1 = 1 and the
            // extra call runs, while A1 = 2 gives 0 and it is skipped. Overwriting S0 here is
            // harmless because S0 is restored from the stack below.
            c.S0 = c.S0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)1, c.S0, oldS0);
            if (c.S0 != 0u)
            {
                // func_800A4910 receives the object base in A0. A1 is not reset here, so it holds
                // whatever the previous callee left there.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8009EE98u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }

            // The restores come after every call, so no callee can disturb them. RA, S1 and S0 are
            // read from the same offsets they were written to.
            c.RA = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spBeforeRestore = c.SP;
            // Adding 32 undoes the frame opened at entry, returning SP to the value the caller
            // passed in.
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spBeforeRestore);
        }

        /// <summary>
        /// Entry point for slot 947, with the same dispatch: an installed hook runs instead of
        /// func_8009EEAC_Orig and returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(947)]
        public static void func_8009EEAC(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[947];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            // Reached only when slot 947 holds null.
            func_8009EEAC_Orig(c, m);
        }
    }
}
