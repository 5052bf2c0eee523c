/*
 * Runs a one-time interrupt setup guarded by a halfword flag at the base address plus 24040. If
 * the flag is already nonzero the method returns 0 in V0 at once. Otherwise it writes through
 * several stored pointers, calls a chain of setup routines, sets the flag to 1 and returns the
 * flag's address in V0. Registers live in CpuContext and memory is reached through PSMemory. Each
 * emulated instruction is followed by a matching PgxpCpu call when Pgxp.CpuTracking is on, so an
 * edit to one must be mirrored in the other.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region functions
        /// <summary>
        /// Emulates one routine on the given CpuContext. Arguments and results pass in registers
        /// (A0, A1, V0), not in C# parameters, so callers must set registers before the call and
        /// read V0 afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _initIntr_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint tmp0, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6, tmp7, tmp8;
            // Opens a 24-byte stack frame. S0 is saved at SP+16 and RA at SP+20, and both are
            // restored at the end on either path.
            tmp0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, tmp0);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // S0 becomes base+24040, the guard flag's address. It also serves later as the
            // argument to _bzero_w_800F2E70, and S0+56 as the argument to func_80107038.
            c.S0 = 2148728832u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            tmp1 = c.S0;
            c.S0 = c.S0 + 24040u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)24040, c.S0, tmp1);
            }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0, c.V0);
            }
            // A nonzero flag means setup already ran. This path only sets V0 to 0 and skips
            // straight to the epilogue.
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                // Loads two pointers kept at base+28276 and base+28280. A halfword is cleared
                // through the second and then read back through it, and that value is stored
                // through the first.
                c.V1 = 2148728832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = mem.ReadU32(c.V1 + 28276u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 28276u, c.V1);
                }
                c.V0 = 2148728832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 + 28280u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 28280u, c.V0);
                }
                // A1 is built in two steps, an upper half here and an OR with 13107 below. The
                // result is stored through the pointer at base+28284.
                c.A1 = 858980352u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                mem.WriteU16(c.V0, (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.V0, 0u);
                }
                c.V0 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V0, c.V0);
                }
                tmp2 = c.A1;
                c.A1 = c.A1 | 13107u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, tmp2);
                }
                mem.WriteU16(c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1, c.V0);
                }
                c.V0 = 2148728832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 + 28284u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 28284u, c.V0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                mem.WriteU32(c.V0, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.V0, c.A1);
                }
                // Arguments for _bzero_w_800F2E70: A0 holds the flag address (base+24040) and A1
                // holds 1050.
                c.A1 = 1050u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                // RA receives a constant before every call to mirror the link register. The value
                // is read back only through the stack slot restored in the epilogue.
                c.RA = 2148479780u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                _bzero_w_800F2E70(c, m);
                tmp3 = c.S0;
                c.A0 = c.S0 + 56u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 16, (short)56, c.A0, tmp3);
                }
                c.RA = 2148479788u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80107038(c, m);
                // _intrhand runs only when func_80107038 leaves a nonzero value in V0.
                if (c.V0 != 0u)
                {
                    c.RA = 2148479804u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    _intrhand(c, m);
                }
                // S0 is rebased to base+24100 because the calls above may have changed registers.
                // A0 = base+24096 is the argument for func_80107048.
                c.S0 = 2148728832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }
                tmp4 = c.S0;
                c.S0 = c.S0 + 24100u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)24100, c.S0, tmp4);
                }
                tmp5 = c.S0;
                c.A0 = c.S0 - 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 16, (short)(-4), c.A0, tmp5);
                }
                tmp6 = c.S0;
                c.V0 = c.S0 + 4060u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 16, (short)4060, c.V0, tmp6);
                }
                // The word at base+24100 is set to point 4060 bytes further on, at base+28160.
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0, c.V0);
                }
                c.RA = 2148479828u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80107048(c, m);
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // S0-60 is base+24100-60 = base+24040, the same flag tested at entry. Setting it
                // to 1 here makes any later call take the early-return path.
                mem.WriteU16(c.S0 - 60u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 - 60u, c.V0);
                }
                c.RA = 2148479840u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                startIntrVSync_nfs4(c, m);
                c.V1 = 2148728832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The pointer at base+28272 is read again after each call rather than kept in a
                // register. startIntrVSync_nfs4's V0 result is stored at offset 20 of the
                // structure it points to.
                c.V1 = mem.ReadU32(c.V1 + 28272u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 28272u, c.V1);
                }
                mem.WriteU32(c.V1 + 20u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 20u, c.V0);
                }
                c.RA = 2148479856u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                startIntrDMA_nfs4(c, m);
                c.A0 = 2148728832u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.A0 = mem.ReadU32(c.A0 + 28272u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.A0 + 28272u, c.A0);
                }
                // startIntrDMA_nfs4's V0 result is stored at offset 4 of the same structure.
                mem.WriteU32(c.A0 + 4u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
                }
                c.RA = 2148479872u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                _96_remove(c, m);
                tmp7 = c.S0;
                // S0 goes back to base+24040 before the final calls and is copied into V0
                // afterwards. On this path the method therefore returns the flag's address.
                c.S0 = c.S0 - 60u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)(-60), c.S0, tmp7);
                }
                c.RA = 2148479880u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                ExitCriticalSection_nfs4(c, m);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 16, c.V0);
                }
            }
            // The epilogue restores RA and S0 from the frame and pops the 24 bytes. Both paths
            // reach it.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            tmp8 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp8);
            }
        }

        /// <summary>
        /// Entry point that dispatches to a hook in slot 2056 when one is registered, and to
        /// _intrhand_Orig otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2056)]
        public static void _intrhand(CpuContext c, IMemory m)
        {
            // A registered hook fully replaces _intrhand_Orig, since the method returns right
            // after calling it. The hook must produce any register or memory effects the caller
            // expects.
            Action<CpuContext, IMemory> hook = __HookSlots[2056];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            _intrhand_Orig(c, m);
        }
        #endregion
    }
}
