/*
 * Three car AI routines run against emulated CPU registers and memory, with A0 holding the car
 * object's address and all loads and stores going through the PSMemory view. Each register
 * operation is also mirrored to the PGXP tracker when CpuTracking is on. The two collision
 * handlers test words of the car (a flag word at offset 608, words at 400 and 404, and a signed
 * value at 1380) and, when the tests pass, call the direction changer with A1 set to 96 or 160.
 * The direction changer keeps a state word at 1776 that toggles between -1 and 1, and on each
 * toggle stores A1 at 1772 and a global counter's value at 1780. The hooked entry points dispatch
 * through numbered slots, so an installed hook replaces the routine outright.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_ProcessBarrierCollision__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; the cast throws InvalidCastException for any other IMemory.
            PSMemory mem = (PSMemory)m;
            uint t0 = 0;
            uint t1 = 0;
            uint t2 = 0;
            // Reserve a 24-byte frame whose only used slot, SP+16, keeps RA across the call to
            // ChangeDirection, which overwrites RA.
            t0 = (uint)(c.SP);
            c.SP = c.SP - 24u;
            // Register numbers passed to PgxpCpu follow MIPS numbering: 2 is V0, 3 is V1, 29 is
            // SP, 31 is RA.
            if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);
            mem.WriteU32(c.SP + 16u, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 608u); if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 608u, c.V0);
            t0 = (uint)(c.V0);
            // When bit value 4 of the flag word at offset 608 is set, the routine only loads V1
            // and returns without calling anything.
            c.V0 = c.V0 & 4u; if (CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)4), c.V0, t0);
            if (c.V0 != 0u)
            {
                c.V1 = 589824u; if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 589824u; if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.A0 + 1380u); if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 1380u, c.V0);
                t1 = (uint)(c.V1);
                // V1 becomes 589824 | 65535 = 655359, the upper limit for the magnitude of the
                // value at offset 1380.
                c.V1 = c.V1 | 65535u; if (CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, t1);
                // Absolute value by negation; 0x80000000 stays negative after negating, so it
                // compares as below the limit.
                if ((int)c.V0 < 0)
                {
                    t1 = (uint)(c.V0);
                    c.V0 = 0u - t1; if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t1);
                }
                t0 = (uint)(c.V1);
                t2 = (uint)(c.V0);
                // V1 is 1 when 655359 < |value|, and the call happens only when it is 0; a value
                // of -700000 skips the call, while -600000 makes it.
                c.V1 = ((int)t0 < (int)t2) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, t0, t2);
                if (c.V1 == 0u)
                {
                    // A1 is ChangeDirection's second argument, which it stores at offset 1772 if
                    // it toggles.
                    c.A1 = 96u; if (CpuTracking) PgxpCpu.Const(5, c.A1);
                    // Setting RA here is why RA was saved at SP+16 and is reloaded after the call.
                    c.RA = 2147930468u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIPhysic_ChangeDirection__FP8Car_tObji(c, m);
                }
            }
            // Restore RA and release the frame, so the caller sees SP and RA unchanged.
            c.RA = mem.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            t0 = (uint)(c.SP);
            c.SP = c.SP + 24u; if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t0);
        }
        /// <summary>
        /// Dispatches through hook slot 292: an installed delegate runs in place of the original
        /// body, which is then skipped.
        /// </summary>
        [HookSlot(292)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_ProcessCollision__FP8Car_tObj(CpuContext c, IMemory m) { var s = __HookSlots[292]; if (s != null) { s(c, m); } else { AIPhysic_ProcessCollision__FP8Car_tObj_Orig(c, m); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_ProcessCollision__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t0 = 0;
            uint t1 = 0;
            uint t2 = 0;
            t0 = (uint)(c.SP);
            c.SP = c.SP - 24u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);
            mem.WriteU32(c.SP + 16u, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The word at offset 400 must exceed 55705 as a signed value; 55705 itself fails and
            // 55706 passes.
            t0 = (uint)(c.A0 + 400u);
            c.V1 = mem.ReadU32(t0); if (CpuTracking) PgxpCpu.Lw(3, t0, c.V1);
            t1 = 0;
            c.V0 = 55705u; if (CpuTracking) PgxpCpu.Ori(2, 0, (ushort)55705, c.V0, t1);
            t0 = (uint)(c.V0);
            t2 = (uint)(c.V1);
            c.V0 = ((int)t0 < (int)t2) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t0, t2);
            if (c.V0 != 0u)
            {
                t0 = (uint)(c.A0 + 404u);
                c.V0 = mem.ReadU32(t0); if (CpuTracking) PgxpCpu.Lw(2, t0, c.V0);
                // A zero word at offset 404 ends the routine without a call.
                if (c.V0 == 0u)
                {
                    c.V1 = 589824u; if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 589824u; if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    t0 = (uint)(c.A0 + 1380u);
                    c.V0 = mem.ReadU32(t0); if (CpuTracking) PgxpCpu.Lw(2, t0, c.V0);
                    t1 = (uint)(c.V1);
                    c.V1 = c.V1 | 65535u; if (CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, t1);
                    // Same absolute-value step as the barrier handler, including the 0x80000000
                    // case.
                    if ((int)c.V0 < 0)
                    {
                        t1 = (uint)(c.V0);
                        c.V0 = 0u - t1; if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t1);
                    }
                    t0 = (uint)(c.V1);
                    t2 = (uint)(c.V0);
                    // Same magnitude limit of 655359 on the value at 1380 as the barrier handler.
                    c.V1 = ((int)t0 < (int)t2) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, t0, t2);
                    if (c.V1 == 0u)
                    {
                        c.V0 = mem.ReadU32(c.A0 + 608u); if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 608u, c.V0);
                        t0 = (uint)(c.V0);
                        // Flag bit 16 at offset 608 selects the argument: clear gives 96, set
                        // gives 160.
                        c.V0 = c.V0 & 16u; if (CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)16), c.V0, t0);
                        if (c.V0 == 0u)
                        {
                            c.A1 = 96u; if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            c.A1 = 96u; if (CpuTracking) PgxpCpu.Const(5, c.A1);
                            // The second assignment wins, so A1 is 160 on this path.
                            c.A1 = 160u; if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        // RA is overwritten for the call, hence the save at SP+16 and the reload
                        // afterwards.
                        c.RA = 2147930592u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIPhysic_ChangeDirection__FP8Car_tObji(c, m);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            t0 = (uint)(c.SP);
            c.SP = c.SP + 24u; if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t0);
        }
        /// <summary>
        /// Dispatches through hook slot 293; both collision handlers call this wrapper, so a hook
        /// here affects both.
        /// </summary>
        [HookSlot(293)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_ChangeDirection__FP8Car_tObji(CpuContext c, IMemory m) { var s = __HookSlots[293]; if (s != null) { s(c, m); } else { AIPhysic_ChangeDirection__FP8Car_tObji_Orig(c, m); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_ChangeDirection__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t0 = 0;
            uint t1 = 0;
            uint t2 = 0;
            uint t3 = 0;
            uint t4 = 0;
            uint t5 = 0;
            bool store = false;
            // A2 keeps the car address because A0 is reused below for the elapsed count.
            c.A2 = c.A0; if (CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            // The word at 1776 is the direction state; only -1 and 1 can lead to a toggle, and any
            // other value returns without writing.
            c.V1 = mem.ReadU32(c.A2 + 1776u); if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 1776u, c.V1);
            c.V0 = 4294967295u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 1u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 2148663296u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = (uint)(c.V0);
                // A3 points at a fixed global block whose word at +4 is read as the current
                // counter; the store block at the end reads it again through A3.
                c.A3 = c.V0 - 3228u; if (CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)(-3228)), c.A3, t0);
                c.A0 = mem.ReadU32(c.A3 + 4u); if (CpuTracking) PgxpCpu.Lw(4, c.A3 + 4u, c.A0);
                c.V1 = mem.ReadU32(c.A2 + 1780u); if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 1780u, c.V1);
                c.V0 = mem.ReadU32(c.A2 + 1772u); if (CpuTracking) PgxpCpu.Lw(2, c.A2 + 1772u, c.V0);
                t0 = (uint)(c.A0);
                t1 = (uint)(c.V1);
                // Elapsed count = current counter minus the stamp saved at 1780 on the last
                // toggle.
                c.A0 = t0 - t1; if (CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, t0, t1);
                t0 = (uint)(c.V0);
                // Adding the sign bit before the arithmetic shift halves the duration at 1772
                // rounding toward zero: 96 gives 48, and -97 gives -48 rather than -49.
                c.V1 = t0 >> 31; if (CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t0);
                t2 = (uint)(c.V0);
                t3 = (uint)(c.V1);
                c.V0 = t2 + t3; if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t2, t3);
                t4 = (uint)(c.V0);
                c.V0 = (uint)((int)c.V0 >> 1); if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t4);
                t5 = (uint)(c.V0);
                t0 = (uint)(c.A0);
                // Toggle only when half the duration < elapsed; with duration 96, stamp 940 and
                // counter 1000, elapsed is 60 > 48, so the state goes from -1 to 1.
                c.V0 = ((int)t5 < (int)t0) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t5, t0);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    store = true;
                }
                else
                {
                    c.V0 = 1u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Reloading the state (-1) makes the test below, -1 != 1, take the early
                    // return.
                    c.V1 = mem.ReadU32(c.A2 + 1776u); if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 1776u, c.V1);
                }
            }
            // Reached with V1 holding a state other than -1 and V0 = 1, so only state 1 continues.
            if (!store)
            {
                if (c.V1 != c.V0)
                {
                    c.V0 = 2148663296u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    return;
                }
                c.V0 = 2148663296u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = (uint)(c.V0);
                c.A3 = c.V0 - 3228u; if (CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)(-3228)), c.A3, t0);
                c.A0 = mem.ReadU32(c.A3 + 4u); if (CpuTracking) PgxpCpu.Lw(4, c.A3 + 4u, c.A0);
                c.V1 = mem.ReadU32(c.A2 + 1780u); if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 1780u, c.V1);
                c.V0 = mem.ReadU32(c.A2 + 1772u); if (CpuTracking) PgxpCpu.Lw(2, c.A2 + 1772u, c.V0);
                t0 = (uint)(c.A0);
                t1 = (uint)(c.V1);
                c.A0 = t0 - t1; if (CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, t0, t1);
                t0 = (uint)(c.V0);
                c.V1 = t0 >> 31; if (CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t0);
                t2 = (uint)(c.V0);
                t3 = (uint)(c.V1);
                c.V0 = t2 + t3; if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t2, t3);
                t4 = (uint)(c.V0);
                c.V0 = (uint)((int)c.V0 >> 1); if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t4);
                t5 = (uint)(c.V0);
                t0 = (uint)(c.A0);
                // Same half-duration test as the -1 path; too little elapsed time returns with
                // nothing written.
                c.V0 = ((int)t5 < (int)t0) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t5, t0);
                if (c.V0 == 0u)
                {
                    c.V1 = 1245184u; if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    return;
                }
                c.V1 = 1245184u; if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.A2 + 1380u); if (CpuTracking) PgxpCpu.Lw(2, c.A2 + 1380u, c.V0);
                t1 = (uint)(c.V1);
                // The 1 to -1 toggle adds a limit of 1245184 | 65535 = 1310719 on the magnitude of
                // the value at 1380.
                c.V1 = c.V1 | 65535u; if (CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, t1);
                if ((int)c.V0 < 0)
                {
                    t1 = (uint)(c.V0);
                    c.V0 = 0u - t1; if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t1);
                }
                t1 = (uint)(c.V1);
                t2 = (uint)(c.V0);
                c.V1 = ((int)t1 < (int)t2) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, t1, t2);
                if (c.V1 != 0u)
                {
                    // Magnitude above the limit: return without toggling.
                    c.V0 = 4294967295u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                // -1 is the new state written by the store block.
                c.V0 = 4294967295u; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Writes the new state (1 from the -1 path, -1 from the 1 path), then stores A1 as the
            // new duration and the current counter as the new stamp, so the next toggle needs more
            // than half of A1 counts to pass.
            mem.WriteU32(c.A2 + 1776u, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.A2 + 1776u, c.V0);
            c.V0 = mem.ReadU32(c.A3 + 4u); if (CpuTracking) PgxpCpu.Lw(2, c.A3 + 4u, c.V0);
            mem.WriteU32(c.A2 + 1772u, c.A1); if (CpuTracking) PgxpCpu.Sw(5, c.A2 + 1772u, c.A1);
            mem.WriteU32(c.A2 + 1780u, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.A2 + 1780u, c.V0);
        }
        /// <summary>
        /// Dispatches through hook slot 294, running an installed delegate instead of the _Orig
        /// routine of the same name.
        /// </summary>
        [HookSlot(294)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CheckForGripReduction__FP8Car_tObj(CpuContext c, IMemory m) { var s = __HookSlots[294]; if (s != null) { s(c, m); } else { AIPhysic_CheckForGripReduction__FP8Car_tObj_Orig(c, m); } }
    }
}
