/*
 * Updates the finish-line camera for one entry of a fixed-stride table, chosen by the index passed
 * in A0, by emulating a MIPS routine over a CPU register context and PlayStation memory. The
 * public entry point runs an installed hook from slot 644 if there is one, and otherwise runs the
 * _Orig body. That body makes sure the entry has an animation handle and samples a position and
 * rotation from that animation, falling back to the animation's last pose if sampling returns zero
 * or less. It then writes the transformed position and a combined matrix into the entry and
 * updates its flag word. Every register and memory step is mirrored into the Pgxp CPU tracker when
 * tracking is enabled.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A hook registered in slot 644 fully replaces the original body. Hooks that want the
        /// default behaviour must call Camera_UpdateFinishCam__Fi_Orig themselves.
        /// </summary>
        [HookSlot(644)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateFinishCam__Fi(CpuContext c, IMemory m)
        {
            var hookFn = __HookSlots[644];
            if (hookFn != null)
            {
                hookFn(c, m);
                return;
            }

            Camera_UpdateFinishCam__Fi_Orig(c, m);
        }

        /// <summary>
        /// Reads the entry index from A0. Restores S0–S3 and RA from the stack before returning, so
        /// callers see those registers unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateFinishCam__Fi_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;

            // Reserves a 112-byte frame. The saved registers sit at SP+88..104, a coordinate
            // buffer at SP+16, a transform output at SP+32 and a matrix buffer at SP+48.
            c.SP = c.SP - 112;
            // Each "if (Pgxp.CpuTracking)" line after an operation records that same operation for
            // the tracker and has no effect on the emulated result.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-112), c.SP, c.SP + 112);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ram.WriteU32(c.SP + 100U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100U, c.S3);
            c.S3 = c.V0 + 1392u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 1392, c.S3, c.V0);
            // The shift, add and shift compute index*272 in S2, which is the entry stride. For
            // example, A0=2 gives 32, then 34, then 544, so S0 = S3 + 544.
            c.V0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, c.A0);
            var t0 = c.V0;
            var t1 = c.A0;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t0, t1);
            ram.WriteU32(c.SP + 96U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96U, c.S2);
            var t2 = c.V0;
            c.S2 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 4, c.S2, t2);
            ram.WriteU32(c.SP + 88U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88U, c.S0);
            var t3 = c.S2;
            var t4 = c.S3;
            c.S0 = t3 + t4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 18, 19, c.S0, t3, t4);
            ram.WriteU32(c.SP + 104U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 104U, c.RA);
            ram.WriteU32(c.SP + 92U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92U, c.S1);
            // The byte at entry+125 is sign-extended, so a stored 0xFF compares equal to the
            // all-ones value loaded into V0.
            c.V1 = unchecked((uint)(sbyte)ram.ReadU8(c.S0 + 125U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // A handle byte of -1 means the entry has none yet. Anim_Handle is called with 1, and
            // its result is stored so later calls skip this branch.
            if (c.V1 == c.V0)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // RA is set to the emulated return address before each call, just as the original
                // jal would set it.
                c.RA = 2148019392u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Anim_Handle__Fi(c, m);
                ram.WriteU8(c.S0 + 125U, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 125U, c.V0);
            }

            // The byte is re-read rather than reused, because it may have just been written in the
            // branch above.
            c.A0 = unchecked((uint)(sbyte)ram.ReadU8(c.S0 + 125U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.RA = 2148019408u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Anim_GetAnim__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
            // S1 holds the matrix buffer address so it survives the following calls and can be
            // passed to the matrix multiply later.
            c.S1 = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 48, c.S1, c.SP);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 2148019428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Samples the animation from Anim_GetAnim into the coordinate buffer at SP+16 and the
            // matrix buffer at SP+48. The signed result picks the branch below.
            GetTimedAnimPosRot__10AnimScriptP8coorddefP10matrixtdef(c, m);

            if ((int)c.V0 > 0)
            {
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            else
            {
                // The first A0 assignment here is overwritten at once by the constant 1. Only the
                // reload after the call matters.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, c.SP);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                c.RA = 2148019456u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The fallback fills the same two buffers from the last pose, using arguments 1
                // and 6.
                Anim_GetLastAnimPosRot__FiiP8coorddefP10matrixtdef(c, m);
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }

            // The word at the entry's start is a pointer. Offset 240 from it is passed as the
            // second argument, and transform writes its output to SP+32.
            c.A1 = ram.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            c.A2 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, c.SP);
            var t5 = c.A1;
            c.A1 = c.A1 + 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, t5);
            c.RA = 2148019476u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transform(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // A2 starts as table base+48 and later has S2 added, giving entry+48 as the matrix
            // multiply's destination.
            c.A2 = c.S3 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, 48, c.A2, c.S3);
            // The pointer is reloaded after transform because the callee may overwrite argument
            // and temporary registers.
            c.V0 = ram.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32U, c.V1);
            c.V0 = ram.ReadU32(c.V0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160U, c.V0);
            c.A1 = ram.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            var t0_2 = c.V0;
            var t1_2 = c.V1;
            c.V0 = t0_2 + t1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0_2, t1_2);
            // Stores the pointer's words at +160, +164 and +168, each added to the matching word
            // of the transform output, into entry+8, +12 and +16 respectively.
            ram.WriteU32(c.S0 + 8U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8U, c.V0);
            c.V0 = ram.ReadU32(c.A1 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 164U, c.V0);
            c.V1 = ram.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36U, c.V1);
            var t4_2 = c.S2;
            var t6_2 = c.A2;
            c.A2 = t4_2 + t6_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 18, 6, c.A2, t4_2, t6_2);
            var t0_3 = c.V0;
            var t1_3 = c.V1;
            c.V0 = t0_3 + t1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0_3, t1_3);
            ram.WriteU32(c.S0 + 12U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12U, c.V0);
            c.V0 = ram.ReadU32(c.A1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 168U, c.V0);
            c.V1 = ram.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40U, c.V1);
            var t5_2 = c.A1;
            // A1 is again pointer+240, the same operand that was given to transform.
            c.A1 = c.A1 + 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, t5_2);
            var t0_4 = c.V0;
            var t1_4 = c.V1;
            c.V0 = t0_4 + t1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0_4, t1_4);
            ram.WriteU32(c.S0 + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16U, c.V0);
            c.RA = 2148019552u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Combines the sampled matrix at SP+48 with pointer+240 and writes the result to
            // entry+48.
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            // The three AND masks clear bits 1, 2 and 3 of the flag word at entry+116, and the OR
            // then sets bits 4, 5 and 6. For example, 0x0E becomes 0x70.
            c.V0 = ram.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            c.V1 = 4294967293u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var t0_5 = c.V0;
            var t1_5 = c.V1;
            c.V0 = t0_5 & t1_5;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0_5, t1_5);
            c.V1 = 4294967291u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var t0_6 = c.V0;
            var t1_6 = c.V1;
            c.V0 = t0_6 & t1_6;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0_6, t1_6);
            c.V1 = 4294967287u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var t0_7 = c.V0;
            var t1_7 = c.V1;
            c.V0 = t0_7 & t1_7;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0_7, t1_7);
            var t0_8 = c.V0;
            c.V0 = c.V0 | 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 112, c.V0, t0_8);
            ram.WriteU32(c.S0 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            // Restores the callee-saved registers and RA from the same slots they were saved to,
            // then releases the 112-byte frame.
            c.RA = ram.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 104U, c.RA);
            c.S3 = ram.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100U, c.S3);
            c.S2 = ram.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96U, c.S2);
            c.S1 = ram.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92U, c.S1);
            c.S0 = ram.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88U, c.S0);
            var t0_9 = c.SP;
            c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, t0_9);
        }

        /// <summary>
        /// Uses the same dispatch as the finish camera, but with hook slot 645 and its own _Orig
        /// body.
        /// </summary>
        [HookSlot(645)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateBlimpCam__Fi(CpuContext c, IMemory m)
        {
            var hookFn = __HookSlots[645];
            if (hookFn != null)
            {
                hookFn(c, m);
                return;
            }

            Camera_UpdateBlimpCam__Fi_Orig(c, m);
        }

    }
}
