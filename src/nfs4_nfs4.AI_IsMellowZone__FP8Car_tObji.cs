using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [HookSlot(69)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_IsMellowZone__FP8Car_tObji(CpuContext c, IMemory m)
        {
            // An installed hook fully replaces the routine and the translated body never runs. A
            // replacement must leave its answer in V0 and SP unchanged, as the body below does.
            Action<CpuContext, IMemory> hook = __HookSlots[69];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AI_IsMellowZone__FP8Car_tObji_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_IsMellowZone__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            // addiu $sp, $sp, -0x20
            uint spIn = c.SP;
            // The 32-byte frame holds S0, S1, S2 and RA at offsets 16 to 28. RA must be stored
            // before the call below overwrites it. S0 keeps the car pointer, S1 the word at +0x25C
            // and S2 the second argument across that call.
            c.SP = c.SP - 32;
            // #PGXP addiu $sp, $sp, -0x20
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, spIn);

            // sw $s0, 0x10($sp)
            m.WriteU32(c.SP + 16, c.S0);
            // #PGXP sw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

            // move $s0, $a0
            c.S0 = c.A0;
            // #PGXP move $s0, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

            // sw $s2, 0x18($sp)
            m.WriteU32(c.SP + 24, c.S2);
            // #PGXP sw $s2, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);

            // sw $ra, 0x1c($sp)
            m.WriteU32(c.SP + 28, c.RA);
            // #PGXP sw $ra, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);

            // sw $s1, 0x14($sp)
            m.WriteU32(c.SP + 20, c.S1);
            // #PGXP sw $s1, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);

            // lw $s1, 0x25c($s0)
            c.S1 = m.ReadU32(c.S0 + 604);
            // #PGXP lw $s1, 0x25c($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 604, c.S1);

            // move $s2, $a1
            c.S2 = c.A1;
            // #PGXP move $s2, $a1
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);

            // jal AIWorld_GameOdometer__FP8Car_tObj
            c.RA = 0x8005AE3C;
            // #PGXP jal AIWorld_GameOdometer__FP8Car_tObj
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The odometer comes back in V0. Both branches below copy it into A2 before V0 is
            // reused, so it survives until the range test.
            AIWorld_GameOdometer__FP8Car_tObj(c, m);

            // lw $v1, 0x260($s0)
            c.V1 = m.ReadU32(c.S0 + 608);
            // #PGXP lw $v1, 0x260($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 608, c.V1);

            // andi $v1, $v1, 0x8
            uint flags = c.V1;
            c.V1 &= 8;
            // #PGXP andi $v1, $v1, 0x8
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(8), c.V1, flags);

            bool checkRange = false;
            // When bit value 8 of the word at +0x260 is clear, the result is 0 with no range test.
            // The odometer call above still runs in that case.
            if (c.V1 == 0)
            {
                // move $a2, $v0
                c.A2 = c.V0;
                // #PGXP move $a2, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            }
            else
            {
                // move $a2, $v0
                c.A2 = c.V0;
                // #PGXP move $a2, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);

                // lh $v0, 0x8($s0)
                c.V0 = (uint)(short)(m.ReadU16(c.S0 + 8));
                // #PGXP lh $v0, 0x8($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);

                // lui $v1, 0x8014
                c.V1 = 0x80140000;
                // #PGXP lui $v1, 0x8014
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                // lw $v1, -0x254c($v1)
                c.V1 = m.ReadU32(c.V1 - 9548);
                // #PGXP lw $v1, -0x254c($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);

                // lw $a0, 0x6c4($s0)
                c.A0 = m.ReadU32(c.S0 + 1732);
                // #PGXP lw $a0, 0x6c4($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1732, c.A0);

                // sll $v0, $v0, 5
                uint slot = c.V0;
                // The slot is a sign-extended halfword scaled by 32, one 32-byte record per slot.
                // A negative slot indexes before the table base.
                c.V0 <<= 5;
                // #PGXP sll $v0, $v0, 5
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, slot);

                // addu $v0, $v0, $v1
                uint slotOffset = c.V0;
                uint tableBase = c.V1;
                c.V0 = slotOffset + tableBase;
                // #PGXP addu $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotOffset, tableBase);

                // lbu $a1, 0x1d($v0)
                c.A1 = m.ReadU8(c.V0 + 29);
                // #PGXP lbu $a1, 0x1d($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);

                // li $v0, 0x6
                c.V0 = 0x6;
                // #PGXP li $v0, 0x6
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // srl $v1, $a1, 4
                uint packed = c.A1;
                // The byte at +29 packs two nibbles. The high one is tested at 162 and the low one
                // at 184.
                c.V1 = c.A1 >> 4;
                // #PGXP srl $v1, $a1, 4
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 4, c.V1, packed);

                // subu $v0, $v0, $v1
                uint six = c.V0;
                uint highNibble = c.V1;
                // With a high nibble above 6 this wraps, for example 6 - 7 = 0xFFFFFFFF.
                c.V0 = six - highNibble;
                // #PGXP subu $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, six, highNibble);

                // If the word at +0x6C4 equals 6 minus the high nibble, the result is 0. For the
                // byte 0x23, the rejected values are 4 here and 3 + 7 = 10 at 184.
                if (c.A0 == c.V0)
                {
                    // andi $v0, $a1, 0xf
                    uint packedLow = c.A1;
                    c.V0 = c.A1 & 15;
                    // #PGXP andi $v0, $a1, 0xf
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)(15), c.V0, packedLow);
                }
                else
                {
                    // andi $v0, $a1, 0xf
                    uint packedLow = c.A1;
                    c.V0 = c.A1 & 15;
                    // #PGXP andi $v0, $a1, 0xf
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)(15), c.V0, packedLow);

                    // addiu $v0, $v0, 0x7
                    uint lowNibble = c.V0;
                    c.V0 = c.V0 + 7;
                    // #PGXP addiu $v0, $v0, 0x7
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(7), c.V0, lowNibble);

                    checkRange = c.A0 != c.V0;
                }
            }

            // Only a car with the flag set that matched neither nibble value reaches the range
            // test. Every other path returns 0 in V0.
            if (!checkRange)
            {
                // li $v0, 0x0
                c.V0 = 0x0;
                // #PGXP li $v0, 0x0
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // lui $v1, 0x8014
                c.V1 = 0x80140000;
                // #PGXP lui $v1, 0x8014
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                // lw $v1, -0x2508($v1)
                c.V1 = m.ReadU32(c.V1 - 9480);
                // #PGXP lw $v1, -0x2508($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9480, c.V1);

                // slti $v0, $v1, 0x5
                uint levelVsFive = c.V1;
                // The margin depends on the level word. Level 0 gives 0, level 1 or any negative
                // level gives 0xC80000, levels 2 to 4 give 0x3200000, and 5 and up give 0x6400000.
                // Each later test overrides the earlier one, so the three tests must stay in this
                // order.
                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                // #PGXP slti $v0, $v1, 0x5
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(5), c.V0, levelVsFive);

                if (c.V0 == 0)
                {
                    // li $a0, 0x6400000
                    c.A0 = 0x6400000;
                    // #PGXP li $a0, 0x6400000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    // li $a0, 0x6400000
                    c.A0 = 0x6400000;
                    // #PGXP li $a0, 0x6400000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                    // li $a0, 0x3200000
                    c.A0 = 0x3200000;
                    // #PGXP li $a0, 0x3200000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }

                // slti $v0, $v1, 0x2
                uint levelVsTwo = c.V1;
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                // #PGXP slti $v0, $v1, 0x2
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(2), c.V0, levelVsTwo);

                if (c.V0 != 0)
                {
                    // li $a0, 0xc80000
                    c.A0 = 0xC80000;
                    // #PGXP li $a0, 0xc80000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }

                // A level of exactly 0 also zeroes the margin. Both arms do the same shift so that
                // V1 feeds the multiply either way.
                if (c.V1 != 0)
                {
                    // sll $v1, $s1, 2
                    uint nodeIndex = c.S1;
                    c.V1 = c.S1 << 2;
                    // #PGXP sll $v1, $s1, 2
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, nodeIndex);
                }
                else
                {
                    // sll $v1, $s1, 2
                    uint nodeIndex = c.S1;
                    c.V1 = c.S1 << 2;
                    // #PGXP sll $v1, $s1, 2
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, nodeIndex);

                    // li $a0, 0x0
                    c.A0 = 0x0;
                    // #PGXP li $a0, 0x0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }

                // addu $v1, $v1, $s1
                uint times4 = c.V1;
                uint nodeA = c.S1;
                c.V1 = times4 + nodeA;
                // #PGXP addu $v1, $v1, $s1
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, times4, nodeA);

                // sll $v1, $v1, 2
                uint times5 = c.V1;
                c.V1 = c.V1 << 2;
                // #PGXP sll $v1, $v1, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, times5);

                // addu $v1, $v1, $s1
                uint times20 = c.V1;
                uint nodeB = c.S1;
                c.V1 = times20 + nodeB;
                // #PGXP addu $v1, $v1, $s1
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, times20, nodeB);

                // sll $v1, $v1, 18
                uint times21 = c.V1;
                // For example, with S1 = 2 the span is 42 << 18 = 11,010,048 (0xA80000). The bits
                // of S1 * 21 above bit 13 are lost.
                c.V1 = c.V1 << 18;
                // #PGXP sll $v1, $v1, 18
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 18, c.V1, times21);

                // addu $v1, $a2, $v1
                uint odometer = c.A2;
                uint span = c.V1;
                c.V1 = odometer + span;
                // #PGXP addu $v1, $a2, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, odometer, span);

                // addu $v0, $a0, $s2
                uint margin = c.A0;
                uint position = c.S2;
                c.V0 = margin + position;
                // #PGXP addu $v0, $a0, $s2
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 18, c.V0, margin, position);

                // slt $v0, $v0, $v1
                uint reach = c.V0;
                uint limit = c.V1;
                // Both sums wrap as uint and are then compared as signed. A total past 0x7FFFFFFF
                // therefore reads as negative.
                c.V0 = (uint)((int)reach < (int)limit ? 1 : 0);
                // #PGXP slt $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, reach, limit);

                // xori $v0, $v0, 0x1
                uint below = c.V0;
                // V0 becomes 1 when margin + position is at or beyond odometer + span. This 0 or 1
                // is the routine's result.
                c.V0 ^= 1;
                // #PGXP xori $v0, $v0, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, below);
            }

            // lw $ra, 0x1c($sp)
            c.RA = m.ReadU32(c.SP + 28);
            // #PGXP lw $ra, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);

            // lw $s2, 0x18($sp)
            c.S2 = m.ReadU32(c.SP + 24);
            // #PGXP lw $s2, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);

            // lw $s1, 0x14($sp)
            c.S1 = m.ReadU32(c.SP + 20);
            // #PGXP lw $s1, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);

            // lw $s0, 0x10($sp)
            c.S0 = m.ReadU32(c.SP + 16);
            // #PGXP lw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

            // addiu $sp, $sp, 0x20
            uint spOut = c.SP;
            // This pops exactly the 32 bytes pushed at entry, after S0 to S2 and RA are reloaded
            // from that frame.
            c.SP = c.SP + 32;
            // #PGXP addiu $sp, $sp, 0x20
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(32), c.SP, spOut);
            return;
        }

        [HookSlot(70)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_KeepCarsInLane__FP8Car_tObj(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[70];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AI_KeepCarsInLane__FP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_KeepCarsInLane__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The body only pushes and pops a 16-byte frame, so the net effect on the CPU state is
            // none.
            uint spIn = c.SP;
            // addiu $sp, $sp, -0x10
            c.SP = c.SP - 16;
            // #PGXP addiu $sp, $sp, -0x10
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-16), c.SP, spIn);

            // addiu $sp, $sp, 0x10
            uint spOut = c.SP;
            c.SP = c.SP + 16;
            // #PGXP addiu $sp, $sp, 0x10
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(16), c.SP, spOut);
            return;
        }

        [HookSlot(71)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_PushFinishedCarsToSide__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // As with the slots above, a non-null entry is called instead of the translated
            // routine, never in addition to it.
            Action<CpuContext, IMemory> hook = __HookSlots[71];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AI_PushFinishedCarsToSide__FP8Car_tObj_Orig(c, m);
        }
    }
}
