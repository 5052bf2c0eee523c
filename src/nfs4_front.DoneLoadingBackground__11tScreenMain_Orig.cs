/*
 * Decides from two 40-byte slots in a screen object at A0 whether the background is done loading,
 * leaving 1 or 0 in V0, and routes state changes for the same object through a replaceable hook.
 * The first method reads the active slot number and checks two words of that slot, then of the
 * other slot. It returns 0 as soon as one check fails. When Pgxp.CpuTracking is on, each register
 * write is followed by a matching PgxpCpu call, so the tracker stays in step with the CpuContext
 * registers.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Overwrites A0, A1 and V1, and only V0 holds the result. It returns 1 only when the
        /// active slot's words at +1380 and +1372 are both zero, the other slot's +1380 word is
        /// zero and its +1372 word is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoneLoadingBackground__11tScreenMain_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // The word at +1448 selects the active slot. A1 keeps it as index, both for this
            // slot's address and for 1 - index later.
            c.A1 = mem.ReadU32(c.A0 + 1448u);
            if (Pgxp.CpuTracking)
            {
                // PgxpCpu arguments use MIPS register numbers: 5 is A1, 2 is V0, 3 is V1 and 4 is
                // A0.
                PgxpCpu.Lw(5, c.A0 + 1448u, c.A1);
            }

            uint index = c.A1;
            // index*4 + index, shifted left by 3, gives index*40, the slot stride. Index 0 gives
            // offset 0 and index 1 gives offset 40.
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 2, c.V0, index);
            }

            uint indexTimes4 = c.V0;
            c.V0 = indexTimes4 + index;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, indexTimes4, index);
            }

            uint indexTimes5 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, indexTimes5);
            }

            uint screen = c.A0;
            uint slotOffset = c.V0;
            c.V1 = screen + slotOffset;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 4, 2, c.V1, screen, slotOffset);
            }

            c.V0 = mem.ReadU32(c.V1 + 1380u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 1380u, c.V0);
            }
            // A nonzero +1380 word in the active slot ends the check with 0.
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }

            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }

            c.V0 = mem.ReadU32(c.V1 + 1372u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 1372u, c.V0);
            }
            // A nonzero +1372 word in the active slot also returns 0.
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }

            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }

            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            uint one = c.V0;
            // The other slot is 1 - index, so index 1 leads to slot 0 at offset 0 and index 0
            // leads to slot 1 at offset 40.
            c.V0 = one - index;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, one, index);
            }

            uint otherIndex = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 2, c.V1, otherIndex);
            }

            uint otherTimes4 = c.V1;
            c.V1 = otherTimes4 + otherIndex;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, otherTimes4, otherIndex);
            }

            uint otherTimes5 = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 3, c.V1, otherTimes5);
            }

            uint otherOffset = c.V1;
            // A0 now points at the other slot, and the screen local still holds the object's base
            // address.
            c.A0 = screen + otherOffset;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 3, c.A0, screen, otherOffset);
            }

            c.V0 = mem.ReadU32(c.A0 + 1380u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 1380u, c.V0);
            }
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }

            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }

            c.V1 = mem.ReadU32(c.A0 + 1372u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 1372u, c.V1);
            }
            // A zero +1372 word in the other slot is the only path that returns 1.
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                return;
            }

            // V0 is set to 1 and then at once to 0, so this path returns 0.
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(603)]
        public static void SetState__11tScreenMain16tScreenMainState(CpuContext c, IMemory m)
        {
            // When slot 603 holds a hook, the hook runs instead of
            // SetState__11tScreenMain16tScreenMainState_Orig. With an empty slot, the original
            // runs with the same context and memory.
            Action<CpuContext, IMemory>? h603 = __HookSlots[603];
            if (h603 != null)
            {
                h603(c, m);
                return;
            }
            SetState__11tScreenMain16tScreenMainState_Orig(c, m);
        }
    }
}
