/*
 * Each routine works on a CpuContext register set and PSMemory, and mirrors every arithmetic and
 * memory step into PgxpCpu when Pgxp.CpuTracking is on. Texture_KillMenuTexture__Fv_Orig passes
 * two global pointers to purgememadr, one after the other.
 * TextureProcess_TransColorCheck__FPci_Orig scans a run of 16-bit entries and reports in V0
 * whether any entry exceeds 0x8000. The two public wrappers run a hook registered in __HookSlots
 * in place of the built-in routine whenever one is set.
 */
#pragma warning disable CS0109
#pragma warning disable CA1822
#pragma warning disable CA1707
#pragma warning disable IDE1006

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
        // >>> RECOMP:BEGIN functions <<<

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Texture_KillMenuTexture__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            {
                // The first argument comes from the global word at GP+5584, and the second comes
                // from GP+5592 further down.
                c.A0 = ps.ReadU32(c.GP + 5584u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5584u, c.A0);
                {
                    // A 24-byte frame holds RA at SP+16 because each call below overwrites RA; it
                    // is reloaded before the frame is popped.
                    uint __oldSp = c.SP;
                    c.SP = c.SP - 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,unchecked((short)-24),c.SP,__oldSp);
                }
                ps.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                // RA is set to a fixed return address before each call, as a jump-and-link
                // instruction would do.
                c.RA = 2148406388u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                purgememadr(c, m);
                c.A0 = ps.ReadU32(c.GP + 5592u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5592u, c.A0);
                c.RA = 2148406400u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                purgememadr(c, m);
                c.RA = ps.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
                {
                    uint __oldSp = c.SP;
                    c.SP = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,unchecked((short)24),c.SP,__oldSp);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1633)]
        public static void TextureProcess_TransColorCheck__FPci(CpuContext c, IMemory m)
        {
            // A registered hook fully replaces the routine, so the _Orig body does not run at all.
            var __hook = __HookSlots[1633];
            if (__hook != null) { __hook(c, m); return; }
            TextureProcess_TransColorCheck__FPci_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextureProcess_TransColorCheck__FPci_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            {
                // V1 collects the result flag, A3 holds the 0xFFFFFFFF end sentinel and A2 holds
                // the 0x8000 threshold.
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                c.A3 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7,c.A3);
                c.A2 = (0u | 32768u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6,0,32768,c.A2,0u);
                while (true)
                {
                    // Polling once per entry lets interrupts be serviced during long scans.
                    Interrupts.Poll(c, m);
                    {
                        uint __d = c.A1;
                        // The count is decremented before the test, so the loop runs exactly the
                        // incoming A1 times. An A1 of 0 wraps to 0xFFFFFFFF and exits at once,
                        // which leaves the result 0.
                        c.A1 = c.A1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,unchecked((short)-1),c.A1,__d);
                    }
                    if ((c.A1 == c.A3)) break;
                    // A0 points at the current entry and advances by 2 bytes per entry.
                    c.V0 = ps.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    {
                        uint __d = c.A0;
                        c.A0 = c.A0 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,unchecked((short)2),c.A0,__d);
                    }
                    {
                        uint __d_2 = c.A2;
                        uint __s_2 = c.V0;
                        // V0 is 1 only when the entry is strictly above 0x8000, and 0x8000 itself
                        // gives 0. For example, entries 0x0000 and 0x8001 with A1 = 2 give V1 = 0
                        // | 1 = 1.
                        c.V0 = (__d_2 < __s_2) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2,6,2, c.V0, __d_2, __s_2);
                    }
                    {
                        uint __d_3 = c.V1;
                        uint __s_3 = c.V0;
                        c.V1 = __d_3 | __s_3;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3,3,2,c.V1,__d_3, __s_3);
                    }
                }
                // The accumulated flag is returned in V0.
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1634)]
        public static void TextureProcess_ColorClut__FiiPciii(CpuContext c, IMemory m)
        {
            // This is the same hook override as above, here for slot 1634.
            var __hook = __HookSlots[1634];
            if (__hook != null) { __hook(c, m); return; }
            TextureProcess_ColorClut__FiiPciii_Orig(c, m);
        }

        // >>> RECOMP:END functions <<<
    }
}
#pragma warning restore IDE1006
#pragma warning restore CA1707
#pragma warning restore CA1822
#pragma warning restore CS0109
