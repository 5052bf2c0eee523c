/*
 * Runs a few routines against a shared CpuContext and memory image, each behind a public entry
 * point that first checks a numbered slot in __HookSlots and runs that hook instead of its _Orig
 * body when one is set. Arguments arrive in A0–A3 and results come back in V0.
 * GetStatus__10AnimScript follows a pointer and reports whether the word it reaches is nonzero.
 * The two horn routines scan a fixed table of four 56-byte entries, matching each entry's first
 * word against A0. InitSource fills a record given in A0. When Pgxp.CpuTracking is on, every
 * register write is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Every wrapper in this class uses the same pattern: a non-null hook fully replaces the
        /// _Orig body and gets the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(474)]
        public static void GetStatus__10AnimScript(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so assigning or clearing __HookSlots[474] takes
            // effect on the next call.
            var hook = __HookSlots[474];
            if (hook != null)
            {
                hook(c, m);
                // Returning here skips GetStatus__10AnimScript_Orig entirely, so a hook that still
                // wants the default result has to call it itself.
                return;
            }
            GetStatus__10AnimScript_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetStatus__10AnimScript_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // A0+16 holds a pointer, and the next read dereferences it, so that word must be a
            // readable address.
            c.V0 = p.ReadU32(c.A0 + 16u);
            // --- GPR track V0 = loaded
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 16u), c.V0);
            c.V0 = p.ReadU32(c.V0);
            // --- GPR track V0 = loaded2
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // The old value is copied first because the tracking call below needs the operand
            // after c.V0 has been overwritten.
            var v0 = c.V0;
            // The unsigned test 0 < v0 gives 1 for any nonzero word, including ones with the top
            // bit set, and 0 only for zero.
            c.V0 = (0u < v0 ? 1u : 0u);
            // --- GPR track V0 = sltu
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, 0u, v0);
        }

        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(475)]
        public static void func_80075010(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[475];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_80075010_Orig(c, m);
        }

        /// <summary>
        /// The body is empty, so with no hook in slot 475 a call leaves registers and memory
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075010_Orig(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(476)]
        public static void AudioClc_SetHorn__FP8Car_tObji(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[476];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioClc_SetHorn__FP8Car_tObji_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_SetHorn__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.T0 = 0u;
            // --- GPR track T0 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            c.V0 = 0x80110000u;
            // --- GPR track V0 = lui
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The table base is 0x80110000 - 0x9F4 = 0x8010F60C, which is entry 0. Later entries
            // are spaced 0x38 bytes apart.
            c.A2 = c.V0 - 0x9F4u;
            // --- GPR track A2 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -2548, c.A2, c.V0);
            c.A3 = 1u;
            // --- GPR track A3 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // V1 tracks entry+0x2C, so the fields are reached by negative offsets. V1-12 is
            // entry+0x20 and V1-8 is entry+0x24.
            c.V1 = c.A2 + 0x2Cu;
            // --- GPR track V1 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 44, c.V1, c.A2);

            // All four entries are visited every time. The scan does not stop at the first match,
            // so duplicate owners are all updated.
            while (true)
            {
                // Interrupts are polled once per pass, before that entry is read.
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.A2);
                // --- GPR track V0 = lw
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                // An entry is affected only when its first word equals A0.
                if (c.V0 == c.A0)
                {
                    // When A1 is nonzero, entry+0x20 is set to 1 and entry+0x24 is cleared,
                    // whatever they held before.
                    if (c.A1 != 0u)
                    {
                        p.WriteU32(c.V1 - 12u, c.A3);
                        // --- GPR track unknown = sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 - 12u, c.A3);
                        p.WriteU32(c.V1 - 8u, 0u);
                        // --- GPR track  = sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 - 8u, 0u);
                    }
                    else
                    {
                        // When A1 is zero, only an entry whose +0x20 is already nonzero is
                        // changed, getting 1 in +0x20, +0x24 and +0x2C. An entry at zero stays
                        // untouched.
                        c.V0 = p.ReadU32(c.V1 - 12u);
                        // --- GPR track V0 = lw
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 - 12u), c.V0);
                        if (c.V0 != 0u)
                        {
                            p.WriteU32(c.V1 - 12u, c.A3);
                            // --- GPR track unknown = sw
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 - 12u, c.A3);
                            p.WriteU32(c.V1 - 8u, c.A3);
                            // --- GPR track unknown = sw
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 - 8u, c.A3);
                            p.WriteU32(c.V1, c.A3);
                            // --- GPR track unknown = sw
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1, c.A3);
                        }
                    }
                }

                // The counter and V1 advance before the bound test. For example, after entry 3 T0
                // becomes 4, the signed test fails and the loop exits.
                c.T0++;
                // --- GPR track T0 = addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, c.T0 - 1u);
                c.V1 += 0x38u;
                // --- GPR track V1 = addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 56, c.V1, c.V1 - 0x38u);
                c.V0 = ((int)c.T0 < 4 ? 1u : 0u);
                // --- GPR track V0 = slti
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 4, c.V0, c.T0);
                // The break skips the A2 advance, so it is applied again after the loop.
                if (c.V0 == 0u) break;

                c.A2 += 0x38u;
                // --- GPR track A2 = addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 56, c.A2, c.A2 - 0x38u);
            }
            // This leaves A2 at base + 4*0x38 = base + 0xE0, and V0 ends as 0 from the failed
            // bound test.
            c.A2 += 0x38u;
            // --- GPR track A2 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 56, c.A2, c.A2 - 0x38u);
        }

        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(477)]
        public static void AudioClc_HonkHorn__FP8Car_tObjiii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[477];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioClc_HonkHorn__FP8Car_tObjiii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_HonkHorn__FP8Car_tObjiii_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.T1 = 0u;
            // --- GPR track T1 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.V0 = 0x80110000u;
            // --- GPR track V0 = lui
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T0 = c.V0 - 0x9F4u;
            // --- GPR track T0 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -2548, c.T0, c.V0);
            var a3 = c.A3;
            // A3 is negated once before the loop. For example, A3 = 5 is stored as 0xFFFFFFFB in
            // each entry written.
            c.A3 = 0u - a3;
            // --- GPR track A3 = subu
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, 0u, a3);
            // As in SetHorn, V1 sits at entry+0x2C. Offsets -12, -8 and -4 reach +0x20, +0x24 and
            // +0x28.
            c.V1 = c.T0 + 0x2Cu;
            // --- GPR track V1 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, 44, c.V1, c.T0);

            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.T0);
                // --- GPR track V0 = lw
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                if (c.V0 == c.A0)
                {
                    c.V0 = p.ReadU32(c.V1 - 12u);
                    // --- GPR track V0 = lw
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 - 12u), c.V0);
                    // Only a matching entry whose +0x20 is zero is written. Busy entries keep
                    // their values, and every matching free entry among the four is filled.
                    if (c.V0 == 0u)
                    {
                        // A2 goes into both +0x20 and +0x24, -A3 into +0x28 and A1 into +0x2C.
                        p.WriteU32(c.V1 - 12u, c.A2);
                        // --- GPR track unknown = sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 - 12u, c.A2);
                        p.WriteU32(c.V1 - 8u, c.A2);
                        // --- GPR track unknown = sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 - 8u, c.A2);
                        p.WriteU32(c.V1 - 4u, c.A3);
                        // --- GPR track unknown = sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 - 4u, c.A3);
                        p.WriteU32(c.V1, c.A1);
                        // --- GPR track unknown = sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1, c.A1);
                    }
                }

                // The loop control is the same as in SetHorn, with T1 counting to 4 and T0
                // stepping 0x38 per entry.
                c.T1++;
                // --- GPR track T1 = addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, c.T1 - 1u);
                c.V1 += 0x38u;
                // --- GPR track V1 = addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 56, c.V1, c.V1 - 0x38u);
                c.V0 = ((int)c.T1 < 4 ? 1u : 0u);
                // --- GPR track V0 = slti
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 4, c.V0, c.T1);
                if (c.V0 == 0u) break;

                c.T0 += 0x38u;
                // --- GPR track T0 = addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 56, c.T0, c.T0 - 0x38u);
            }
            // The trailing advance leaves T0 at base + 0xE0 and V0 at 0 on return.
            c.T0 += 0x38u;
            // --- GPR track T0 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 56, c.T0, c.T0 - 0x38u);
        }

        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(478)]
        public static void AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[478];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // -1 (0xFFFFFFFF) is stored at A0+4 and A0+8.
            c.V0 = 0xFFFFFFFFu;
            // --- GPR track V0 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.A0 + 4u, c.V0);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
            p.WriteU32(c.A0 + 8u, c.V0);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            // V0 is reused here, so both -1 stores have to happen before this line.
            c.V0 = 0x1324u;
            // --- GPR track V0 = addiu
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The value passed in A1 is stored in the record's first word.
            p.WriteU32(c.A0, c.A1);
            // --- GPR track unknown = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            p.WriteU32(c.A0 + 16u, 0u);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 16u, 0u);
            p.WriteU32(c.A0 + 32u, 0u);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 32u, 0u);
            // 0x1324 is stored at A0+20, and V0 still holds 0x1324 when the routine returns.
            p.WriteU32(c.A0 + 20u, c.V0);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20u, c.V0);
            p.WriteU32(c.A0 + 24u, 0u);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 24u, 0u);
            // Offsets +12, +28 and +36 to +44 are never written and keep whatever the record held
            // before.
            p.WriteU32(c.A0 + 48u, 0u);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 48u, 0u);
            p.WriteU32(c.A0 + 52u, 0u);
            // --- GPR track  = sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 52u, 0u);
        }

        /// <summary>
        /// This wrapper uses slot 479 and otherwise calls AudioClc_StartUp__Fv_Orig with the same
        /// context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(479)]
        public static void AudioClc_StartUp__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[479];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioClc_StartUp__Fv_Orig(c, m);
        }
    }
}
