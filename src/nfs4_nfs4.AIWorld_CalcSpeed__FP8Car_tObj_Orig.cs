/*
 * Three routines here work on a structure whose address arrives in A0. One stores an estimate of
 * the length of the signed word pair at offsets 172 and 180 into offset 1384. One returns in V0
 * the sum of fixedmult products of the word triples at 172–180 and 324–332. The last picks a lane
 * number and a signed lateral position and writes them through the pointers passed in A1 and A2.
 * Arguments and results all travel through the shared CpuContext registers and PSMemory, and when
 * Pgxp.CpuTracking is on, each register operation is mirrored to PgxpCpu using the MIPS register
 * numbers involved (2 = V0, 29 = SP, 31 = RA). The hooked entry points check __HookSlots first and
 * run the _Orig body only when their slot is empty.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Stores max(|[A0+172]|, |[A0+180]|) plus a quarter of the smaller magnitude at A0+1384, an
    /// estimate of the length of that two-component vector that needs no square root. For example,
    /// -400 and 100 give 400 + 25 = 425. The routine makes no calls and only changes A1, V1, V0 and
    /// that one word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_CalcSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A1 = ram.ReadU32(c.A0 + 172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 172u, c.A1);
        c.V1 = ram.ReadU32(c.A0 + 180u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 180u, c.V1);
        // Takes the absolute value by negation. The value 0x80000000 negates to itself and stays
        // negative, so it compares as the smallest value in the test below.
        if ((int)c.A1 < 0)
        {
            uint temp_pgxp_0_0 = c.A1;
            c.A1 = 0u - temp_pgxp_0_0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(5, 0, 5, c.A1, 0u, temp_pgxp_0_0);
            }
        }
        if ((int)c.V1 < 0)
        {
            uint temp_pgxp_0_1 = c.V1;
            c.V1 = 0u - temp_pgxp_0_1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 0, 3, c.V1, 0u, temp_pgxp_0_1);
            }
        }
        // V0 becomes 1 only when the magnitude from +180 is strictly smaller than the one from
        // +172. Equal magnitudes fall through to the other path, which gives the same total: 100
        // and 100 yield 125.
        c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
        if (c.V0 == 0)
        {
            // On this path the +180 magnitude is the larger or equal one, so the +172 magnitude is
            // quartered here and added to it after the branch.
            c.V0 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 2, c.V0, c.A1);
        }
        else
        {
            c.V0 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 2, c.V0, c.A1);
            // The smaller (+180) magnitude is quartered and added to the larger (+172) one, and
            // this path stores and returns early.
            c.V0 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, c.V1);
            {
            uint temp_pgxp_1_0 = c.V0;
            c.V0 = c.A1 + temp_pgxp_1_0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 5, 2, c.V0, c.A1, temp_pgxp_1_0);
            }
            }
            ram.WriteU32(c.A0 + 1384u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1384u, c.V0);
            return;
        }
        {
        uint temp_pgxp_2_0 = c.V0;
        c.V0 = c.V1 + temp_pgxp_2_0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 3, 2, c.V0, c.V1, temp_pgxp_2_0);
        }
        }
        ram.WriteU32(c.A0 + 1384u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1384u, c.V0);
    }

    /// <summary>
    /// When slot 455 holds a hook, it runs instead of the _Orig body, so it must produce whatever
    /// V0 result and register state callers expect from the original.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(455)]
    public static void AIWorld_CalcLateralVelocity__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[455];
        if (hook != null) { hook(c, m); return; }
        AIWorld_CalcLateralVelocity__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>
    /// Computes V0 = fixedmult([A0+172],[A0+324]) + fixedmult([A0+176],[A0+328]) +
    /// fixedmult([A0+180],[A0+332]), summing the products of matching words in the two triples.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_CalcLateralVelocity__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        {
        // Opens a 32-byte frame. S0, S1 and RA are saved in it because this routine overwrites
        // them around the fixedmult calls, and they are reloaded from the same slots before SP is
        // restored.
        uint temp_pgxp_sp_0 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_pgxp_sp_0);
        }
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 keeps the structure address for the whole routine, since A0 is reused for each
        // fixedmult argument.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        c.A0 = ram.ReadU32(c.S1 + 172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 172u, c.A0);
        c.A1 = ram.ReadU32(c.S1 + 324u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 324u, c.A1);
        // RA is loaded with the address just past the call, as a MIPS jal would set it, before
        // fixedmult runs and leaves its product in V0.
        c.RA = 0x80074220u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A0 = ram.ReadU32(c.S1 + 176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 176u, c.A0);
        c.A1 = ram.ReadU32(c.S1 + 328u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 328u, c.A1);
        // The first product moves into S0 so the second fixedmult call cannot overwrite it.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x80074230u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A0 = ram.ReadU32(c.S1 + 180u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 180u, c.A0);
        c.A1 = ram.ReadU32(c.S1 + 332u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 332u, c.A1);
        {
        uint temp_pgxp_0_1 = c.S0;
        // The second product is added into S0 after the third call's arguments are loaded, but
        // before that call replaces V0.
        c.S0 = temp_pgxp_0_1 + c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 2, c.S0, temp_pgxp_0_1, c.V0);
        }
        }
        c.RA = 0x80074240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        {
        uint temp_pgxp_0_2 = c.V0;
        // The final sum stays in V0 as the return value; only saved registers and SP change after
        // this.
        c.V0 = c.S0 + temp_pgxp_0_2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 16, 2, c.V0, c.S0, temp_pgxp_0_2);
        }
        }
        // Reloads RA, S1 and S0 from the offsets used when saving, so the caller sees them
        // unchanged once the frame is released.
        c.RA = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
        uint temp_pgxp_sp_1 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_pgxp_sp_1);
        }
    }

    /// <summary>
    /// A hook in slot 456 replaces the _Orig body entirely, including both writes through the A1
    /// and A2 pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(456)]
    public static void AIWorld_FindBarrierLessLaneAndPosition__FP8Car_tObjPiT1(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[456];
        if (hook != null) { hook(c, m); return; }
        AIWorld_FindBarrierLessLaneAndPosition__FP8Car_tObjPiT1_Orig(c, m);
    }

    /// <summary>
    /// Chooses a lane and a lateral position for the structure in A0, writing the lane through the
    /// pointer in A1 and the position through the pointer in A2. The step S3 is the low word of the
    /// product of [A0+1364] and a global word. When S3 is exactly 1 the search starts at lane 7;
    /// otherwise it starts at lane 6. Up to three lanes are tried, each failure adding S3 to the
    /// lane.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_FindBarrierLessLaneAndPosition__FP8Car_tObjPiT1_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        {
        // Opens a 48-byte frame holding S0–S5 and RA. S2 to S5 keep the pointers and the step
        // across the AIWorld_IsDriveableLane calls, S1 holds the scale and S0 the step count.
        uint temp_pgxp_sp_0 = c.SP;
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, temp_pgxp_sp_0);
        }
        ram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        ram.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        ram.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V1 = ram.ReadU32(c.S4 + 1364u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 1364u, c.V1);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 10012u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10012u, c.V0);
        {
        // Takes the signed 64-bit product, but only LO is kept, as S3. S3 serves both as the lane
        // increment on each retry and as the multiplier on the final position.
        long temp_pgxp_0_0 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)temp_pgxp_0_0;
        c.HI = (uint)(temp_pgxp_0_0 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
        }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(19, c.S3, c.LO);
        // Any S3 other than exactly 1 takes this branch, including -1 and 0. The two branches
        // differ only in the starting lane (6 or 7) and in which byte of the record (+30 or +31)
        // sets S1.
        if (c.S3 != c.V0)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            // The signed halfword at A0+8 indexes a table of 32-byte records whose base is a
            // global word; index 3, for example, addresses base + 96.
            c.V0 = (uint)(short)ram.ReadU16(c.S4 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 8u, c.V0);
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 - 9548u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
            {
            uint temp_pgxp_1_0 = c.V0;
            c.V0 = temp_pgxp_1_0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_pgxp_1_0);
            }
            {
            uint temp_pgxp_1_1 = c.V0;
            c.V0 = temp_pgxp_1_1 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_pgxp_1_1, c.V1);
            }
            c.V0 = ram.ReadU8(c.V0 + 30u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S1 = byte << 15, so a byte of 2 gives 65536. S1 is at most 255 << 15, so it stays
            // positive, and the later logical shift halves it exactly.
            c.S1 = c.V0 << 15;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 15, c.S1, c.V0);
        }
        else
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.V0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            c.V0 = (uint)(short)ram.ReadU16(c.S4 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 8u, c.V0);
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 - 9548u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
            {
            uint temp_pgxp_2_0 = c.V0;
            c.V0 = temp_pgxp_2_0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_pgxp_2_0);
            }
            {
            uint temp_pgxp_2_1 = c.V0;
            c.V0 = temp_pgxp_2_1 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_pgxp_2_1, c.V1);
            }
            c.V0 = ram.ReadU8(c.V0 + 31u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.S1 = c.V0 << 15;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 15, c.S1, c.V0);
        }
        // S0 was just set to 0 on both paths, so this test selects the branch containing the
        // search loop.
        c.V0 = (int)c.S0 < 3 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, c.S0);
        if (c.V0 == 0)
        {
            long temp_pgxp_3_0 = (long)(int)c.S1 * (long)(int)c.S0;
            c.LO = (uint)temp_pgxp_3_0;
            c.HI = (uint)(temp_pgxp_3_0 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 16, c.HI, c.LO, c.S1, c.S0, true);
        }
        else
        {
            {
            long temp_pgxp_4_0 = (long)(int)c.S1 * (long)(int)c.S0;
            c.LO = (uint)temp_pgxp_4_0;
            c.HI = (uint)(temp_pgxp_4_0 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 16, c.HI, c.LO, c.S1, c.S0, true);
            }
            // Stops on the first driveable lane or once S0 reaches 3, so AIWorld_IsDriveableLane
            // is called at most three times. The lane written after the third failure is not
            // checked again.
            while (true)
            {
                // Lets the runtime service pending interrupts on each pass of this loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // AIWorld_IsDriveableLane gets the record index from A0+8 in A0 and the current
                // lane read through the A1 pointer in A1; a nonzero V0 accepts the lane.
                c.A0 = (uint)(short)ram.ReadU16(c.S4 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 8u, c.A0);
                c.A1 = ram.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                c.RA = 0x80074314u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIWorld_IsDriveableLane__Fii(c, m);
                if (c.V0 != 0)
                {
                    break;
                }
                {
                // LO is refreshed as S1 * S0 at each stage, so it matches S0 at every possible
                // exit.
                long temp_pgxp_5_0 = (long)(int)c.S1 * (long)(int)c.S0;
                c.LO = (uint)temp_pgxp_5_0;
                c.HI = (uint)(temp_pgxp_5_0 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 16, c.HI, c.LO, c.S1, c.S0, true);
                }
                c.V0 = ram.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                {
                uint temp_pgxp_5_1 = c.S0;
                c.S0 = temp_pgxp_5_1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, temp_pgxp_5_1);
                }
                {
                uint temp_pgxp_5_2 = c.V0;
                c.V0 = temp_pgxp_5_2 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, temp_pgxp_5_2, c.S3);
                }
                ram.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, c.S0);
                if (c.V0 == 0)
                {
                    break;
                }
                {
                long temp_pgxp_5_3 = (long)(int)c.S1 * (long)(int)c.S0;
                c.LO = (uint)temp_pgxp_5_3;
                c.HI = (uint)(temp_pgxp_5_3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 16, c.HI, c.LO, c.S1, c.S0, true);
                }
            }
            {
            // Recomputes S1 * S0 with the final step count (0 to 3) for the position formula.
            long temp_pgxp_6_0 = (long)(int)c.S1 * (long)(int)c.S0;
            c.LO = (uint)temp_pgxp_6_0;
            c.HI = (uint)(temp_pgxp_6_0 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 16, c.HI, c.LO, c.S1, c.S0, true);
            }
        }
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        // Position = S3 * (S1 * S0 + S1 / 2), i.e. S0 whole steps plus half a step, signed by S3.
        // With a byte of 2 (S1 = 65536) and S3 = 1: if lane 7 is driveable at once, the result is
        // 32768. One failure then success on lane 8 gives 98304. Three failures leave lane 10 and
        // 229376.
        c.V0 = c.S1 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 1, c.V0, c.S1);
        {
        uint temp_pgxp_7_0 = c.V0;
        c.V0 = c.A3 + temp_pgxp_7_0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, c.A3, temp_pgxp_7_0);
        }
        {
        long temp_pgxp_7_1 = (long)(int)c.S3 * (long)(int)c.V0;
        c.LO = (uint)temp_pgxp_7_1;
        c.HI = (uint)(temp_pgxp_7_1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 2, c.HI, c.LO, c.S3, c.V0, true);
        }
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        // The position is stored through the pointer passed in A2; the lane was already written
        // through the A1 pointer before and during the loop.
        ram.WriteU32(c.S5, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S5, c.A3);
        c.RA = ram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
        uint temp_pgxp_sp_1 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, temp_pgxp_sp_1);
        }
    }

    /// <summary>
    /// A hook in slot 457 runs in place of Anim_Restart__Fv_Orig; with no hook, the original runs
    /// with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(457)]
    public static void Anim_Restart__Fv(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[457];
        if (hook != null) { hook(c, m); return; }
        Anim_Restart__Fv_Orig(c, m);
    }
}
