using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// A0 holds the car pointer and A1 the ramp type. The eased value lives at car+0x718 and its
    /// goal at car+0x558; all comparisons on them are signed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(289)]
    public static void AIPhysic_CalculateRampedDesiredLatPos__FP8Car_tObj9eRampType(CpuContext c, IMemory m)
    {
        // An installed hook replaces the routine entirely, and the original body then never runs.
        var hook = __HookSlots[289];
        if (hook != null) { hook(c, m); return; }
        AIPhysic_CalculateRampedDesiredLatPos__FP8Car_tObj9eRampType_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_CalculateRampedDesiredLatPos__FP8Car_tObj9eRampType_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint s = c.SP;
        // This is a 24-byte frame, with S0 saved at +16 and RA at +20. The epilogue undoes both,
        // so SP must come back to its entry value.
        c.SP = c.SP - 24;                                  // addiu $sp, $sp, -0x18

        if (CpuTracking) Addi(29, 29, -24, c.SP, s);

        mem.WriteU32(c.SP + 16, c.S0);                     // sw $s0, 0x10($sp)

        if (CpuTracking) Sw(16, c.SP + 16, c.S0);

        c.S0 = c.A0;                                        // move $s0, $a0

        if (CpuTracking) Move(16, 4, c.S0);

        c.V0 = 1;                                           // li $v0, 0x1

        if (CpuTracking) Const(2, c.V0);

        uint a1_1 = c.A1;
        if (a1_1 != c.V0)
        {                                   // bne $a1, $v0
            // RA is saved on both paths because the common epilogue reloads it even when no call
            // is made.
            mem.WriteU32(c.SP + 20, c.RA);                 // sw $ra, 0x14($sp)

            if (CpuTracking) Sw(31, c.SP + 20, c.RA);

        }
        else
        {
            mem.WriteU32(c.SP + 20, c.RA);                 // sw $ra, 0x14($sp)

            if (CpuTracking) Sw(31, c.SP + 20, c.RA);

            // For ramp type 1 the value snaps straight to the goal, with no easing and no road-yaw
            // call.
            c.V0 = mem.ReadU32(c.S0 + 1368);               // lw $v0, 0x558($s0)

            if (CpuTracking) Lw(2, c.S0 + 1368, c.V0);

            mem.WriteU32(c.S0 + 1816, c.V0);               // sw $v0, 0x718($s0)

            if (CpuTracking) Sw(2, c.S0 + 1816, c.V0);

        }

        if (a1_1 != 1)
        {
            c.A0 = c.S0;                                        // move $a0, $s0
            if (CpuTracking) Move(4, 16, c.A0);

            // This is the guest return address the original call would leave, so the callee and
            // any hook see the same RA.
            c.RA = 0x8006CF94;
            if (CpuTracking) Const(31, c.RA);

            AIWorld_CalculateDeltaRoadYaw__FP8Car_tObj(c, m);
            // The step is the word at gp+0x50 times 13107 (3, 51, 13056, then 51+13056). For
            // example, 2 gives a step of 26214, and 0 gives no movement.
            c.V1 = mem.ReadU32(c.GP + 80);                 // lw $v1, 0x50($gp)

            if (CpuTracking) Lw(3, c.GP + 80, c.V1);

            c.A1 = mem.ReadU32(c.S0 + 1396);               // lw $a1, 0x574($s0)

            if (CpuTracking) Lw(5, c.S0 + 1396, c.A1);

            uint v1_1 = c.V1;
            c.V0 = c.V1 << 1;                                   // sll $v0, $v1, 1
            if (CpuTracking) Sll(2, 3, 1, c.V0, v1_1);

            uint v0_1 = c.V0;
            uint v1_2 = c.V1;
            c.V0 = v0_1 + v1_2;                                 // addu $v0, $v0, $v1
            if (CpuTracking) Add(2, 2, 3, c.V0, v0_1, v1_2);

            uint v0_2 = c.V0;
            c.V1 = c.V0 << 4;                                   // sll $v1, $v0, 4
            if (CpuTracking) Sll(3, 2, 4, c.V1, v0_2);

            uint v0_3 = c.V0;
            uint v1_3 = c.V1;
            c.V0 = v0_3 + v1_3;                                 // addu $v0, $v0, $v1
            if (CpuTracking) Add(2, 2, 3, c.V0, v0_3, v1_3);

            uint v0_4 = c.V0;
            c.A0 = c.V0 << 8;                                   // sll $a0, $v0, 8
            if (CpuTracking) Sll(4, 2, 8, c.A0, v0_4);

            c.V1 = mem.ReadU32(c.S0 + 1368);               // lw $v1, 0x558($s0)

            if (CpuTracking) Lw(3, c.S0 + 1368, c.V1);

            uint v1_4 = c.V1;
            uint a1_2 = c.A1;
            // This tests whether the goal lies below the car+0x574 value or at or above it.
            c.V1 = (uint)((int)v1_4 < (int)a1_2 ? 1 : 0);                   // slt $v1, $v1, $a1
            if (CpuTracking) Slt(3, 3, 5, c.V1, v1_4, a1_2);

            // This is set when the value has already jumped to car+0x574, so the second jump check
            // is skipped.
            bool limitStored = false;
            if (c.V1 == 0)
            {                                // beq $v1, $zero
                uint v0_5 = c.V0;
                uint a0_1 = c.A0;
                c.A2 = v0_5 + a0_1;                                 // addu $a2, $v0, $a0
                if (CpuTracking) Add(6, 2, 4, c.A2, v0_5, a0_1);

                c.V1 = 65536;                               // li $v1, 0x10000
                if (CpuTracking) Lui(3, c.V1);

            }
            else
            {
                uint v0_6 = c.V0;
                uint a0_2 = c.A0;
                c.A2 = v0_6 + a0_2;                                 // addu $a2, $v0, $a0
                if (CpuTracking) Add(6, 2, 4, c.A2, v0_6, a0_2);

                c.V0 = mem.ReadU32(c.S0 + 1816);           // lw $v0, 0x718($s0)

                if (CpuTracking) Lw(2, c.S0 + 1816, c.V0);

                // 0xFFFF0000 added as unsigned subtracts 0x10000. The jump fires when the goal is
                // below car+0x574 and the value sits more than 0x10000 above it.
                c.V1 = 4294901760;                                  // li $v1, 0xFFFF0000
                if (CpuTracking) Lui(3, c.V1);

                uint v0_7 = c.V0;
                uint v1_5 = c.V1;
                c.V0 = v0_7 + v1_5;                                 // addu $v0, $v0, $v1
                if (CpuTracking) Add(2, 2, 3, c.V0, v0_7, v1_5);

                uint a1_3 = c.A1;
                uint v0_8 = c.V0;
                c.V0 = (uint)((int)a1_3 < (int)v0_8 ? 1 : 0);                   // slt $v0, $a1, $v0
                if (CpuTracking) Slt(2, 5, 2, c.V0, a1_3, v0_8);

                if (c.V0 == 0)
                {                                // beq $v0, $zero
                    c.V1 = 65536;                               // li $v1, 0x10000
                    if (CpuTracking) Lui(3, c.V1);

                }
                else
                {
                    c.V1 = 65536;                               // li $v1, 0x10000
                    if (CpuTracking) Lui(3, c.V1);

                    mem.WriteU32(c.S0 + 1816, c.A1);       // sw $a1, 0x718($s0)

                    if (CpuTracking) Sw(5, c.S0 + 1816, c.A1);

                    limitStored = true;
                }
            }

            if (!limitStored)
            {
                c.V0 = mem.ReadU32(c.S0 + 1816);               // lw $v0, 0x718($s0)

                if (CpuTracking) Lw(2, c.S0 + 1816, c.V0);

                c.A0 = mem.ReadU32(c.S0 + 1396);               // lw $a0, 0x574($s0)

                if (CpuTracking) Lw(4, c.S0 + 1396, c.A0);

                uint v0_9 = c.V0;
                uint v1_6 = c.V1;
                // This mirrors the jump above. It fires when the goal is above car+0x574 and the
                // value is more than 0x10000 below it. When the goal equals car+0x574, no jump
                // happens.
                c.V0 = v0_9 + v1_6;                                 // addu $v0, $v0, $v1
                if (CpuTracking) Add(2, 2, 3, c.V0, v0_9, v1_6);

                uint v0_10 = c.V0;
                uint a0_3 = c.A0;
                c.V0 = (uint)((int)v0_10 < (int)a0_3 ? 1 : 0);                   // slt $v0, $v0, $a0
                if (CpuTracking) Slt(2, 2, 4, c.V0, v0_10, a0_3);

                if (c.V0 != 0)
                {                                // bne $v0, $zero
                    c.V0 = mem.ReadU32(c.S0 + 1368);               // lw $v0, 0x558($s0)

                    if (CpuTracking) Lw(2, c.S0 + 1368, c.V0);

                    uint a0_4 = c.A0;
                    uint v0_11 = c.V0;
                    c.V0 = (uint)((int)a0_4 < (int)v0_11 ? 1 : 0);                   // slt $v0, $a0, $v0
                    if (CpuTracking) Slt(2, 4, 2, c.V0, a0_4, v0_11);

                    if (c.V0 != 0)
                    {                                // bne $v0, $zero
                        mem.WriteU32(c.S0 + 1816, c.A0);           // sw $a0, 0x718($s0)

                        if (CpuTracking) Sw(4, c.S0 + 1816, c.A0);

                    }
                }
            }

            // The value is re-read here because it may have just jumped to car+0x574.
            c.V1 = mem.ReadU32(c.S0 + 1816);               // lw $v1, 0x718($s0)

            if (CpuTracking) Lw(3, c.S0 + 1816, c.V1);

            c.A0 = mem.ReadU32(c.S0 + 1368);               // lw $a0, 0x558($s0)

            if (CpuTracking) Lw(4, c.S0 + 1368, c.A0);

            uint v1_7 = c.V1;
            uint a0_5 = c.A0;
            c.V0 = (uint)((int)v1_7 < (int)a0_5 ? 1 : 0);                   // slt $v0, $v1, $a0
            if (CpuTracking) Slt(2, 3, 4, c.V0, v1_7, a0_5);

            // This stays true unless value and goal are equal. In that case nothing is stored and
            // the value is left unchanged.
            bool clampToTarget = true;
            if (c.V0 == 0)
            {                                // beq $v0, $zero
                uint v1_8 = c.V1;
                uint a2_1 = c.A2;
                // This sum is discarded; only the comparison below decides the branch.
                c.V0 = v1_8 + a2_1;                                 // addu $v0, $v1, $a2
                if (CpuTracking) Add(2, 3, 6, c.V0, v1_8, a2_1);

                uint a0_7 = c.A0;
                uint v1_10 = c.V1;
                c.V0 = (uint)((int)a0_7 < (int)v1_10 ? 1 : 0);                   // slt $v0, $a0, $v1
                if (CpuTracking) Slt(2, 4, 3, c.V0, a0_7, v1_10);

                if (c.V0 == 0)
                {                                // beq $v0, $zero
                    uint v1_11 = c.V1;
                    uint a2_3 = c.A2;
                    // This is the equal case. The difference is computed but never stored.
                    c.V0 = v1_11 - a2_3;                                // subu $v0, $v1, $a2
                    if (CpuTracking) Sub(2, 3, 6, c.V0, v1_11, a2_3);

                    clampToTarget = false;
                }
                else
                {
                    uint v1_12 = c.V1;
                    uint a2_4 = c.A2;
                    // Moving down: the value drops by one step, and if it passes the goal it is
                    // set to the goal. For example, 0x30000 with goal 0x20000 and step 26214 gives
                    // 170394.
                    c.V0 = v1_12 - a2_4;                                // subu $v0, $v1, $a2
                    if (CpuTracking) Sub(2, 3, 6, c.V0, v1_12, a2_4);

                    c.A0 = mem.ReadU32(c.S0 + 1368);           // lw $a0, 0x558($s0)

                    if (CpuTracking) Lw(4, c.S0 + 1368, c.A0);

                    mem.WriteU32(c.S0 + 1816, c.V0);           // sw $v0, 0x718($s0)

                    if (CpuTracking) Sw(2, c.S0 + 1816, c.V0);

                    uint v0_13 = c.V0;
                    uint a0_8 = c.A0;
                    c.V0 = (uint)((int)v0_13 < (int)a0_8 ? 1 : 0);                   // slt $v0, $v0, $a0
                    if (CpuTracking) Slt(2, 2, 4, c.V0, v0_13, a0_8);

                }
            }
            else
            {
                uint v1_9 = c.V1;
                uint a2_2 = c.A2;
                // Moving up: for example, 0x10000 with goal 0x20000 and step 26214 gives 91750.
                // This is still below the goal, so it is kept.
                c.V0 = v1_9 + a2_2;                                 // addu $v0, $v1, $a2
                if (CpuTracking) Add(2, 3, 6, c.V0, v1_9, a2_2);

                mem.WriteU32(c.S0 + 1816, c.V0);           // sw $v0, 0x718($s0)

                if (CpuTracking) Sw(2, c.S0 + 1816, c.V0);

                uint a0_6 = c.A0;
                uint v0_12 = c.V0;
                c.V0 = (uint)((int)a0_6 < (int)v0_12 ? 1 : 0);                   // slt $v0, $a0, $v0
                if (CpuTracking) Slt(2, 4, 2, c.V0, a0_6, v0_12);

            }

            if (clampToTarget && c.V0 != 0)
            {                                // bne $v0, $zero
                // The step is clamped so the value never overshoots the goal.
                mem.WriteU32(c.S0 + 1816, c.A0);               // sw $a0, 0x718($s0)

                if (CpuTracking) Sw(4, c.S0 + 1816, c.A0);

            }
        }

        c.RA = mem.ReadU32(c.SP + 20);                 // lw $ra, 0x14($sp)

        if (CpuTracking) Lw(31, c.SP + 20, c.RA);

        c.S0 = mem.ReadU32(c.SP + 16);                 // lw $s0, 0x10($sp)

        if (CpuTracking) Lw(16, c.SP + 16, c.S0);

        uint s2 = c.SP;
        c.SP = c.SP + 24;                                  // addiu $sp, $sp, 0x18

        if (CpuTracking) Addi(29, 29, 24, c.SP, s2);

        return;
    }

    /// <summary>
    /// The result in V0 is 0 when the car is inside the allowed band, and otherwise 0 or 1 as
    /// decided below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(290)]
    public static void AIPhysic_HitWallCheck__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[290];
        if (hook != null) { hook(c, m); return; }
        AIPhysic_HitWallCheck__FP8Car_tObj_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_HitWallCheck__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The halfword is sign-extended and used as an index into 32-byte entries. Their base
        // pointer is read from 0x80110000-0x254C, which is 0x8010DAB4.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);         // lh $v0, 0x8($a0)

        if (CpuTracking) Lh(2, c.A0 + 8, c.V0);

        c.V1 = 2148794368;                                  // li $v1, 0x80110000
        if (CpuTracking) Lui(3, c.V1);

        c.V1 = mem.ReadU32(c.V1 - 9548);               // lw $v1, -0x254C($v1)

        if (CpuTracking) Lw(3, c.V1 - 9548, c.V1);

        c.A1 = mem.ReadU32(c.A0 + 1732);               // lw $a1, 0x6C4($a0)

        if (CpuTracking) Lw(5, c.A0 + 1732, c.A1);

        uint v0_1 = c.V0;
        c.V0 = c.V0 << 5;                                   // sll $v0, $v0, 5
        if (CpuTracking) Sll(2, 2, 5, c.V0, v0_1);

        uint v0_2 = c.V0;
        uint v1_1 = c.V1;
        c.V0 = v0_2 + v1_1;                                 // addu $v0, $v0, $v1
        if (CpuTracking) Add(2, 2, 3, c.V0, v0_2, v1_1);

        // The high nibble of this byte sets the band's lower bound as 7-hi. The low nibble sets
        // the upper bound as lo+6.
        c.A3 = mem.ReadU8(c.V0 + 29);                // lbu $a3, 0x1D($v0)

        if (CpuTracking) Invalidate(7);

        c.V0 = 7;                                           // li $v0, 0x7
        if (CpuTracking) Const(2, c.V0);

        uint a3_1 = c.A3;
        c.V1 = c.A3 >> 4;                                   // srl $v1, $a3, 4
        if (CpuTracking) Srl(3, 7, 4, c.V1, a3_1);

        uint v0_3 = c.V0;
        uint v1_2 = c.V1;
        c.V0 = v0_3 - v1_2;                                 // subu $v0, $v0, $v1
        if (CpuTracking) Sub(2, 2, 3, c.V0, v0_3, v1_2);

        uint a1_2 = c.A1;
        uint v0_4 = c.V0;
        c.V0 = (uint)((int)a1_2 < (int)v0_4 ? 1 : 0);                   // slt $v0, $a1, $v0
        if (CpuTracking) Slt(2, 5, 2, c.V0, a1_2, v0_4);

        // A2 is 1 only when car+0x6C4 lies within 7-hi..lo+6 inclusive. For example, byte 0x32
        // gives a band of 4..8.
        if (c.V0 != 0)
        {                                // bne $v0, $zero
            c.A2 = 0;                                       // move $a2, $zero
            if (CpuTracking) Move(6, 0, c.A2);

        }
        else
        {
            c.A2 = 0;                                       // move $a2, $zero
            if (CpuTracking) Move(6, 0, c.A2);

            uint a3_2 = c.A3;
            c.V0 = c.A3 & 15;                                   // andi $v0, $a3, 0xF
            if (CpuTracking) Andi(2, 7, 15, c.V0, a3_2);

            uint v0_5 = c.V0;
            c.V0 = c.V0 + 6;                                    // addiu $v0, $v0, 0x6
            if (CpuTracking) Addi(2, 2, 6, c.V0, v0_5);

            uint v0_6 = c.V0;
            uint a1_3 = c.A1;
            c.V0 = (uint)((int)v0_6 < (int)a1_3 ? 1 : 0);                   // slt $v0, $v0, $a1
            if (CpuTracking) Slt(2, 2, 5, c.V0, v0_6, a1_3);

            uint v0_7 = c.V0;
            c.A2 = c.V0 ^ 1;                                   // xori $a2, $v0, 0x1
            if (CpuTracking) Ori(6, 2, 1, c.A2, v0_7);

        }
        // Inside the band the result is 0 straight away, and the counter at car+0x724 is left
        // untouched.
        if (c.A2 == 0)
        {                                // beq $a2, $zero
            // The -1 is compared against car+0x6F0 below.
            c.V0 = uint.MaxValue;                                      // li $v0, -1
            if (CpuTracking) Const(2, c.V0);

        }
        else
        {
            c.V0 = uint.MaxValue;                                      // li $v0, -1
            if (CpuTracking) Const(2, c.V0);

            c.V0 = 0;                                       // move $v0, $zero
            if (CpuTracking) Move(2, 0, c.V0);

            return;
        }

        c.V1 = mem.ReadU32(c.A0 + 1776);               // lw $v1, 0x6F0($a0)

        if (CpuTracking) Lw(3, c.A0 + 1776, c.V1);

        if (c.V1 == c.V0)
        {                                // beq $v1, $v0
            // While car+0x6F0 is -1, the counter grows by the gp+0x50 word on each call.
            c.V0 = mem.ReadU32(c.A0 + 1828);           // lw $v0, 0x724($a0)

            if (CpuTracking) Lw(2, c.A0 + 1828, c.V0);

            c.V1 = mem.ReadU32(c.GP + 80);             // lw $v1, 0x50($gp)

            if (CpuTracking) Lw(3, c.GP + 80, c.V1);

            uint v0_8 = c.V0;
            uint v1_3 = c.V1;
            c.V0 = v0_8 + v1_3;                                 // addu $v0, $v0, $v1
            if (CpuTracking) Add(2, 2, 3, c.V0, v0_8, v1_3);

            mem.WriteU32(c.A0 + 1828, c.V0);           // sw $v0, 0x724($a0)

            if (CpuTracking) Sw(2, c.A0 + 1828, c.V0);

        }
        else
        {
            // Any other car+0x6F0 value resets the counter.
            mem.WriteU32(c.A0 + 1828, 0u);             // sw $zero, 0x724($a0)

            if (CpuTracking) Sw(0, c.A0 + 1828, 0u);

        }

        c.V0 = mem.ReadU32(c.A0 + 1828);               // lw $v0, 0x724($a0)

        if (CpuTracking) Lw(2, c.A0 + 1828, c.V0);

        uint v0_9 = c.V0;
        // Below 9 the speed-like word decides. For example, with a gp+0x50 value of 2, the counter
        // reaches 10 on the fifth call and skips this test.
        c.V0 = (uint)((int)v0_9 < 9 ? 1 : 0);                   // slti $v0, $v0, 0x9
        if (CpuTracking) Slti(2, 2, 9, c.V0, v0_9);

        if (c.V0 == 0)
        {                                // beq $v0, $zero
            uint v0_10 = 0;
            c.V0 = 55705;                  // ori $v0, $zero, 0xD999
            if (CpuTracking) Ori(2, 0, 55705, c.V0, v0_10);

        }
        else
        {
            uint v0_11 = 0;
            c.V0 = 55705;                  // ori $v0, $zero, 0xD999
            if (CpuTracking) Ori(2, 0, 55705, c.V0, v0_11);

            // This returns 1 when car+0x154 is at most 0xD999 (55705) and 0 when it is above.
            c.V1 = mem.ReadU32(c.A0 + 340);            // lw $v1, 0x154($a0)

            if (CpuTracking) Lw(3, c.A0 + 340, c.V1);

            uint v0_12 = c.V0;
            uint v1_4 = c.V1;
            c.V0 = (uint)((int)v0_12 < (int)v1_4 ? 1 : 0);                   // slt $v0, $v0, $v1
            if (CpuTracking) Slt(2, 2, 3, c.V0, v0_12, v1_4);

            uint v0_13 = c.V0;
            c.V0 = c.V0 ^ 1;                                   // xori $v0, $v0, 0x1
            if (CpuTracking) Ori(2, 2, 1, c.V0, v0_13);

            return;
        }
        // Once the counter has reached 9, the result is always 1.
        c.V0 = 1;                                           // li $v0, 0x1
        if (CpuTracking) Const(2, c.V0);

        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(291)]
    public static void AIPhysic_ProcessBarrierCollision__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // The barrier step runs only through this slot, and a hook in slot 291 replaces it
        // entirely.
        var hook = __HookSlots[291];
        if (hook != null) { hook(c, m); return; }
        AIPhysic_ProcessBarrierCollision__FP8Car_tObj_Orig(c, m);
    }
}
