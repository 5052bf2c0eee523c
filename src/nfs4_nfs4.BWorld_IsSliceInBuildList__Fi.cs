using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(592)]
        public static void BWorld_IsSliceInBuildList__Fi(CpuContext c, IMemory m)
        {
            // When a hook is registered in slot 592 it runs instead of the built-in body, and the
            // body below is skipped entirely.
            var _hook = __HookSlots[592];
            if (_hook != null)
            {
                _hook(c, m);
                return;
            }
            BWorld_IsSliceInBuildList__Fi_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorld_IsSliceInBuildList__Fi_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            // For a negative A0, 7 is added before the arithmetic shift by 3, so the result is A0
            // divided by 8 rounded toward zero rather than toward minus infinity. A non-negative
            // A0 is shifted as is.
            if (((int)c.A0) >= 0)
            {
                // A1 counts how many table entries have been compared, starting from zero on both
                // branches.
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
            }
            else
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                // Example: A0 = -9 becomes -2 here, and -2 >> 3 gives -1, matching -9 / 8
                // truncated. Without the add, -9 >> 3 would give -2.
                uint a0Before = c.A0;
                c.A0 = c.A0 + 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)7, c.A0, a0Before);
                }
            }
            // The word at GP + 0x260 is the number of table entries to scan and is treated as
            // signed.
            c.V0 = mm.ReadU32(c.GP + 0x260);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 0x260, c.V0);
            }
            // With a count of zero or less, the scan is skipped and the method falls through to
            // return 0 in V0.
            if (((int)c.V0) <= 0)
            {
                uint a0Before = c.A0;
                c.A0 = ((uint)((int)c.A0 >> 3));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 3, c.A0, a0Before);
                }
            }
            else
            {
                uint a0Before = c.A0;
                c.A0 = ((uint)((int)c.A0 >> 3));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 3, c.A0, a0Before);
                }
                // A2 keeps the count so that V0 can be reused for loaded entries.
                c.A2 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 2, c.A2);
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint v0Before = c.V0;
                // V1 walks a table starting at 0x801102B0 with a stride of 4 bytes, and only the
                // first halfword of each entry is compared.
                c.V1 = c.V0 + 0x2B0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, (short)0x2B0, c.V1, v0Before);
                }
                while (true)
                {
                    // Interrupts are polled once per iteration so that a long scan still lets them
                    // be serviced.
                    Interrupts.Poll(c, m);
                    // The halfword is sign-extended so it compares correctly against the signed
                    // quotient in A0.
                    c.V0 = ((uint)(short)mm.ReadU16(c.V1));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V1, c.V0);
                    }
                    if (c.V0 != c.A0)
                    {
                        uint a1Before = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, (short)1, c.A1, a1Before);
                        }
                    }
                    else
                    {
                        uint a1Before = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, (short)1, c.A1, a1Before);
                        }
                        // On a match V0 is set to 1 and the method returns at once, bypassing the
                        // V0 = 0 at the end.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        return;
                    }
                    uint lhs = c.A1;
                    uint rhs = c.A2;
                    // A signed compare of entries checked against the count. For a count of 3, the
                    // loop stops after the third non-matching entry.
                    c.V0 = ((((int)lhs) < ((int)rhs)) ? 1u : 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 5, 6, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint v1Before = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)4, c.V1, v1Before);
                    }
                }
                uint v1Last = c.V1;
                // V1 is advanced once more after the loop exits, just as in every iteration.
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)4, c.V1, v1Last);
                }
            }
            // Reached when there is no match or the count is not positive, so V0 = 0 means not
            // found.
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(593)]
        public static void BWorld_OnyxBuildFacets__FP13DRender_tView(CpuContext c, IMemory m)
        {
            // Slot 593 works the same way as slot 592, with any registered hook replacing the
            // built-in body.
            var _hook = __HookSlots[593];
            if (_hook != null)
            {
                _hook(c, m);
                return;
            }
            BWorld_OnyxBuildFacets__FP13DRender_tView_Orig(c, m);
        }

    }
}
