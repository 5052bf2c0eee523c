/*
 * Runs two per-car update steps on emulated CPU state, reading and writing a car record through
 * the pointer passed in A0 and the IMemory passed in. Each public entry point checks a numbered
 * hook slot and, if the slot is empty, runs the matching _Orig body. The LatVel body compares the
 * word at +0x568 with two signed thresholds: above the upper one it scales the three words at
 * +0x144..+0x14C by fixedmult and adds them to +0xA0..+0xA8; otherwise it stores a clamped value
 * at +0x594. The CoolPhysics body sets a flag bit and may zero +0x718, which LatVel reads. It then
 * calls HandleDirection, a wall check, preparation, one of two control-physics routines and
 * FinishUp in that fixed order, all on the same car pointer. Both bodies lower SP, save the
 * callee-saved registers and RA they use, and restore them before returning, while PgxpCpu mirrors
 * the register and memory steps whenever Pgxp.CpuTracking is on.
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
        /// <summary>
        /// Dispatcher for slot 277. A non-null entry in __HookSlots runs instead of the body and
        /// the body is not called here, so a hook that wants the default behaviour must call
        /// AIPhysic_SimplePhysics_LatVel__FP8Car_tObj_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(277)]
        public static void AIPhysic_SimplePhysics_LatVel__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[277];
            if (__hook != null) { __hook(c, m); return; }
            AIPhysic_SimplePhysics_LatVel__FP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_SimplePhysics_LatVel__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t0, t1;
            // The 48-byte frame holds the three scaled components at SP+16..+24 and saves S0, S1
            // and RA at SP+32, +36 and +40. The PGXP call receives the SP value from before the
            // decrement as its source.
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, t0 = c.SP + 48); }
            mem.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP+36, c.S1); }
            // S1 keeps the car pointer for the whole body because A0 is reused as the first
            // fixedmult argument. The caller's S1 is saved just before this, so it can be restored
            // at the end.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+40, c.RA); }
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+32, c.S0); }
            c.V1 = mem.ReadU32((uint)(c.S1 + (short)0x568u));
            if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x568u; PgxpCpu.Lw(3, __tA, c.V1); }
            c.V0 = 0x30000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            t0 = c.V0;
            t1 = c.V1;
            // SLT yields 1 when 0x30000 is less than the word at +0x568, compared as signed ints.
            // For example, 0x30001 gives 1 and 0x30000 gives 0.
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, t0, t1); }
            if (c.V0 == 0)
            {
                // At or below the lower threshold S0 stays 0. V1 is then also at most 0x190000, so
                // the clamp branch below runs with S0 = 0.
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            }
            else
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                c.V1 = mem.ReadU32((uint)(c.S1 + (short)0x718u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x718u; PgxpCpu.Lw(3, __tA, c.V1); }
                c.V0 = mem.ReadU32((uint)(c.S1 + (short)0x574u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x574u; PgxpCpu.Lw(2, __tA, c.V0); }
                t0 = c.V1;
                t1 = c.V0;
                // S0 is the word at +0x718 minus the word at +0x574, wrapping as uint; for
                // example, 0x50000 - 0x20000 = 0x30000. If CoolPhysics has zeroed +0x718, S0
                // becomes the negation of +0x574.
                c.S0 = t0 - t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 3, 2, c.S0, t0, t1); }
                // Reloads +0x568 into V1 so the second threshold test compares the same word on
                // both paths.
                c.V1 = mem.ReadU32((uint)(c.S1 + (short)0x568u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x568u; PgxpCpu.Lw(3, __tA, c.V1); }
            }
            c.V0 = 0x190000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            t0 = c.V0;
            t1 = c.V1;
            // Upper threshold: V0 is 1 when the word at +0x568 is above 0x190000, compared as
            // signed. So 0x190001 takes the scaling path and 0x190000 takes the clamp path.
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, t0, t1); }
            if (c.V0 != 0)
            {
                // Copies the words at +0x144, +0x148 and +0x14C into the stack slots SP+16..+24.
                // The values then do not depend on argument or temporary registers across the
                // fixedmult calls.
                c.A2 = mem.ReadU32((uint)(c.S1 + (short)0x144u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x144u; PgxpCpu.Lw(6, __tA, c.A2); }
                c.A3 = mem.ReadU32((uint)(c.S1 + (short)0x148u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x148u; PgxpCpu.Lw(7, __tA, c.A3); }
                c.T0 = mem.ReadU32((uint)(c.S1 + (short)0x14cu));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x14cu; PgxpCpu.Lw(8, __tA, c.T0); }
                mem.WriteU32(c.SP + 16, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP+16, c.A2); }
                mem.WriteU32(c.SP + 20, c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP+20, c.A3); }
                mem.WriteU32(c.SP + 24, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP+24, c.T0); }
                // Each fixedmult call takes S0 in A0 and one component in A1, and its result comes
                // back in V0. A result overwrites the slot it came from only after the next
                // component has been loaded into A1. The loop relies on S0 holding its value
                // across the calls.
                c.A1 = mem.ReadU32((uint)((c.SP + (short)16)));
                if (Pgxp.CpuTracking) { var __tA = c.SP + 16u; PgxpCpu.Lw(5, __tA, c.A1); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // RA is set to the address a hardware call would leave. The C# call returns
                // normally; the constant only fills the register the callee may read or save.
                c.RA = 0x8006AE64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A1 = mem.ReadU32((uint)(c.SP + (short)0x14));
                if (Pgxp.CpuTracking) { var __tA = c.SP + 0x14u; PgxpCpu.Lw(5, __tA, c.A1); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                mem.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+16, c.V0); }
                c.RA = 0x8006AE74u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A1 = mem.ReadU32((uint)(c.SP + (short)24));
                if (Pgxp.CpuTracking) { var __tA = c.SP + 24u; PgxpCpu.Lw(5, __tA, c.A1); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+20, c.V0); }
                c.RA = 0x8006AE84u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                mem.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+24, c.V0); }
                // Adds the three scaled components to the words at +0xA0, +0xA4 and +0xA8 in that
                // order, with uint wrap-around.
                c.V0 = mem.ReadU32((uint)(c.S1 + (short)0xa0u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0xa0u; PgxpCpu.Lw(2, __tA, c.V0); }
                c.V1 = mem.ReadU32((uint)(c.SP + (short)16));
                if (Pgxp.CpuTracking) { var __tA = c.SP + 16u; PgxpCpu.Lw(3, __tA, c.V1); }
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t0, t1); }
                mem.WriteU32((uint)(c.S1 + (short)0xa0u), c.V0);
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0xa0u; PgxpCpu.Sw(2, __tA, c.V0); }
                c.V0 = mem.ReadU32((uint)(c.S1 + (short)0xa4u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0xa4u; PgxpCpu.Lw(2, __tA, c.V0); }
                c.V1 = mem.ReadU32((uint)(c.SP + (short)0x14));
                if (Pgxp.CpuTracking) { var __tA = c.SP + 0x14u; PgxpCpu.Lw(3, __tA, c.V1); }
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t0, t1); }
                mem.WriteU32((uint)(c.S1 + (short)0xa4u), c.V0);
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0xa4u; PgxpCpu.Sw(2, __tA, c.V0); }
                c.V0 = mem.ReadU32((uint)(c.S1 + (short)0xa8u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0xa8u; PgxpCpu.Lw(2, __tA, c.V0); }
                c.V1 = mem.ReadU32((uint)(c.SP + (short)24));
                if (Pgxp.CpuTracking) { var __tA = c.SP + 24u; PgxpCpu.Lw(3, __tA, c.V1); }
                // On this path +0x594 is always 0 when the body returns, because nothing later
                // writes it.
                mem.WriteU32((uint)(c.S1 + (short)0x594u), 0u);
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x594u; PgxpCpu.Sw(0, __tA, 0u); }
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t0, t1); }
                mem.WriteU32((uint)(c.S1 + (short)0xa8u), c.V0);
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0xa8u; PgxpCpu.Sw(2, __tA, c.V0); }
            }
            else
            {
                // Clamp path: V1 becomes the absolute value of the word at +0x564 and A0 becomes
                // its negation. Together they give the range from -V1 to V1 that S0 is clamped
                // into.
                c.V0 = mem.ReadU32((uint)(c.S1 + (short)0x564u));
                if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x564u; PgxpCpu.Lw(2, __tA, c.V0); }
                if ((int)c.V0 >= 0)
                {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                }
                else
                {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    t0 = 0u;
                    t1 = c.V1;
                    c.V1 = t0 - t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, t0, t1); }
                }
                t0 = 0u;
                t1 = c.V1;
                c.A0 = t0 - t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 3, c.A0, t0, t1); }
                // If S0 is below the lower bound, the lower bound is stored. Otherwise S0 is
                // stored and then replaced by the upper bound if it exceeds it. With +0x564 =
                // -0x8000: S0 = 0x10000 stores 0x8000, S0 = -0x20000 stores -0x8000, and S0 =
                // 0x100 stores 0x100.
                t0 = c.S0;
                t1 = c.A0;
                c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 4, c.V0, t0, t1); }
                if (c.V0 == 0)
                {
                    mem.WriteU32((uint)(c.S1 + (short)0x594u), c.S0);
                    if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x594u; PgxpCpu.Sw(16, __tA, c.S0); }
                    t0 = c.V1;
                    t1 = c.S0;
                    c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, t0, t1); }
                    if (c.V0 != 0)
                    {
                        mem.WriteU32((uint)(c.S1 + (short)0x594u), c.V1);
                        if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x594u; PgxpCpu.Sw(3, __tA, c.V1); }
                    }
                }
                else
                {
                    // S0 is written first and then overwritten, so only the lower bound in A0
                    // remains at +0x594.
                    mem.WriteU32((uint)(c.S1 + (short)0x594u), c.S0);
                    if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x594u; PgxpCpu.Sw(16, __tA, c.S0); }
                    mem.WriteU32((uint)(c.S1 + (short)0x594u), c.A0);
                    if (Pgxp.CpuTracking) { var __tA = c.S1 + 0x594u; PgxpCpu.Sw(4, __tA, c.A0); }
                }
            }
            // The epilogue restores RA, S1 and S0 from their prologue slots and releases the 48
            // bytes, so the caller sees its registers and SP as before.
            c.RA = mem.ReadU32((uint)(c.SP + (short)40));
            if (Pgxp.CpuTracking) { var __tA = c.SP + 40u; PgxpCpu.Lw(31, __tA, c.RA); }
            c.S1 = mem.ReadU32((uint)(c.SP + (short)36));
            if (Pgxp.CpuTracking) { var __tA = c.SP + 36u; PgxpCpu.Lw(17, __tA, c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + (short)32));
            if (Pgxp.CpuTracking) { var __tA = c.SP + 32u; PgxpCpu.Lw(16, __tA, c.S0); }
            t0 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, t0); }
            return;
        }
        /// <summary>
        /// Dispatcher for slot 278, with the same rule: a non-null hook replaces the whole
        /// CoolPhysics body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(278)]
        public static void AIPhysic_CoolPhysics__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[278];
            if (__hook != null) { __hook(c, m); return; }
            AIPhysic_CoolPhysics__FP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CoolPhysics__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint stored;
            // The 24-byte frame saves S0 at SP+16 and RA at SP+20. S0 then carries the car pointer
            // across every call below, and each call gets it again in A0.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, stored = c.SP + 24); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+16, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+20, c.RA); }
            // Sets bit 0x10 in the word at +0x570, keeping its other bits, before any sub-step
            // runs. The value in stored only feeds the PGXP mirror of the OR.
            c.V0 = mem.ReadU32((uint)(c.S0 + (short)0x570u));
            if (Pgxp.CpuTracking) { var __tA = c.S0 + 0x570u; PgxpCpu.Lw(2, __tA, c.V0); }
            stored = c.V0;
            c.V0 = c.V0 | 0x10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 16, c.V0, stored); }
            mem.WriteU32((uint)(c.S0 + (short)0x570u), c.V0);
            if (Pgxp.CpuTracking) { var __tA = c.S0 + 0x570u; PgxpCpu.Sw(2, __tA, c.V0); }
            c.RA = 0x8006AF3Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still holds the car pointer from the caller, so HandleDirection needs no reload.
            AIPhysic_HandleDirection__FP8Car_tObj(c, m);
            c.V1 = mem.ReadU32((uint)(c.S0 + (short)0x554u));
            if (Pgxp.CpuTracking) { var __tA = c.S0 + 0x554u; PgxpCpu.Lw(3, __tA, c.V1); }
            c.V0 = mem.ReadU32((uint)(c.S0 + (short)0x564u));
            if (Pgxp.CpuTracking) { var __tA = c.S0 + 0x564u; PgxpCpu.Lw(2, __tA, c.V0); }
            uint t0 = c.V1;
            uint t1 = c.V0;
            // Signed 32x32 multiply into HI:LO; only LO is used afterwards. The sign test
            // therefore looks at the low 32 bits of +0x554 times +0x564. For example, 3 * -2 gives
            // LO = 0xFFFFFFFA (negative), and 0x10000 * 0x10000 gives LO = 0 (not negative).
            long prod = (long)(int)t0 * (long)(int)t1;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, t0, t1, true); }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            c.V0 = 0xffffffffu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // +0x718 is zeroed only when that low word is negative and the word at +0x6F0 is not
            // 0xFFFFFFFF. LatVel uses +0x718 when forming its S0 difference.
            if ((int)c.A2 < 0)
            {
                c.V1 = mem.ReadU32((uint)(c.S0 + (short)0x6f0u));
                if (Pgxp.CpuTracking) { var __tA = c.S0 + 0x6f0u; PgxpCpu.Lw(3, __tA, c.V1); }
                if (c.V1 != c.V0)
                {
                    mem.WriteU32((uint)(c.S0 + (short)0x718u), 0u);
                    if (Pgxp.CpuTracking) { var __tA = c.S0 + 0x718u; PgxpCpu.Sw(0, __tA, 0u); }
                }
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8006AF74u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // HitWallCheck returns in V0. A nonzero value makes ChangeDirection run with the car
            // in A0 and 0x40 in A1.
            AIPhysic_HitWallCheck__FP8Car_tObj(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = 0x40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x8006AF84u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIPhysic_ChangeDirection__FP8Car_tObji(c, m);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8006AF8Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Preperation runs after the wall check and before the control check, whatever the
            // wall result was.
            AIPhysic_Preperation__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8006AF94u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The V0 from CheckIfOutOfControl selects exactly one routine: OutOfControlPhysics
            // when nonzero, InControlPhysics when zero. FinishUp then runs on both paths.
            AIPhysic_CheckIfOutOfControl__FP8Car_tObj(c, m);
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 0x8006AFA4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIPhysic_OutOfControlPhysics__FP8Car_tObj(c, m);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 0x8006AFB4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIPhysic_InControlPhysics__FP8Car_tObj(c, m);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8006AFBCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_FinishUp__FP8Car_tObj(c, m);
            // Restores RA and S0 and releases the 24-byte frame.
            c.RA = mem.ReadU32((uint)(c.SP + (short)20));
            if (Pgxp.CpuTracking) { var __tA = c.SP + 20u; PgxpCpu.Lw(31, __tA, c.RA); }
            c.S0 = mem.ReadU32((uint)(c.SP + (short)16));
            if (Pgxp.CpuTracking) { var __tA = c.SP + 16u; PgxpCpu.Lw(16, __tA, c.S0); }
            stored = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, stored); }
            return;
        }
        /// <summary>
        /// Dispatcher for slot 279. The CoolPhysics body calls this dispatcher as its first
        /// sub-step, so a hook installed here also changes that step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(279)]
        public static void AIPhysic_HandleDirection__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[279];
            if (__hook != null) { __hook(c, m); return; }
            AIPhysic_HandleDirection__FP8Car_tObj_Orig(c, m);
        }

    }
}
