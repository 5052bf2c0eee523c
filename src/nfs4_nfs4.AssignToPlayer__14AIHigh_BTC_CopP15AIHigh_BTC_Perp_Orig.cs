/*
 * Translated MIPS routines that work on a CPU register context and emulated memory. Each routine
 * opens a 32-byte stack frame, saves the callee-saved registers it uses plus RA, and restores them
 * before returning. When CpuTracking is set, each register or memory step is mirrored to PgxpCpu.
 * AssignToPlayer replaces the value held at offset 88 of the object in A0, calling RemoveChaser
 * for a nonzero old value and AddChaser for a nonzero new one. GetCheckChasePosition caches an
 * index from CheckChaserPosition at offset 92 and copies a 12-byte table entry into a caller
 * buffer. Hooked entry points run a registered replacement instead of the _Orig body.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the object in A0 and the new value in A1. S0 and S1 keep both across the calls,
        /// because the argument registers are reused for call arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint tmpU32;
            tmpU32 = c.SP;
            c.SP = c.SP -32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmpU32);
            // S0, S1 and RA are saved here because this routine overwrites them and the nested
            // calls set RA.
            b.WriteU32( c.SP + 16, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32( c.SP + 24, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            b.WriteU32( c.SP + 20, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.A0 = b.ReadU32( c.S0 + 88);
            if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            // A zero at offset 88 means nothing is assigned yet, so no RemoveChaser call is made.
            if (c.A0 == 0)
            {
                c.S1 = c.A1;
                if (CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            }
            else
            {
                c.S1 = c.A1;
                if (CpuTracking) PgxpCpu.Move(17, 5, c.S1);
                // Builds the RemoveChaser arguments. A0 is the old value, A1 the word at +28 and
                // A3 the word at +24. A2 is read at +596 of the structure that offset 0 points to.
                c.A1 = b.ReadU32( c.S0 + 28);
                if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 28, c.A1);
                c.V0 = b.ReadU32( c.S0);
                if (CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                c.A3 = b.ReadU32( c.S0 + 24);
                if (CpuTracking) PgxpCpu.Lw(7, c.S0 + 24, c.A3);
                c.A2 = b.ReadU32( c.V0 + 596);
                if (CpuTracking) PgxpCpu.Lw(6, c.V0 + 596, c.A2);
                // RA gets the return address the emulated code would see. Control still comes back
                // through the ordinary C# return.
                c.RA = 2147865560u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                RemoveChaser__16AIHigh_BasicPerpii7copType(c, m);
            }
            // The new value is stored in both branches. A zero clears the assignment and skips
            // AddChaser.
            if (c.S1 == 0)
            {
                b.WriteU32( c.S0 + 88, c.S1);
                if (CpuTracking) PgxpCpu.Sw(17, c.S0 + 88, c.S1);
            }
            else
            {
                b.WriteU32( c.S0 + 88, c.S1);
                if (CpuTracking) PgxpCpu.Sw(17, c.S0 + 88, c.S1);
                // AddChaser gets the same argument layout as RemoveChaser, but with the new value
                // in A0.
                c.A1 = b.ReadU32( c.S0 + 28);
                if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 28, c.A1);
                c.V0 = b.ReadU32( c.S0);
                if (CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                c.A3 = b.ReadU32( c.S0 + 24);
                if (CpuTracking) PgxpCpu.Lw(7, c.S0 + 24, c.A3);
                c.A2 = b.ReadU32( c.V0 + 596);
                if (CpuTracking) PgxpCpu.Lw(6, c.V0 + 596, c.A2);
                c.A0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2147865592u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                AddChaser__16AIHigh_BasicPerpii7copType(c, m);
            }
            // Registers are restored from the same frame slots they were saved to, and SP moves
            // back by 32 to balance the prologue.
            c.RA = b.ReadU32( c.SP + 24);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = b.ReadU32( c.SP + 20);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32( c.SP + 16);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            tmpU32 = c.SP;
            c.SP = c.SP + 32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmpU32);
            return;
        }
        /// <summary>
        /// If slot 111 holds a delegate, it runs in place of the original body and nothing else
        /// happens. Otherwise the _Orig body runs.
        /// </summary>
        [HookSlot(111)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> tmp;
            if ((tmp = __HookSlots[111]) != null)
            {
                tmp(c, m);
                return;
            }
            GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef_Orig(c, m);
            return;
        }
        /// <summary>
        /// A0 is the object and A1 points to a 12-byte output buffer. V0 returns 1 if the cached
        /// index at offset 92 changed and 0 if it did not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint tmpU32;
            uint tmpU32b;
            tmpU32 = c.SP;
            c.SP = c.SP -32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmpU32);
            b.WriteU32( c.SP + 16, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32( c.SP + 24, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A1;
            if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            b.WriteU32( c.SP + 28, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            b.WriteU32( c.SP + 20, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.V0 = b.ReadU32( c.S0);
            if (CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.A0 = b.ReadU32( c.S0 + 88);
            if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = b.ReadU32( c.S0 + 28);
            if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 28, c.A1);
            c.A2 = b.ReadU32( c.V0 + 596);
            if (CpuTracking) PgxpCpu.Lw(6, c.V0 + 596, c.A2);
            // S1 is the result flag and starts at 0 (unchanged).
            c.S1 = 0;
            if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.RA = 2147865664u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // CheckChaserPosition gets the value at offset 88 and the same +28 and +596 words as
            // the chaser calls, and leaves its result in V0.
            CheckChaserPosition__16AIHigh_BasicPerpii(c, m);
            c.V1 = b.ReadU32( c.S0 + 92);
            if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
            // Example: a cache of 3 and a result of 5 set S1 to 1 and store 5 at offset 92. A
            // result equal to the cache leaves both as they were.
            if (c.V0 != c.V1)
            {
                c.S1 = 1;
                if (CpuTracking) PgxpCpu.Const(17, c.S1);
                b.WriteU32( c.S0 + 92, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            }
            c.V0 = c.S1;
            if (CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            // The table base is the constant minus 9728.
            c.A0 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A1 = b.ReadU32( c.S0 + 92);
            if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            tmpU32 = c.A0;
            c.A0 = c.A0 -9728u;
            if (CpuTracking) PgxpCpu.Addi(4, 4, -9728, c.A0, tmpU32);
            tmpU32 = c.A1;
            // The index is multiplied by 12 as ((i<<1)+i)<<2. For index 5 this gives 10, then 15,
            // then 60, so the entry starts 60 bytes past the base.
            c.V1 = c.A1 << 1;
            if (CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, tmpU32);
            tmpU32 = c.V1;
            tmpU32b = c.A1;
            c.V1 = tmpU32 + tmpU32b;
            if (CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, tmpU32, tmpU32b);
            tmpU32 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmpU32);
            tmpU32 = c.V1;
            tmpU32b = c.A0;
            c.V1 = tmpU32 + tmpU32b;
            if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, tmpU32, tmpU32b);
            // All three words are loaded before any is stored, then written to the caller's buffer
            // held in S2.
            c.A3 = b.ReadU32( c.V1);
            if (CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
            c.T0 = b.ReadU32( c.V1 + 4);
            if (CpuTracking) PgxpCpu.Lw(8, c.V1 + 4, c.T0);
            c.T1 = b.ReadU32( c.V1 + 8);
            if (CpuTracking) PgxpCpu.Lw(9, c.V1 + 8, c.T1);
            b.WriteU32( c.S2, c.A3);
            if (CpuTracking) PgxpCpu.Sw(7, c.S2, c.A3);
            b.WriteU32( c.S2 + 4, c.T0);
            if (CpuTracking) PgxpCpu.Sw(8, c.S2 + 4, c.T0);
            b.WriteU32( c.S2 + 8, c.T1);
            if (CpuTracking) PgxpCpu.Sw(9, c.S2 + 8, c.T1);
            // The restores do not touch V0, so the flag set above is still the return value.
            c.RA = b.ReadU32( c.SP + 28);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = b.ReadU32( c.SP + 24);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = b.ReadU32( c.SP + 20);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32( c.SP + 16);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            tmpU32 = c.SP;
            c.SP = c.SP + 32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmpU32);
            return;
        }
        /// <summary>
        /// Same hook pattern as above, on slot 112. With no delegate registered,
        /// CheckForNewTarget_Orig runs.
        /// </summary>
        [HookSlot(112)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForNewTarget__14AIHigh_BTC_Cop(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> tmp;
            if ((tmp = __HookSlots[112]) != null)
            {
                tmp(c, m);
                return;
            }
            CheckForNewTarget__14AIHigh_BTC_Cop_Orig(c, m);
            return;
        }
    }
}
