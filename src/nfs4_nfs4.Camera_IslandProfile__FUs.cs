/*
 * Tests whether the set bits in the low 16 bits of A0 form one unbroken run, leaving 0 in V0 when
 * they do or when that halfword is zero, and 1 when there is a gap. The public entry point
 * dispatches through hook slot 648 and otherwise falls back to the translated body. That body
 * peels set bits off from the bottom one at a time and checks each against a mask shifted left.
 * When PGXP tracking is on, each register write is mirrored to it by MIPS register number.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(648)]
        public static void Camera_IslandProfile__FUs(CpuContext c, IMemory m)
        {
            var h = __HookSlots[648];
            // A registered hook runs instead of the translated body, not before it.
            if (h != null) { h(c, m); return; }
            Camera_IslandProfile__FUs_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_IslandProfile__FUs_Orig(CpuContext c, IMemory m)
        {
        // move $v1, $a0
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
        // addiu $v0, $a0, +0xFFFF
            c.V0 = (uint)((int)c.A0 + -1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, -1, c.V0, c.A0); }
        // and $v0, $a0, $v0
            uint andLeft = c.A0;
            uint andRight = c.V0;
            // x & (x - 1) clears the lowest set bit, so for A0 = 6 this gives 4.
            c.V0 = andLeft & andRight;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 2, c.V0, andLeft, andRight); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        // subu $a0, $a0, $v0
            uint subLeft = c.A0;
            uint subRight = c.V0;
            // Subtracting the cleared value isolates the lowest set bit: A0 becomes the
            // expected-bit mask (6 - 4 = 2), while A1 keeps the remaining bits.
            c.A0 = (uint)(subLeft - subRight);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, subLeft, subRight); }
        // andi $v0, $v1, 0xFFFF
            c.V0 = (ushort)((ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, c.V1); }

            // A zero low halfword skips the scan and falls through to the result of 0.
            if (c.V0 != 0) { // bnez
            while (true) {
            // Polled on every pass so pending interrupts are serviced while the loop runs.
            Interrupts.Poll(c, m);

            // andi $v1, $a1, 0xFFFF
                c.V1 = (ushort)((ushort)c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 0xFFFF, c.V1, c.A1); }
            // subu $v0, $v0, $v1
                uint loopSubLeft = c.V0;
                uint loopSubRight = c.V1;
                // V0 holds the previous remainder, so subtracting the current one leaves the next
                // lowest set bit.
                c.V0 = (uint)(loopSubLeft - loopSubRight);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, loopSubLeft, loopSubRight); }
            // andi $v1, $a0, 0xFFFF
                c.V1 = (ushort)((ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, 0xFFFF, c.V1, c.A0); }

                // A match means this bit sits directly above the previous one. For input 5 the
                // second bit is 4 while the mask is 2, so the else branch leaves 1 in V0 and
                // exits.
                if (c.V0 == c.V1) { // beq
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
                } else { // beq
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            // addiu $v0, $zero, 0x1
                c.V0 = (uint)(0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    return;
                }
            // addiu $v0, $v1, +0xFFFF
                c.V0 = (uint)((int)c.V1 + -1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, c.V1); }
            // and $a1, $v1, $v0
                c.A1 = c.V1 & c.V0;
                // Clears the next lowest set bit from the remainder.
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 3, 2, c.A1, c.V1, c.V0); }
            // andi $v0, $v1, 0xFFFF
                c.V0 = (ushort)((ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, c.V1); }
                // Once the remainder before clearing has no bits left in the low halfword, every
                // bit has passed the check.
                if (c.V0 == 0) {
                    break;
                }
            // sll $a0, $a0, 1
                uint loopShifted = c.A0;
                // Moves the expected-bit mask up one position for the next comparison.
                c.A0 = (uint)(loopShifted << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, loopShifted); }
            }
            uint shifted = c.A0;
            c.A0 = (uint)(shifted << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, shifted); }
            }
        // li $v0, 0x0
            c.V0 = 0;
            // Reached after a full scan or on a zero halfword; 0 marks a contiguous run.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        /// <summary>
        /// Same hook-or-original dispatch, using slot 649.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(649)]
        public static void Camera_UpdatePulloverCam__Fi(CpuContext c, IMemory m)
        {
            var h = __HookSlots[649];
            if (h != null) { h(c, m); return; }
            Camera_UpdatePulloverCam__Fi_Orig(c, m);
        }
    }
}
