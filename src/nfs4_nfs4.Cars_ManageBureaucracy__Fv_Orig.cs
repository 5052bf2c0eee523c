/*
 * Updates every entry in a table of car object pointers, then runs four passes over the whole
 * field. Cars_ManageBureaucracy__Fv_Orig emulates a MIPS routine on a shared CpuContext and
 * PSMemory. It saves S0–S4 and RA in a 40-byte stack frame and walks the pointer table at
 * 0x80090CA0 while a counter stays below a count read from GP+0x2AC. For each car whose byte at
 * 0x91 is set, it calls the road, lane, physics and lap helpers and writes their results into the
 * car object. Only after the loop does it sort, randomize, maintain the leaderboard and animate
 * objects. Cars_CheckForAccidentScenes__Fv runs a hook registered in slot 700 in place of its
 * default routine.
 */
namespace Recompiled {
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    public static partial class nfs4_nfs4 {
        // Function: Cars_ManageBureaucracy__Fv
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_ManageBureaucracy__Fv_Orig(CpuContext c, IMemory m) {
            // The cast to PSMemory throws InvalidCastException unless the caller passes that
            // memory type. All reads and writes below go through p, while the helper calls still
            // receive m.
            PSMemory p = (PSMemory)m;
            // 0x80030678: addiu $sp, $sp, -0x28
            c.SP = c.SP - 40u;
            // Each Pgxp.CpuTracking call mirrors the emulated instruction into the precision
            // tracker, using MIPS register numbers (29 is SP, 20 is S4, and so on) plus the values
            // involved. Skipping one changes no emulated register or memory, only the tracker's
            // view.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, c.SP + 40u);
            // 0x8003067C: sw $s4, 0x20($sp)
            p.WriteU32(c.SP + 32u, c.S4);
            // S0–S4 and RA are stored at SP+16 through SP+36 before use. This routine keeps its
            // loop state in them across calls and must hand them back unchanged.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            // 0x80030680: move $s4, $zero
            c.S4 = 0;
            // S4 is the car index and starts at 0.
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            // 0x80030684: lui $v0, 0x8009
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760u);
            // 0x80030688: sw $s3, 0x1C($sp)
            p.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // 0x8003068C: addiu $s3, $v0, 0xCA0
            c.S3 = c.V0 + 3232u;
            // S3 starts at 0x80090000 + 0xCA0 = 0x80090CA0, the first 4-byte slot of the car
            // pointer table. It advances by 4 per pass in step with S4.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)3232, c.S3, c.V0);
            // 0x80030690: sw $ra, 0x24($sp)
            p.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            // 0x80030694: sw $s2, 0x18($sp)
            p.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // 0x80030698: sw $s1, 0x14($sp)
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // 0x8003069C: sw $s0, 0x10($sp)
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            while (true) {
                // Interrupts.Poll runs at the top of every pass, including the final pass that
                // exits the loop.
                Interrupts.Poll(c, m);
                // 0x800306A4: lw $v0, 0x2AC($gp)
                c.V0 = p.ReadU32(c.GP + 684u);
                // The car count is re-read from GP+0x2AC on every pass rather than held, so a
                // change made by a callee during the loop moves the bound.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 684u, c.V0);
                // 0x800306A8: slt $v0, $s4, $v0
                {
                    uint val1 = c.S4;
                    uint val2 = c.V0;
                    // The comparison is signed, so a count of 0 or below never runs the body and
                    // the routine goes straight to the post-loop passes. For example, a count of 3
                    // visits indices 0, 1 and 2.
                    c.V0 = ((int)val1 < (int)val2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, val1, val2);
                }
                if (c.V0 == 0) {
                    break;
                }
                // 0x800306B4: lw $s2, 0x0($s3)
                c.S2 = p.ReadU32(c.S3);
                // S2 holds the current car pointer. It is a callee-saved register, so it stays
                // valid across the helper calls below.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S3, c.S2);
                // 0x800306B8: lbu $v0, 0x91($s2)
                c.V0 = p.ReadU8(c.S2 + 145u);
                // Byte loads are not tracked with precision, so the tracker entry for V0 is
                // invalidated rather than copied.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A zero byte at car+0x91 skips all per-car work, but S3 and S4 still advance at
                // the bottom of the loop.
                if (c.V0 != 0) {
                    // 0x800306C0: move $a0, $s2
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // RA is set to the address a jal would leave before each call, so any code
                    // that reads RA sees the expected value. The call itself is a direct C# method
                    // call.
                    c.RA = 2148055780u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Cars_CalculateRoadSpan__FP8Car_tObj(c, m);
                    // 0x800306D0: move $a0, $s2
                    c.A0 = c.S2;
                    // A0 is reloaded from S2 because the callee may have changed it. The span
                    // result in V0 is then stored to car+0x26C.
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // 0x800306D4: sw $v0, 0x26C($s2)
                    p.WriteU32(c.S2 + 620u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 620u, c.V0);
                    c.RA = 2148055792u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Cars_CalculateRoadPosition__FP8Car_tObj(c, m);
                    // 0x800306E4: move $a0, $s2
                    c.A0 = c.S2;
                    // The road position result returned in V0 goes to car+0x574.
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // 0x800306E8: sw $v0, 0x574($s2)
                    p.WriteU32(c.S2 + 1396u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1396u, c.V0);
                    c.RA = 2148055804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The return value of AIWorld_CalculateLaneInfo__FP8Car_tObj is not stored
                    // here.
                    AIWorld_CalculateLaneInfo__FP8Car_tObj(c, m);
                    // 0x800306F8: move $a0, $s2
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 2148055812u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIPhysics_UseCoolPhysics__FP8Car_tObj(c, m);
                    // The velocity down the road is recomputed and written to car+0x564 only when
                    // AIPhysics_UseCoolPhysics__FP8Car_tObj returns nonzero. Otherwise the
                    // direction test below uses whatever value is already at car+0x564.
                    if (c.V0 != 0) {
                        // 0x8003070C: move $a0, $s2
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.RA = 2148055828u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Cars_CalcVelDownRoad__FP8Car_tObj(c, m);
                        // 0x8003071C: sw $v0, 0x564($s2)
                        p.WriteU32(c.S2 + 1380u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1380u, c.V0);
                    }
                    // 0x80030720: lw $v0, 0x260($s2)
                    c.V0 = p.ReadU32(c.S2 + 608u);
                    // The bit with value 4 in the word at car+0x260 decides whether the direction
                    // fields at car+0x568 and car+0x54C are updated.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 608u, c.V0);
                    // 0x80030724: andi $v0, $v0, 0x4
                    {
                        uint val1 = c.V0;
                        c.V0 = c.V0 & 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, val1);
                    }
                    // With the bit clear, V0 is loaded but nothing is stored, and control falls
                    // through to the lap check at car+0x60.
                    if (c.V0 == 0) {
                        c.V0 = 131072u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 131072u);
                    } else {
                        // 0x80030730: lui $v0, 0x0002
                        c.V0 = 131072u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 131072u);
                        // 0x80030734: ori $v0, $v0, 0xFFFF
                        {
                            uint val1 = c.V0;
                            c.V0 = c.V0 | 65535u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, val1);
                        }
                        // 0x80030738: lui $v1, 0x0005
                        c.V1 = 327680u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 327680u);
                        // 0x8003073C: ori $v1, $v1, 0xFFFE
                        {
                            uint val1 = c.V1;
                            c.V1 = c.V1 | 65534u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65534, c.V1, val1);
                        }
                        // 0x80030740: lw $a1, 0x564($s2)
                        c.A1 = p.ReadU32(c.S2 + 1380u);
                        // A1 is the velocity from car+0x564 and A0 is the word at car+0xC0. A0 is
                        // stored to car+0x568 on both paths below.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 1380u, c.A1);
                        // 0x80030744: lw $a0, 0xC0($s2)
                        c.A0 = p.ReadU32(c.S2 + 192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 192u, c.A0);
                        // 0x80030748: addu $v0, $a1, $v0
                        {
                            uint val1 = c.A1;
                            uint val2 = c.V0;
                            c.V0 = val1 + val2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, val1, val2);
                        }

                        // 0x8003074C: sltu $v1, $v1, $v0
                        {
                            // The unsigned test 0x5FFFE < A1 + 0x2FFFF is true exactly when A1
                            // lies outside -0x2FFFF..0x2FFFF, with wraparound handling negatives.
                            // A1 = 0x30000 gives 0x5FFFF (true), and A1 = 0x2FFFF gives 0x5FFFE
                            // (false). A1 = -0x30000 gives 0xFFFFFFFF (true), and A1 = -0x2FFFF
                            // gives 0 (false).
                            uint val1 = c.V1;
                            uint val2 = c.V0;
                            c.V1 = (val1 < val2) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, val1, val2);
                        }

                        if (c.V1 != 0) {
                            p.WriteU32(c.S2 + 1384u, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 1384u, c.A0);
                            // For a large velocity the direction is its sign: -1 when negative, 1
                            // otherwise.
                            if ((int)c.A1 < 0) {
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, uint.MaxValue);
                            } else {
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, uint.MaxValue);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                            }
                        } else {
                            // For a small velocity the direction comes instead from the sign of a
                            // three-term sum of products.
                            p.WriteU32(c.S2 + 1384u, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 1384u, c.A0);
                            // 0x8003075C: lw $a0, 0x108($s2)
                            c.A0 = p.ReadU32(c.S2 + 264u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 264u, c.A0);
                            // 0x80030760: lh $v0, 0x8($s2)
                            c.V0 = (uint)(short)p.ReadU16(c.S2 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 8u, c.V0);
                            // The word at 0x80140000 - 0x254C is a table base, and the signed
                            // halfword at car+0x8 indexes 32-byte records in it. For example,
                            // index 3 shifted left by 5 gives offset 96, so the byte read is at
                            // base+96+15.
                            c.V1 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2148794368u);
                            c.V1 = p.ReadU32(c.V1 - 9548u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                            // 0x8003076C: sll $v0, $v0, 5
                            {
                                uint val1 = c.V0;
                                c.V0 = c.V0 << 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, val1);
                            }
                            // 0x80030770: addu $v0, $v0, $v1
                            {
                                uint val1 = c.V0;
                                uint val2 = c.V1;
                                c.V0 = val1 + val2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, val1, val2);
                            }
                            // 0x80030774: lb $a1, 0xF($v0)
                            c.A1 = (uint)(sbyte)p.ReadU8(c.V0 + 15u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.RA = 2148055924u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // fixedmult receives the word from car+0x108 in A0 and the signed byte
                            // at record+15 in A1, and returns its result in V0.
                            fixedmult(c, m);
                            // 0x80030784: lw $a0, 0x10C($s2)
                            c.A0 = p.ReadU32(c.S2 + 268u);
                            // The record address is recomputed from car+0x8 and the table pointer
                            // before each product because the calls may change V1 and A1.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 268u, c.A0);
                            // 0x80030788: lh $v1, 0x8($s2)
                            c.V1 = (uint)(short)p.ReadU16(c.S2 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 8u, c.V1);
                            c.A1 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2148794368u);
                            c.A1 = p.ReadU32(c.A1 - 9548u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9548u, c.A1);
                            // 0x80030794: sll $v1, $v1, 5
                            {
                                uint val1 = c.V1;
                                c.V1 = c.V1 << 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, val1);
                            }
                            // 0x80030798: addu $v1, $v1, $a1
                            {
                                uint val1 = c.V1;
                                uint val2 = c.A1;
                                c.V1 = val1 + val2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, val1, val2);
                            }

                            // 0x8003079C: lb $a1, 0x10($v1)
                            c.A1 = (uint)(sbyte)p.ReadU8(c.V1 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            // 0x800307A0: move $s1, $v0
                            c.S1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                            c.RA = 2148055960u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            // 0x800307B0: lw $a0, 0x110($s2)
                            c.A0 = p.ReadU32(c.S2 + 272u);
                            // The three terms pair car+0x108, car+0x10C and car+0x110 with record
                            // bytes 15, 16 and 17, in that order.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 272u, c.A0);
                            // 0x800307B4: lh $v1, 0x8($s2)
                            c.V1 = (uint)(short)p.ReadU16(c.S2 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 8u, c.V1);
                            c.A1 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2148794368u);
                            c.A1 = p.ReadU32(c.A1 - 9548u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9548u, c.A1);
                            // 0x800307C0: sll $v1, $v1, 5
                            {
                                uint val1 = c.V1;
                                c.V1 = c.V1 << 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, val1);
                            }
                            // 0x800307C4: addu $v1, $v1, $a1
                            {
                                uint val1 = c.V1;
                                uint val2 = c.A1;
                                c.V1 = val1 + val2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, val1, val2);
                            }

                            // 0x800307C8: lb $a1, 0x11($v1)
                            c.A1 = (uint)(sbyte)p.ReadU8(c.V1 + 17u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            // 0x800307CC: move $s0, $v0
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 2148055996u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            {
                                // S1 becomes the first plus the second plus the third product,
                                // with 32-bit wraparound.
                                uint val1 = c.S1;
                                uint val2 = c.S0;
                                c.S1 = val1 + val2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, val1, val2);
                            }

                            {
                                uint val1 = c.S1;
                                uint val2 = c.V0;
                                c.S1 = val1 + val2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, val1, val2);
                            }

                            // A positive sum gives 1, and zero or negative gives -1, so a sum of
                            // exactly 0 is recorded as -1. For example, products 5, -2 and -3 sum
                            // to 0 and give -1.
                            if ((int)c.S1 > 0) {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                            } else {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, uint.MaxValue);
                            }
                        }
                        // 0x800307F4: sw $v0, 0x54C($s2)
                        p.WriteU32(c.S2 + 1364u, c.V0);
                        // Both direction paths end here by writing 1 or -1 to car+0x54C.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1364u, c.V0);
                    }
                    // 0x80030804: lb $v0, 0x60($s2)
                    c.V0 = (uint)(sbyte)p.ReadU8(c.S2 + 96u);
                    // car+0x60 is read as a signed byte, and any nonzero value, negative ones
                    // included, runs the lap and slice updates.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        // 0x8003080C: move $a0, $s2
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.RA = 2148056060u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Cars_FindCurrentLap__FP8Car_tObj runs before
                        // Cars_FindTotalSlice__FP8Car_tObj for the same car.
                        Cars_FindCurrentLap__FP8Car_tObj(c, m);
                        // 0x8003081C: move $a0, $s2
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.RA = 2148056068u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Cars_FindTotalSlice__FP8Car_tObj(c, m);
                    }
                }
                // 0x8003082C: addiu $s3, $s3, 0x4
                c.S3 = c.S3 + 4;

                // 0x80030830: beq $zero, $zero, 0x800306A0
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)4, c.S3, c.S3 - 4u);
                // The pointer and the counter advance together, so S3 always addresses table entry
                // S4 on the next pass.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4 + 1, c.S4);
                // 0x80030834: addiu $s4, $s4, 0x1
                c.S4 = c.S4 + 1;

            }
            // These four passes run once, after the loop has visited every table entry, so they
            // see the road positions, velocities and lap data just written.
            c.RA = 2148056088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_SortCars__Fv(c, m);
            c.RA = 2148056096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_Randomize__Fv(c, m);
            c.RA = 2148056104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AISpeeds_MaintainLeaderBoard__Fv(c, m);
            c.RA = 2148056112u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawW_DoObjectAnimations__Fv(c, m);
            // 0x80030868: lw $ra, 0x24($sp)
            c.RA = p.ReadU32(c.SP + 36u);
            // RA and S0–S4 are read back from the slots the prologue filled, so the caller gets
            // its registers unchanged.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            // 0x8003086C: lw $s4, 0x20($sp)
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            // 0x80030870: lw $s3, 0x1C($sp)
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            // 0x80030874: lw $s2, 0x18($sp)
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // 0x80030878: lw $s1, 0x14($sp)
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // 0x8003087C: lw $s0, 0x10($sp)
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // 0x80030880: jr $ra
            // 0x80030884: addiu $sp, $sp, 0x28
            c.SP = c.SP + 40u;
            // SP rises by the same 40 bytes it was lowered at entry. The restores above use
            // SP-relative addresses, so they must come before this step.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40u);
            return;
        }
        // Function: Cars_CheckForAccidentScenes__Fv
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(700)]
        public static void Cars_CheckForAccidentScenes__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Slot 700 of __HookSlots is read once. A non-null delegate replaces the default
            // routine entirely, and the method returns without calling it.
            Action<CpuContext, IMemory> hook = __HookSlots[700];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // With no hook registered, the default routine runs with the same context and memory.
            Cars_CheckForAccidentScenes__Fv_Orig(c, m);
        }
    }
}
