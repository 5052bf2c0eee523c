/*
 * Computes two 32-bit table values from the input in A0 and stores them at the addresses held in
 * A1 and A2. It works on the emulated registers in CpuContext and on emulated memory through
 * IMemory. intsincos_Orig splits A0 into a 2-bit quadrant and an 8-bit index. It then reads the
 * table words at the index and at its mirror, and negates or swaps them according to the quadrant.
 * Each register step can also be reported to the Pgxp tracker, using operand values captured
 * before they are overwritten. transform lets a hook installed in slot 1867 replace the call;
 * otherwise it falls back to transform_Orig.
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
        /// <summary>
        /// Results go to memory, not to registers, and V0 and V1 end up as scratch. With i = A0
        /// &amp; 255 and T the table of 32-bit words, the quadrants store ([A1], [A2]) as follows:
        /// 0 gives (T[i], T[256-i]); 1 gives (T[256-i], -T[i]); 2 gives (-T[i], -T[256-i]); 3 gives
        /// (-T[256-i], T[i]). When i is 0 the mirror index is 256, so the table spans 257 words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void intsincos_Orig(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory at run time; any other IMemory throws
            // InvalidCastException here.
            PSMemory M = (PSMemory)m;
            // Each t-prefixed local saves a register's value before the operation, so the tracker
            // call gets the source operand alongside the result.
            uint t0 = c.A0;
            // The arithmetic shift keeps the sign, so negative inputs still land in a valid
            // quadrant: A0 = -1 gives -1 >> 8 = -1, then quadrant 3 and index 255.
            c.V0 = (uint)((int)c.A0 >> 8);
            // Tracker arguments are MIPS register numbers (2 = V0, 3 = V1, 4 = A0), then the new
            // value and the captured source. The whole call is skipped when tracking is off.
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 8, c.V0, t0); }
            uint t1 = c.V0;
            // Example: A0 = 448 gives 448 >> 8 = 1, so quadrant 1, and later index 448 & 255 =
            // 192.
            c.V1 = c.V0 & 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 3, c.V1, t1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Quadrant 1 is tested first. The other cases are then split by a signed compare
            // against 2, and after that by equality with 2 and 3.
            if (c.V1 == c.V0)
            {
                uint t2 = c.A0;
                // A0 is overwritten with the index, so after the call the register holds the
                // masked value rather than the input.
                c.A0 = c.A0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 255, c.A0, t2); }
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                uint t3 = c.V1;
                // The table base is the upper constant minus 30892. Every branch rebuilds it the
                // same way because V1 held the quadrant until here.
                c.V1 = c.V1 - 30892u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -30892, c.V1, t3); }
                c.V0 = 256u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                uint t4 = c.V0;
                uint t5 = c.A0;
                c.V0 = t4 - t5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, t4, t5); }
                uint t6 = c.V0;
                // The mirror offset is (256 - i) * 4 bytes. For i = 192 that is 64 * 4 = 256
                // bytes, so entry 64.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t6); }
                uint t7 = c.V0;
                uint t8 = c.V1;
                c.V0 = t7 + t8;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t7, t8); }
                c.V0 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                // In quadrant 1 the first output, [A1], is the mirrored entry T[256-i], stored
                // without negation.
                M.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                uint t9 = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, t9); }
                // Pending interrupts get a chance to run between the two stores of this branch,
                // after the first output is already in memory.
                Interrupts.Poll(c, m);
                uint t10 = c.V0;
                uint t11 = c.V1;
                c.V0 = t10 + t11;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t10, t11); }
                c.V0 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                uint t12 = 0u;
                uint t13 = c.V0;
                // Subtracting from zero negates in 32-bit two's complement, so [A2] receives
                // -T[i].
                c.V0 = t12 - t13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t12, t13); }
                M.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
                return;
            }
            uint t14 = c.A0;
            c.A0 = c.A0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 255, c.A0, t14); }
            uint t15 = c.V1;
            // V1 is 0..3 and is not 1 at this point, so a true result here means quadrant 0.
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 2, c.V0, t15); }
            if (c.V0 != 0u)
            {
                // The quadrant test is taken before V1 is overwritten with the table base.
                bool quadrantZero = c.V1 == 0u;
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                if (!quadrantZero) return;
                uint t16 = c.V1;
                c.V1 = c.V1 - 30892u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -30892, c.V1, t16); }
                uint t17 = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, t17); }
                uint t18 = c.V0;
                uint t19 = c.V1;
                c.V0 = t18 + t19;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t18, t19); }
                c.V0 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                // Quadrant 0 stores both entries unchanged: T[i] first, then the mirror T[256-i]
                // at [A2].
                M.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                c.V0 = 256u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                uint t20 = c.V0;
                uint t21 = c.A0;
                c.V0 = t20 - t21;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, t20, t21); }
                uint t22 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t22); }
                uint t23 = c.V0;
                uint t24 = c.V1;
                c.V0 = t23 + t24;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t23, t24); }
                c.V0 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                M.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
                return;
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Quadrant 2 negates both entries, keeping the same order as quadrant 0.
            if (c.V1 == c.V0)
            {
                uint t25 = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, t25); }
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                uint t26 = c.V1;
                c.V1 = c.V1 - 30892u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -30892, c.V1, t26); }
                uint t27 = c.V0;
                uint t28 = c.V1;
                c.V0 = t27 + t28;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t27, t28); }
                c.V0 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                uint t29 = 0u;
                uint t30 = c.V0;
                c.V0 = t29 - t30;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t29, t30); }
                M.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                c.V0 = 256u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                uint t31 = c.V0;
                uint t32 = c.A0;
                c.V0 = t31 - t32;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, t31, t32); }
                uint t33 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t33); }
                Interrupts.Poll(c, m);
                uint t34 = c.V0;
                uint t35 = c.V1;
                c.V0 = t34 + t35;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t34, t35); }
                c.V0 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                uint t36 = 0u;
                uint t37 = c.V0;
                c.V0 = t36 - t37;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t36, t37); }
                M.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
                return;
            }
            uint t38 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, t38); }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // As with quadrant 0, the comparison is saved before V1 is reused for the base
            // address.
            bool quadrantThree = c.V1 == c.V0;
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            if (!quadrantThree) return;
            uint t39 = c.V1;
            c.V1 = c.V1 - 30892u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -30892, c.V1, t39); }
            c.V0 = 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint t40 = c.V0;
            uint t41 = c.A0;
            c.V0 = t40 - t41;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, t40, t41); }
            uint t42 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t42); }
            uint t43 = c.V0;
            uint t44 = c.V1;
            c.V0 = t43 + t44;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t43, t44); }
            c.V0 = M.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            uint t45 = 0u;
            uint t46 = c.V0;
            c.V0 = t45 - t46;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t45, t46); }
            // Quadrant 3 puts the negated mirror entry -T[256-i] into [A1].
            M.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
            uint t47 = c.A0;
            // V0 is recomputed from the index because it was reused for the mirror offset. [A2]
            // then gets T[i] unnegated.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, t47); }
            uint t48 = c.V0;
            uint t49 = c.V1;
            c.V0 = t48 + t49;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t48, t49); }
            c.V0 = M.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            M.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
        }

        /// <summary>
        /// Dispatches through hook slot 1867 so that a mod can replace the routine while keeping
        /// the same register and memory interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1867)]
        public static void transform(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed or cleared at run time takes
            // effect on the next call.
            var __slot = __HookSlots[1867];
            // A present hook replaces transform_Orig entirely. It receives the same context and
            // memory, and the original does not run afterwards.
            if (__slot != null) { __slot(c, m); return; }
            transform_Orig(c, m);
        }

    }
}
