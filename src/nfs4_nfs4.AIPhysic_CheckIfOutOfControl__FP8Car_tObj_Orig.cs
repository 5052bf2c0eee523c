/*
 * Decides whether an AI car is out of control and leaves 1 or 0 in V0, working on the shared
 * CpuContext registers and emulated PSMemory in MIPS calling style. The main routine saves S0 and
 * RA on an emulated stack and keeps the car pointer in S0. It then calls AIWorld_CalcRoadBend with
 * a car field scaled by 8 and keeps the absolute result in A3. A global word compared with the
 * car's field at 1864 picks either a single threshold on the absolute field at 1380 or the longer
 * chain in CheckOutOfControlState, which reads S0 and A3 and so can only run after that setup.
 * When Pgxp.CpuTracking is on, each register update is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_CheckIfOutOfControl__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the memory object to be a PSMemory; any other IMemory makes the cast
        // throw InvalidCastException.
        var b = (PSMemory)m;
        // Reserves a 24-byte frame holding S0 at +16 and RA at +20. The helper never moves SP, and
        // its early returns come back here, so the epilogue below balances the frame on every
        // path.
        var temp_a2 = c.SP; c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_a2);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 is callee-saved, so the car base survives the call below and stays valid for the
        // whole helper.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // The second argument is field 1364 shifted left by 3, so a stored 5 is passed as 40; high
        // bits are lost because the shift wraps in uint.
        c.A1 = b.ReadU32(c.S0 + 1364u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 1364u, c.A1);
        var temp_a1 = c.A1; c.A1 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, temp_a1);
        // Loads a fixed return address into RA, as a call instruction would, before calling the
        // road-bend routine; the saved RA is reloaded at exit.
        c.RA = 2147924604u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Recompiled.nfs4_nfs4.AIWorld_CalcRoadBend__FP8Car_tObji(c, m);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 3224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3224u, c.V1);
        // A0 is reused here, so it no longer holds the car pointer; later code reaches the car
        // only through S0.
        c.A0 = b.ReadU32(c.S0 + 1864u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1864u, c.A0);
        // A3 becomes the absolute road-bend value from V0 and is compared against 52428 inside the
        // helper.
        if ((int)c.V0 >= 0)
        {
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
        }
        else
        {
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            var temp_zero = 0u; var temp_a3 = c.A3; c.A3 = temp_zero - temp_a3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, temp_zero, temp_a3);
        }
        // Signed comparison: V1 is 1 only when the global word is strictly less than the car's
        // field at 1864.
        var temp_v1_3 = c.V1; var temp_a0_2 = c.A0; c.V1 = (uint)((int)temp_v1_3 < (int)temp_a0_2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, temp_v1_3, temp_a0_2);
        // If the global is not below field 1864, the full state check runs. Otherwise the result
        // depends only on the magnitude of field 1380.
        if (c.V1 == 0u)
        {
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            CheckOutOfControlState(c, b);
        }
        else
        {
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.S0 + 1380u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1380u, c.V1);
            // 0x20000 | 0xFFFF gives 196607, the largest magnitude of field 1380 that still yields
            // 1 on this path.
            var temp_v0_3 = c.V0; c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, temp_v0_3);
            if ((int)c.V1 < 0)
            {
                var temp_zero_2 = 0u; var temp_v1_4 = c.V1; c.V1 = temp_zero_2 - temp_v1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, temp_zero_2, temp_v1_4);
            }
            // SLT followed by XOR with 1 turns "limit < |v|" into "|v| <= limit". For |v| = 196607
            // the result is 0 ^ 1 = 1; for 196608 it is 1 ^ 1 = 0.
            var temp_v0_4 = c.V0; var temp_v1_5 = c.V1; c.V0 = (uint)((int)temp_v0_4 < (int)temp_v1_5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_4, temp_v1_5);
            var temp_v0_5 = c.V0; c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, temp_v0_5);
        }
        // Restores RA and S0 and releases the frame; V0 still holds the result chosen above.
        c.RA = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var temp_sp_2 = c.SP; c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);
    }

    /// <summary>
    /// Computes the result in V0 using S0 as the car base and A3 as the absolute road bend, both
    /// set by the caller. Most rejection paths return 1 early, and only two range checks near the
    /// end return 0.
    /// </summary>
    private static void CheckOutOfControlState(CpuContext c, PSMemory b)
    {
        c.V0 = b.ReadU32(c.S0 + 1756u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1756u, c.V0);
        // Takes the magnitude of field 1756; a value of 116 or more goes straight to the common
        // exit, which returns 1.
        if ((int)c.V0 < 0)
        {
            var temp_zero_3 = 0u; var temp_v0_6 = c.V0; c.V0 = temp_zero_3 - temp_v0_6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero_3, temp_v0_6);
        }
        var temp_v0_7 = c.V0; c.V0 = (uint)((int)c.V0 < 116 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 116, c.V0, temp_v0_7);
        if (c.V0 == 0u)
        {
            // The -1 set here is replaced by the final assignment to 1.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Field 1776 is compared with the -1 in V0; when equal, control skips to the common
            // exit and returns 1.
            c.V1 = b.ReadU32(c.S0 + 1776u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1776u, c.V1);
            if (c.V1 == c.V0)
            {
                // 0xFFFD0000 is -196608 as a signed value and is added to the global word below.
                c.V1 = 4294770688u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 4294770688u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = b.ReadU32(c.S0 + 1380u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1380u, c.V0);
                // T0 keeps the absolute value of field 1380 for the threshold at 129 and for the
                // final check against 983039.
                if ((int)c.V0 >= 0)
                {
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                }
                else
                {
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                    var temp_zero_4 = 0u; var temp_t0 = c.T0; c.T0 = temp_zero_4 - temp_t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, temp_zero_4, temp_t0);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 5840u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5840u, c.V0);
                // The limit is the global word minus 196608; for example, a global of 500000 gives
                // 303392, and a smaller |field 1380| returns 1.
                var temp_v0_9 = c.V0; var temp_v1_8 = c.V1; c.V0 = temp_v0_9 + temp_v1_8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_9, temp_v1_8);
                var temp_t0_2 = c.T0; var temp_v0_10 = c.V0; c.V0 = (uint)((int)temp_t0_2 < (int)temp_v0_10 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, temp_t0_2, temp_v0_10);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The sign-extended halfword at car+8 is an index into 32-byte records: it is
                // shifted left by 5 and added to a global table base pointer.
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9548u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                var temp_v0_12 = c.V0; c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_12);
                var temp_v0_13 = c.V0; var temp_v1_10 = c.V1; c.A0 = temp_v0_13 + temp_v1_10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, temp_v0_13, temp_v1_10);
                c.V0 = b.ReadU8(c.A0 + 30u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Byte 29 packs two 4-bit factors: the high nibble pairs with byte 30 for the
                // lower bound and the low nibble pairs with byte 31 for the upper bound.
                c.A2 = b.ReadU8(c.A0 + 29u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                var temp_v0_14 = c.V0; c.V0 = c.V0 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, temp_v0_14);
                var temp_a2_8 = c.A2; c.V1 = c.A2 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 4, c.V1, temp_a2_8);
                // Signed 32x32 multiply into HI and LO; only LO is read afterwards.
                var temp_v0_15 = c.V0; var temp_v1_12 = c.V1; var temp_hi_1 = unchecked((uint)(((long)(int)temp_v0_15 * (long)(int)temp_v1_12) >> 32)); var temp_lo_1 = unchecked((uint)((int)temp_v0_15 * (int)temp_v1_12)); c.HI = temp_hi_1; c.LO = temp_lo_1;
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, temp_hi_1, temp_lo_1, temp_v0_15, temp_v1_12, true);
                c.A1 = b.ReadU32(c.S0 + 1396u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 1396u, c.A1);
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                // Lower bound check: with byte 30 = 2 and high nibble 3, LO is (2 << 15) * 3 =
                // 196608, so field 1396 below -196608 returns 1.
                var temp_zero_5 = 0u; var temp_t1 = c.T1; c.V0 = temp_zero_5 - temp_t1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 9, c.V0, temp_zero_5, temp_t1);
                var temp_a1_4 = c.A1; var temp_v0_17 = c.V0; c.V0 = (uint)((int)temp_a1_4 < (int)temp_v0_17 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, temp_a1_4, temp_v0_17);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Upper bound check against (byte 31 << 15) * low nibble; A1 still holds field
                // 1396 loaded at 165, and a value above the bound returns 1.
                c.V0 = b.ReadU8(c.A0 + 31u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var temp_a2_9 = c.A2; c.V1 = c.A2 & 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 15, c.V1, temp_a2_9);
                var temp_v0_18 = c.V0; c.V0 = c.V0 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, temp_v0_18);
                var temp_v0_19 = c.V0; var temp_v1_14 = c.V1; var temp_hi_3 = unchecked((uint)(((long)(int)temp_v0_19 * (long)(int)temp_v1_14) >> 32)); var temp_lo_3 = unchecked((uint)((int)temp_v0_19 * (int)temp_v1_14)); c.HI = temp_hi_3; c.LO = temp_lo_3;
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, temp_hi_3, temp_lo_3, temp_v0_19, temp_v1_14, true);
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                var temp_t1_3 = c.T1; var temp_a1_6 = c.A1; c.V0 = (uint)((int)temp_t1_3 < (int)temp_a1_6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 5, c.V0, temp_t1_3, temp_a1_6);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // An absolute road bend above 52428, from A3, returns 1.
                var temp_zero_6 = 0u; c.V0 = 52428u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 52428, c.V0, temp_zero_6);
                var temp_v0_21 = c.V0; var temp_a3_4 = c.A3; c.V0 = (uint)((int)temp_v0_21 < (int)temp_a3_4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, temp_v0_21, temp_a3_4);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A1 becomes the absolute value of field 1048, and A0 holds field 1384 for the
                // scaled comparison below.
                c.V0 = b.ReadU32(c.S0 + 1048u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1048u, c.V0);
                c.A0 = b.ReadU32(c.S0 + 1384u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1384u, c.A0);
                if ((int)c.V0 >= 0)
                {
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                }
                else
                {
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    var temp_zero_7 = 0u; var temp_a1_8 = c.A1; c.A1 = temp_zero_7 - temp_a1_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, temp_zero_7, temp_a1_8);
                }
                // Divides field 1384 by 256 and truncates toward zero: negative values get 255
                // added before the arithmetic shift, so -300 gives -45 >> 8 = -1 rather than -2.
                if ((int)c.A0 >= 0)
                {
                    var temp_a0_8 = c.A0; c.V0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, temp_a0_8);
                }
                else
                {
                    var temp_a0_9 = c.A0; c.V0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, temp_a0_9);
                    var temp_a0_10 = c.A0; c.A0 = c.A0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, temp_a0_10);
                    var temp_a0_11 = c.A0; c.V0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, temp_a0_11);
                }
                // Shift-and-add multiplies the quotient by 102 (2q+q = 3q, 48q, 51q, then
                // doubled). For field 1384 = 1000 the quotient is 3, giving 306.
                var temp_v0_23 = c.V0; c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_23);
                var temp_v1_17 = c.V1; var temp_v0_24 = c.V0; c.V1 = temp_v1_17 + temp_v0_24;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_17, temp_v0_24);
                var temp_v1_18 = c.V1; c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, temp_v1_18);
                var temp_v1_19 = c.V1; var temp_v0_26 = c.V0; c.V1 = temp_v1_19 + temp_v0_26;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_19, temp_v0_26);
                var temp_v1_20 = c.V1; c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_20);
                var temp_v1_21 = c.V1; var temp_a1_10 = c.A1; c.V1 = (uint)((int)temp_v1_21 < (int)temp_a1_10 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 5, c.V1, temp_v1_21, temp_a1_10);
                // When 102·q is not below |field 1048|, the result is 0.
                if (c.V1 == 0u)
                {
                    c.V0 = 917504u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 917504u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0xE0000 | 0xFFFF gives 983039; an absolute field 1380 above it also returns 0.
                var temp_v0_28 = c.V0; c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, temp_v0_28);
                var temp_v0_29 = c.V0; var temp_t0_6 = c.T0; c.V0 = (uint)((int)temp_v0_29 < (int)temp_t0_6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 8, c.V0, temp_v0_29, temp_t0_6);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                // The 0 written here does not survive: control leaves both else blocks and reaches
                // the final assignment, so this path returns 1.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // Common exit for the magnitude-116 path, the -1 sentinel path and the fall-through, all
        // returning 1.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }

    #region Hookable Entrypoints

    /// <summary>
    /// Hookable entry: slot 285 of __HookSlots, matching the HookSlot attribute, can replace this
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(285)]
    public static void AIPhysic_OutOfControlPhysics__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[285];
        // A registered hook fully replaces the call and the original routine is not invoked here.
        // With no hook, the _Orig routine runs with the same context and memory.
        if (slot != null)
        {
            slot(c, m);
            return;
        }
        AIPhysic_OutOfControlPhysics__FP8Car_tObj_Orig(c, m);
    }
    #endregion
}
