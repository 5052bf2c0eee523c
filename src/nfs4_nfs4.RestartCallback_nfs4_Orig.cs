/*
 * Recompiled MIPS routines that run against a CpuContext register file and PSMemory, with each
 * register or memory step mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 * RestartCallback_nfs4_Orig uses a halfword flag at a fixed global block so that its restore work
 * runs only while that flag is zero. The public entry points for _bzero_w_800F2E70 and setfont
 * consult __HookSlots first, so a registered hook replaces the original body entirely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RestartCallback_nfs4_Orig(CpuContext c, IMemory m)
        {
            // The routine builds a 24-byte frame, saving S0 at SP+16 and RA at SP+20, and restores
            // both before popping it on every path.
            PSMemory b = (PSMemory)m;
            uint d = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, d);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint e = c.S0;
            c.S0 = c.S0 + 24040u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 24040, c.S0, e);
            b.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // A nonzero flag means the work was already done, so the else branch returns 0 in V0.
            c.V0 = b.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint f;
            if (c.V0 == 0u)
            {
                f = c.S0;
                c.A0 = c.S0 + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 56, c.A0, f);
                // RA is loaded with the guest return address before each call, as the MIPS jal
                // would.
                c.RA = 2148480896u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80107048(c, m);
                c.A0 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = b.ReadU32(c.A0 + 28280u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 28280u, c.A0);
                // The halfword at S0+50 is copied through the pointer stored at global offset
                // 28280, and the word at S0+52 through the pointer at offset 28284.
                c.V1 = b.ReadU16(c.S0 + 50u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 50u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The flag is set to 1 before the copies, so any later call takes the else branch.
                b.WriteU16(c.S0, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                b.WriteU16(c.A0, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
                c.V1 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 28284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 28284u, c.V1);
                c.V0 = b.ReadU32(c.S0 + 52u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52u, c.V0);
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.RA = 2148480944u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ExitCriticalSection_nfs4(c, m);
                // On this path the caller gets the block address S0 in V0.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint g = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2060)]
        public static void _bzero_w_800F2E70(CpuContext c, IMemory m)
        {
            // A non-null hook runs in place of the original and returns immediately.
            var __s = __HookSlots[2060];
            if (__s != null) { __s(c, m); return; }
            _bzero_w_800F2E70_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _bzero_w_800F2E70_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // For a count of zero, V0 becomes 0xFFFFFFFF and nothing is written.
            if (c.A1 == 0u)
            {
                uint d = c.A1;
                c.V0 = c.A1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, d);
                return;
            }
            uint e = c.A1;
            c.V0 = c.A1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, e);
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // A1 counts 32-bit words. For example, with A1=3, V0 counts 2, 1, 0 and then wraps to
            // 0xFFFFFFFF, which matches V1 and breaks the loop. That zeroes three words at A0,
            // A0+4 and A0+8.
            while (true)
            {
                // Polling on each pass lets pending interrupts be serviced during long clears.
                Interrupts.Poll(c, m);
                b.WriteU32(c.A0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                uint f = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, f);
                if (c.V0 == c.V1) break;
                uint g = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, g);
            }
            // After the loop, A0 ends one word past the last cleared word, 12 bytes past the start
            // for A1=3.
            uint h = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, h);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2061)]
        public static void setfont(CpuContext c, IMemory m)
        {
            // Slot 2061 is checked the same way as slot 2060 above.
            var __s = __HookSlots[2061];
            if (__s != null) { __s(c, m); return; }
            setfont_Orig(c, m);
        }
    }
}
