/*
 * Runs a recompiled MIPS routine against a shared CpuContext and PSMemory, optionally mirroring
 * each register change into the PGXP tracker, with calls between routines made as plain C# calls
 * on the same context and memory. The start routine first enters a critical section. It then makes
 * eight calls to func_801077CC, using two A0 values crossed with four A1 values, and stores the
 * eight return values in consecutive words of a global table. It hands each stored value back, in
 * the same order, to func_801077BC, then calls _clr_card_event, and leaves the critical section
 * only if entering it returned 1. The close routine wraps StopCARD in a small stack frame, and the
 * public close and stop entry points run an installed hook in place of the routine.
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
        /// <summary>
        /// Mirrors the MIPS routine instruction by instruction. The caller must supply an SP with
        /// at least 24 usable bytes below it, because the frame is carved out there. On return SP,
        /// RA and S0 hold their entry values, while At, A0-A3 and V0 are left changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_start_Orig(CpuContext c, IMemory m)
        {
            // The cast needs the concrete PSMemory for the word reads and writes; any other
            // IMemory implementation throws InvalidCastException here.
            PSMemory b = (PSMemory)m;
            // s keeps the pre-decrement SP only so the PGXP addi record can see both the old and
            // the new value.
            uint s = c.SP;
            c.SP = c.SP - 24;
            // Every PgxpCpu call sits behind Pgxp.CpuTracking, so with tracking off only the
            // register and memory effects happen; their numeric first arguments are MIPS register
            // numbers, such as 29 for SP, 31 for RA and 16 for S0.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, s);
            }

            // RA and S0 go into the top two frame words, SP+20 and SP+16, because the calls below
            // overwrite RA and the routine reuses S0. Both are reloaded from the same offsets at
            // the end, so nothing may write those slots while the frame is live.
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }

            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }

            // Before each call RA is loaded with the address the MIPS call would return to, so the
            // callee sees the register state it expects. Control itself comes back through the C#
            // call, not through RA.
            c.RA = 2148573804;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // The value this call leaves in V0 is copied into S0 below and decides at the end
            // whether ExitCriticalSection runs.
            EnterCriticalSection_nfs4(c, m);
            // This starts the argument setup for the first of eight func_801077CC calls. A0 is
            // 4093640704 | 1 = 4093640705 for the first four calls and 4026531840 | 17 =
            // 4026531857 for the last four. A1 cycles through 4, 32768, 256, 8192 in both groups,
            // A2 is always 4096, and A3 steps by 20 from 2148573580 to 2148573720.
            c.A0 = 4093640704;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before1 = c.A0;
            c.A0 = c.A0 | 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 1, c.A0, a0Before1);
            }

            c.A1 = 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            // A2 is reloaded before every later call rather than set once, since MIPS argument
            // registers are not preserved across calls and func_801077CC may leave a different
            // value in it.
            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            // A3 is built in two steps: a lui of 2148597760, then a signed add of -24180, giving
            // 2148573580. Later calls use -24160, -24140 and so on, so the eight A3 values lie 20
            // bytes apart.
            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before1 = c.A3;
            c.A3 = c.A3 - 24180;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24180, c.A3, a3Before1);
            }

            // S0 takes the EnterCriticalSection result just before the first func_801077CC call.
            // It keeps that value across every later call because S0 was saved on entry and is
            // restored on exit.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }

            c.RA = 2148573836;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // The result in V0 is not stored at once. The table store happens after the next
            // call's A0, A1 and A3 are set up, but before that next call overwrites V0.
            func_801077CC(c, m);
            c.A0 = 4093640704;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before2 = c.A0;
            c.A0 = c.A0 | 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 1, c.A0, a0Before2);
            }

            // 32768 is loaded with an ori from register 0 rather than an add immediate. A 16-bit
            // add immediate is sign-extended and cannot produce 32768, and the PGXP record mirrors
            // the ori with zero as its source value.
            uint zero1 = 0;
            c.A1 = 32768;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(5, 0, 32768, c.A1, zero1);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before2 = c.A3;
            c.A3 = c.A3 - 24160;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24160, c.A3, a3Before2);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            // At is 2148859904, so this store writes the first call's result to 2148834600. The
            // seven later stores use offsets -25300 through -25276, filling eight consecutive
            // words up to 2148834628 in call order.
            b.WriteU32(c.At - 25304, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25304, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148573872;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077CC(c, m);
            c.A0 = 4093640704;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before3 = c.A0;
            c.A0 = c.A0 | 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 1, c.A0, a0Before3);
            }

            c.A1 = 256;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before3 = c.A3;
            c.A3 = c.A3 - 24140;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24140, c.A3, a3Before3);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25300, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25300, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148573908;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077CC(c, m);
            c.A0 = 4093640704;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before4 = c.A0;
            c.A0 = c.A0 | 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 1, c.A0, a0Before4);
            }

            c.A1 = 8192;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before4 = c.A3;
            c.A3 = c.A3 - 24120;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24120, c.A3, a3Before4);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25296, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25296, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148573944;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077CC(c, m);
            // From here A0 switches to 4026531840 | 17, while A1, A2 and the 20-byte A3 step
            // repeat the pattern of the first four calls.
            c.A0 = 4026531840;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before5 = c.A0;
            c.A0 = c.A0 | 17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 17, c.A0, a0Before5);
            }

            c.A1 = 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before5 = c.A3;
            c.A3 = c.A3 - 24100;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24100, c.A3, a3Before5);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25292, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25292, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148573980;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077CC(c, m);
            c.A0 = 4026531840;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before6 = c.A0;
            c.A0 = c.A0 | 17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 17, c.A0, a0Before6);
            }

            uint zero2 = 0;
            c.A1 = 32768;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(5, 0, 32768, c.A1, zero2);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before6 = c.A3;
            c.A3 = c.A3 - 24080;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24080, c.A3, a3Before6);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25288, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25288, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148574016;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077CC(c, m);
            c.A0 = 4026531840;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before7 = c.A0;
            c.A0 = c.A0 | 17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 17, c.A0, a0Before7);
            }

            c.A1 = 256;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before7 = c.A3;
            c.A3 = c.A3 - 24060;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24060, c.A3, a3Before7);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25284, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25284, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148574052;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077CC(c, m);
            c.A0 = 4026531840;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0Before8 = c.A0;
            c.A0 = c.A0 | 17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 4, 17, c.A0, a0Before8);
            }

            c.A1 = 8192;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.A3 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint a3Before8 = c.A3;
            c.A3 = c.A3 - 24040;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -24040, c.A3, a3Before8);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25280, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25280, c.V0);
            }

            c.A2 = 4096;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            c.RA = 2148574088;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // The eighth result is stored at 2148834628 only after A0 has been loaded from the
            // first slot. The two addresses differ, so this order does not change what is read.
            func_801077CC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            // A0 serves as both the base and the destination of the load, as in a MIPS lw into its
            // own base register. The address is computed from the old A0 before A0 is replaced.
            c.A0 = b.ReadU32(c.A0 - 25304);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25304, c.A0);
            }

            c.At = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            b.WriteU32(c.At - 25276, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.At - 25276, c.V0);
            }

            c.RA = 2148574108;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Each func_801077BC call gets one stored result in A0, starting at slot 2148834600
            // and advancing 4 bytes per call. The values are reloaded from memory because neither
            // V0 nor A0 survives the calls.
            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25300);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25300, c.A0);
            }

            c.RA = 2148574124;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25296);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25296, c.A0);
            }

            c.RA = 2148574140;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25292);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25292, c.A0);
            }

            c.RA = 2148574156;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25288);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25288, c.A0);
            }

            c.RA = 2148574172;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25284);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25284, c.A0);
            }

            c.RA = 2148574188;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25280);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25280, c.A0);
            }

            c.RA = 2148574204;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_801077BC(c, m);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 - 25276);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 25276, c.A0);
            }

            c.RA = 2148574220;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // This is the last func_801077BC call, using the eighth slot at 2148834628.
            func_801077BC(c, m);
            c.RA = 2148574228;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // _clr_card_event runs after all eight func_801077BC calls and before the
            // critical-section check.
            _clr_card_event(c, m);
            // V0 is set to 1 only as the comparison value. On the path that skips
            // ExitCriticalSection, the routine also returns with V0 equal to 1.
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // ExitCriticalSection runs only when EnterCriticalSection returned exactly 1. For a
            // return of 0 or any other value, the routine leaves without calling it.
            if (c.S0 == c.V0)
            {
                c.RA = 2148574248;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                ExitCriticalSection_nfs4(c, m);
            }

            // RA and S0 come back from the frame slots written at entry. S0 must be restored only
            // after its last use in the comparison above.
            c.RA = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }

            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }

            // Adding 24 back makes SP equal to its entry value, balancing the frame so the
            // caller's stack-relative addresses stay valid.
            uint spExit = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, spExit);
            }
        }

        /// <summary>
        /// This is the public entry for the close routine, dispatched through slot 2517 of
        /// __HookSlots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2517)]
        public static void _card_close(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or clearing a hook takes effect from
            // the next call on.
            Action<CpuContext, IMemory>? hook = __HookSlots[2517];
            if (hook != null)
            {
                // An installed hook replaces the routine completely. _card_close_Orig does not
                // run, and the hook alone decides the register and memory effects.
                hook(c, m);
                return;
            }
            // With an empty slot, the recompiled routine runs unchanged.
            _card_close_Orig(c, m);
        }

        /// <summary>
        /// Builds a 24-byte frame that holds only RA at SP+16, then calls StopCARD with the
        /// caller's A0-A3 passed through untouched. It then restores RA and SP, leaving V0 as
        /// StopCARD set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_close_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, s);
            }

            // RA must be saved here because loading StopCARD's return address below overwrites it.
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }

            c.RA = 2148574280;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            StopCARD(c, m);
            // Reloading RA from SP+16 relies on StopCARD returning with SP unchanged and that
            // frame slot intact.
            c.RA = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }

            uint spExit = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, spExit);
            }
        }

        /// <summary>
        /// This is the public entry for the stop routine, using hook slot 2518. An installed hook
        /// runs instead of _card_stop_Orig; otherwise _card_stop_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2518)]
        public static void _card_stop(CpuContext c, IMemory m)
        {
            // A null slot means no hook is installed, and the slot is checked on each call.
            Action<CpuContext, IMemory>? hook = __HookSlots[2518];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            _card_stop_Orig(c, m);
        }
    }
}
