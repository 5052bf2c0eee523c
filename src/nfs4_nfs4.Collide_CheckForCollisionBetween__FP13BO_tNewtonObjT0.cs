/*
 * Checks a pair of objects for collision and, when they touch, resolves it in repeated passes,
 * behind a hook dispatcher that lets a mod replace the body. Each public entry point reads its
 * hook slot and runs an installed hook instead of its _Orig body. The body builds a 72-byte frame
 * on the emulated stack and keeps the two object pointers in S1 and S2. It then runs a vertex test
 * and, while that test keeps reporting contact, runs the resolve and barrier calls up to nine
 * times. V0 returns 0 when the first vertex test returns 0, and 1 on every other path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Hook slot: 719
        [RecompOne.Runtime.Modding.HookSlot(719)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Collide_CheckForCollisionBetween__FP13BO_tNewtonObjT0(CpuContext c, IMemory m)
        {
            // A non-null slot means a hook is installed; it gets the same context and memory and
            // fully replaces the _Orig body, which then never runs.
            var slot = __HookSlots[719];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            Collide_CheckForCollisionBetween__FP13BO_tNewtonObjT0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Collide_CheckForCollisionBetween__FP13BO_tNewtonObjT0_Orig(CpuContext c, IMemory m)
        {
            var psMem = (PSMemory)m;
            uint temp_at;
            uint temp_rt;

            // The frame's callee-saved registers sit at 0x30–0x44, leaving 0x10 and 0x20 free as
            // two scratch buffers whose addresses go out in A2 and A3.
            temp_at = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, temp_at);

            // Each callee-saved register is stored before it is reused, so the epilogue can give
            // the caller back its values.
            psMem.WriteU32(c.SP + 0x34u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x34u, c.S1);

            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

            psMem.WriteU32(c.SP + 0x38u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x38u, c.S2);

            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);

            temp_at = c.SP;
            // A0 and A1 still hold the caller's two object pointers here, so the first vertex test
            // receives them unchanged alongside the two stack buffers.
            c.A2 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, temp_at);

            psMem.WriteU32(c.SP + 0x3Cu, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x3Cu, c.S3);

            temp_at = c.SP;
            c.S3 = c.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, (short)32, c.S3, temp_at);

            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);

            psMem.WriteU32(c.SP + 0x44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x44u, c.RA);

            psMem.WriteU32(c.SP + 0x40u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x40u, c.S4);

            psMem.WriteU32(c.SP + 0x30u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x30u, c.S0);

            // The word at 0x190 of both objects is cleared before any test, so it is zero even
            // when the function returns early with no contact.
            psMem.WriteU32(c.S1 + 0x190u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x190u, 0u);

            psMem.WriteU32(c.S2 + 0x190u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x190u, 0u);

            // RA is loaded with the return address the emulated call would leave, so the callee
            // and any hook on it see the same link register.
            c.RA = 0x80091EA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2(c, m);

            // A zero result from the first test skips all resolution and returns 0; A0 is reloaded
            // from S1 on this path as well.
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);

                temp_at = c.SP;
                c.A2 = c.SP + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, temp_at);

                c.A3 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);

                c.RA = 0x80091EC0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Collide_DoObjectObjectCollision__FP13BO_tNewtonObjT0P8coorddefT2(c, m);

                // S0 counts the remaining resolve passes inside the loop and starts at 8.
                c.S0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                c.RA = 0x80091ECC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Physics_TestForBarrierCollision__FP8Car_tObj(c, m);

                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

                c.RA = 0x80091ED4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Physics_TestForBarrierCollision__FP8Car_tObj(c, m);

                // S4 holds the signed threshold that the word at 0xC0 of each object must exceed
                // before a damage zone is added for it.
                c.S4 = 0x000F0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);

                // 0: resume at the outer loop, 1: at the middle loop, 2: at the inner loop
                var resumeAt = 0;
                // resumeAt chooses which argument reloads run at the top of the next pass. 0
                // reloads A0 and A1, 1 reloads only A1, and 2 reloads neither, because the branch
                // that sets it has already loaded those registers.
                while (true)
                {
                    if (resumeAt == 0)
                    {
                        // Interrupts are polled at each point where a pass can resume, so long
                        // runs of passes still let pending interrupts be serviced.
                        Interrupts.Poll(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }

                    if (resumeAt <= 1)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    }

                    Interrupts.Poll(c, m);
                    temp_at = c.SP;
                    c.A2 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, temp_at);

                    c.A3 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);

                    c.RA = 0x80091EEC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2(c, m);

                    // When a later vertex test finds no contact the loop ends, and the function
                    // still returns 1 because the first test did report contact.
                    if (c.V0 == 0)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }

                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // Trace with S0 = 8: passes 1–8 decrement it to 0 and each runs one resolve
                    // call. On the ninth pass S0 is 0, so this branch decrements it to 0xFFFFFFFF
                    // and exits with V0 = 1. That caps the work at 9 resolve calls and 10 vertex
                    // tests, counting the calls made before the loop.
                    if ((int)c.S0 <= 0)
                    {
                        temp_at = c.S0;
                        c.S0 = c.S0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, temp_at);
                        break;
                    }

                    temp_at = c.S0;
                    c.S0 = c.S0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, temp_at);

                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);

                    temp_at = c.SP;
                    c.A2 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, temp_at);

                    c.A3 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);

                    c.RA = 0x80091F10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A zero result from the resolve call ends the loop early, with V0 = 1.
                    Collide_DoObjectObjectCollision__FP13BO_tNewtonObjT0P8coorddefT2(c, m);

                    if (c.V0 == 0)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }

                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                    c.RA = 0x80091F20;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Barrier tests run once per object after every successful resolve, first for
                    // S1 and then for S2.
                    Physics_TestForBarrierCollision__FP8Car_tObj(c, m);

                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

                    c.RA = 0x80091F28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Physics_TestForBarrierCollision__FP8Car_tObj(c, m);

                    // Passes before the counter reaches zero skip the damage checks and resume
                    // with a full argument reload.
                    if (c.S0 != 0)
                    {
                        resumeAt = 0;
                        continue;
                    }

                    // The damage checks run only on the pass where S0 has just reached 0, that is,
                    // after the eighth resolve inside the loop. For each object, a nonzero word at
                    // 0x3EC enables the check.
                    c.V0 = psMem.ReadU32(c.S1 + 0x3ECu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x3ECu, c.V0);

                    if (c.V0 != 0)
                    {
                        c.V0 = psMem.ReadU32(c.S1 + 0xC0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xC0u, c.V0);

                        temp_at = c.S4;
                        temp_rt = c.V0;
                        // Signed compare, S4 < value: a value of 0x100000 gives 1 and adds a
                        // damage zone, while 0xF0000 or any negative value gives 0 and skips it.
                        c.V0 = (uint)((int)temp_at < (int)temp_rt ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, temp_at, temp_rt);

                        if (c.V0 == 0)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                            // Both damage calls pass the same three constants, 0x640000, 8 and 2,
                            // after the object pointer.
                            c.A1 = 0x00640000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

                            c.A2 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                            c.A3 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

                            c.RA = 0x80091F64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
                        }
                    }

                    c.V0 = psMem.ReadU32(c.S2 + 0x3ECu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x3ECu, c.V0);

                    // When the second object's check is off, A0 is already loaded, so the next
                    // pass resumes at 1 and reloads only A1.
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        resumeAt = 1;
                        continue;
                    }

                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                    c.V0 = psMem.ReadU32(c.S2 + 0xC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xC0u, c.V0);

                    temp_at = c.S4;
                    temp_rt = c.V0;
                    c.V0 = (uint)((int)temp_at < (int)temp_rt ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, temp_at, temp_rt);

                    // When the second object's value is below the threshold, both A0 and A1 are
                    // loaded here, so the next pass resumes at 2 and skips both reloads.
                    if (c.V0 == 0)
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        resumeAt = 2;
                        continue;
                    }

                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);

                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

                    c.A1 = 0x00640000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

                    c.A2 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                    c.A3 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

                    c.RA = 0x80091F9C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After adding the second object's damage zone, A0 is reloaded because the
                    // damage call received S2 in A0.
                    Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);

                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                    resumeAt = 1;
                }
            }

            // The epilogue restores RA and S0–S4 from the frame and pops the 72 bytes. V0 is not
            // touched here, so it carries 0 or 1 back to the caller.
            c.RA = psMem.ReadU32(c.SP + 0x44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x44u, c.RA);

            c.S4 = psMem.ReadU32(c.SP + 0x40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x40u, c.S4);

            c.S3 = psMem.ReadU32(c.SP + 0x3Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x3Cu, c.S3);

            c.S2 = psMem.ReadU32(c.SP + 0x38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x38u, c.S2);

            c.S1 = psMem.ReadU32(c.SP + 0x34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34u, c.S1);

            c.S0 = psMem.ReadU32(c.SP + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30u, c.S0);

            temp_at = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, temp_at);
        }

        // Hook slot: 720
        [RecompOne.Runtime.Modding.HookSlot(720)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Collide_ClearCollisionRegistry__Fv(CpuContext c, IMemory m)
        {
            // Slot 720 works the same way: an installed hook replaces the body entirely, and only
            // when the slot is null does the _Orig method run.
            var slot = __HookSlots[720];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            Collide_ClearCollisionRegistry__Fv_Orig(c, m);
        }
    }
}
