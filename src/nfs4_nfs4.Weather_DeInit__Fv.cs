/*
 * Frees up to four buffers held in global words and transforms an array of vectors in place
 * through the GTE. Each public entry first checks its numbered hook slot: a registered hook runs
 * instead of the matching _Orig body, which otherwise does the work. The _Orig bodies keep the
 * MIPS calling convention. Arguments arrive in A0–A2, and RA and callee-saved registers are
 * spilled into a frame carved from SP and restored before return. Each register or memory step is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on. Weather_TransformVertex relies on
 * Weather_SetMatrix to load the GTE matrix before any vector is transformed.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry for hook slot 1679. A hook registered there fully replaces the original, which
        /// then never runs; with no hook the call falls through to Weather_DeInit__Fv_Orig with the
        /// same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlotAttribute(1679)]
        public static void Weather_DeInit__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1679];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Weather_DeInit__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_DeInit__Fv_Orig(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            // The word at 0x801144EC (0x80110000 + 0x44EC) gates the whole tear-down; when it is
            // zero only the stack frame is built and popped.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = _m.ReadU32(c.V0 + 0x44ECu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x44ECu, c.V0); }
            uint oldSp = c.SP;
            // The 24-byte frame uses only SP+16, to keep RA across the purgememadr calls, each of
            // which overwrites RA.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp); }
            if (c.V0 == 0u)
            {
                _m.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            }
            else
            {
                _m.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }

                // Each of the four GP-relative words at 0x1650, 0x164C, 0x1654 and 0x1648 is
                // passed in A0 to purgememadr only when non-zero, so an empty slot is skipped
                // rather than purged.
                c.A0 = _m.ReadU32(c.GP + 0x1650u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 0x1650u, c.A0); }
                if (c.A0 != 0u)
                {
                    // RA is set to the address after the call site, so the callee sees the return
                    // address the native code would give it.
                    c.RA = 0x800E34B4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 0x164Cu);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 0x164Cu, c.A0); }
                if (c.A0 != 0u)
                {
                    c.RA = 0x800E34CCu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 0x1654u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 0x1654u, c.A0); }
                if (c.A0 != 0u)
                {
                    c.RA = 0x800E34E4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 0x1648u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 0x1648u, c.A0); }
                if (c.A0 != 0u)
                {
                    c.RA = 0x800E34FCu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    purgememadr(c, m);
                }
                // All four words are cleared after the purges, including any that were already
                // zero, so a second call with the gate still set finds nothing left to purge.
                _m.WriteU32(c.GP + 0x1650u, 0x00000000);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 0x1650u, 0x00000000); }
                _m.WriteU32(c.GP + 0x164Cu, 0x00000000);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 0x164Cu, 0x00000000); }
                _m.WriteU32(c.GP + 0x1654u, 0x00000000);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 0x1654u, 0x00000000); }
                _m.WriteU32(c.GP + 0x1648u, 0x00000000);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 0x1648u, 0x00000000); }
            }
            // RA comes back from the frame because the purgememadr calls clobbered it.
            c.RA = _m.ReadU32(c.SP + 0x00000010u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            uint restoreSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x0018), c.SP, restoreSp); }
        }

        /// <summary>
        /// Entry for hook slot 1680; a registered hook replaces the transform entirely, otherwise
        /// the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlotAttribute(1680)]
        public static void Weather_TransformVertex__FP10matrixtdefiP7SVECTOR(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1680];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Weather_TransformVertex__FP10matrixtdefiP7SVECTOR_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_TransformVertex__FP10matrixtdefiP7SVECTOR_Orig(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, oldSp); }
            // A0, the matrix pointer, passes unchanged to Weather_SetMatrix. A1 is the vector
            // count, kept in S1, and A2 is the start of an array of 8-byte vectors, kept in S0.
            // S0, S1 and RA are saved at SP+32, +36 and +40 since they are reused as loop state.
            _m.WriteU32(c.SP + 0x00000024u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            _m.WriteU32(c.SP + 0x00000020u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
            _m.WriteU32(c.SP + 0x00000028u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            c.RA = 0x800E3538u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Weather_SetMatrix__FP10matrixtdef(c, m);

            // The first vector's XY and Z words go into GTE data registers 0 and 1, and its
            // transform starts before the loop. This lets each pass store the previous result
            // while the next one is computed.
            uint vxy = _m.ReadU32(c.S0);
            Gte.Write(0, vxy);
            PgxpCpu.Lwc2(0, c.S0, vxy);
            uint vz = _m.ReadU32(c.S0 + 4u);
            Gte.Write(1, vz);
            PgxpCpu.Lwc2(1, c.S0 + 4u, vz);
            Gte.MvmvaOp(12, false, 0, 0, 0);
            uint oldS1 = c.S1;
            // S1 drops to count-1 here and again at the head of every pass, and the loop ends when
            // it wraps to 0xFFFFFFFF, held in A3. Example: count 3 gives S1 = 2 before the loop,
            // then 1 and 0 on two full passes, and 0xFFFFFFFF on the third test; the two passes
            // plus the tail write store all three vectors.
            c.S1 = c.S1 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, oldS1); }
            uint baseSp = c.SP;
            // SP+16..SP+27 is a scratch buffer that holds the latest MAC1–MAC3 results (GTE
            // registers 25–27) until they can be written back.
            c.V0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)0x0010), c.V0, baseSp); }
            uint mac1 = Gte.Read(25);
            _m.WriteU32(c.V0, mac1);
            PgxpCpu.Swc2(25, c.V0, mac1);
            uint mac2 = Gte.Read(26);
            _m.WriteU32(c.V0 + 4u, mac2);
            PgxpCpu.Swc2(26, c.V0 + 4u, mac2);
            uint mac3 = Gte.Read(27);
            _m.WriteU32(c.V0 + 8u, mac3);
            PgxpCpu.Swc2(27, c.V0 + 8u, mac3);
            c.A3 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }

            while (true)
            {
                // Interrupts are polled once per pass, before the count test.
                Interrupts.Poll(c, m);
                uint prevS1 = c.S1;
                c.S1 = c.S1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, prevS1); }
                if (c.S1 == c.A3)
                {
                    uint lastS0 = c.S0;
                    c.A1 = c.S0 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, unchecked((short)0x0008), c.A1, lastS0); }
                    break;
                }
                uint curS0 = c.S0;
                c.A1 = c.S0 + 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, unchecked((short)0x0008), c.A1, curS0); }
                // Loads the next vector at S0+8 and starts its transform before the previous
                // result, read back from the scratch buffer, is stored.
                uint nextXy = _m.ReadU32(c.A1);
                Gte.Write(0, nextXy);
                PgxpCpu.Lwc2(0, c.A1, nextXy);
                uint nextZ = _m.ReadU32(c.A1 + 4u);
                Gte.Write(1, nextZ);
                PgxpCpu.Lwc2(1, c.A1 + 4u, nextZ);
                Gte.MvmvaOp(12, false, 0, 0, 0);
                c.V0 = _m.ReadU32(c.SP + 0x00000010u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
                c.V1 = _m.ReadU32(c.SP + 0x00000014u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 20u, c.V1); }
                c.A0 = _m.ReadU32(c.SP + 0x00000018u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24u, c.A0); }
                // Results go back in place as three 16-bit values at offsets 0, 2 and 4. Only the
                // low halfword of each 32-bit MAC value survives, and the vector's fourth halfword
                // is left untouched.
                _m.WriteU16(c.S0 + 0x00000000u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0, c.V0); }
                _m.WriteU16(c.S0 + 0x00000002u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 2u, c.V1); }
                _m.WriteU16(c.S0 + 0x00000004u, (ushort)(c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 4u, c.A0); }
                uint outX = Gte.Read(25);
                // The new MAC values replace the scratch buffer, then S0 advances to the vector
                // whose transform is now pending.
                _m.WriteU32(c.A2, outX);
                PgxpCpu.Swc2(25, c.A2, outX);
                uint outY = Gte.Read(26);
                _m.WriteU32(c.A2 + 4u, outY);
                PgxpCpu.Swc2(26, c.A2 + 4u, outY);
                uint outZ = Gte.Read(27);
                _m.WriteU32(c.A2 + 8u, outZ);
                PgxpCpu.Swc2(27, c.A2 + 8u, outZ);
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            }

            // After the loop, the last pending result is flushed to the final vector, which the
            // loop body never writes.
            c.V0 = _m.ReadU32(c.SP + 0x00000010u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
            c.V1 = _m.ReadU32(c.SP + 0x00000014u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 20u, c.V1); }
            c.A0 = _m.ReadU32(c.SP + 0x00000018u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24u, c.A0); }
            _m.WriteU16(c.S0 + 0x00000000u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0, c.V0); }
            _m.WriteU16(c.S0 + 0x00000002u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 2u, c.V1); }
            _m.WriteU16(c.S0 + 0x00000004u, (ushort)(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 4u, c.A0); }
            // RA, S1 and S0 are restored before the frame is popped, so the caller gets its
            // callee-saved registers back.
            c.RA = _m.ReadU32(c.SP + 0x00000028u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
            c.S1 = _m.ReadU32(c.SP + 0x00000024u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
            c.S0 = _m.ReadU32(c.SP + 0x00000020u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
            uint restoreSp = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x0030), c.SP, restoreSp); }
        }

        /// <summary>
        /// Entry for hook slot 1681: a registered hook replaces
        /// Weather_CheckAndResetParticles__FP7SVECTOR_Orig, otherwise the call passes straight
        /// through with the same context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlotAttribute(1681)]
        public static void Weather_CheckAndResetParticles__FP7SVECTOR(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1681];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Weather_CheckAndResetParticles__FP7SVECTOR_Orig(c, m);
        }
    }
}
