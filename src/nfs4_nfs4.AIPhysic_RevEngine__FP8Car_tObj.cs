/*
 * Advances a counter at A0+1128 whose low bit picks a direction. While the bit is clear, the
 * counter rises by a step built from the word at A0+596 and the global word at GP+80. While the
 * bit is set, it falls by half that step. When the counter passes the high half of the word at
 * A0+1412, it is reset to half that limit with the low bit set. It is never left below 500. The
 * entry point at slot 0x104 lets an installed hook replace the whole body, and each PgxpCpu call
 * mirrors the operation before it only while tracking is on.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x104)]
    public static void AIPhysic_RevEngine__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[0x104];
        if (hook != null) { hook(c, m); return; }
        AIPhysic_RevEngine__FP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_RevEngine__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        c.A1 = memory.ReadU32(c.A0 + 1412u);
        // Register numbers passed to PgxpCpu follow MIPS numbering: 2 and 3 are V0/V1, 5 is A1 and
        // 29 is SP.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 1412u, c.A1); }
        uint u0, u1, u2, u3, u4;
        // A negative limit gets 65535 added so the later arithmetic shift by 16 rounds toward
        // zero. For example, -65537 becomes -2 and shifts to -1, where the raw value would shift
        // to -2.
        if ((int)c.A1 >= 0)
        {
            u0 = c.SP;
            // Reserves 8 bytes of stack on both paths; nothing is stored there, and the space is
            // released at the end.
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, u0); }
        }
        else
        {
            u1 = c.SP;
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, u1); }
            u2 = 0u;
            c.V0 = 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, u2); }
            u3 = c.A1;
            u4 = c.V0;
            c.A1 = u3 + u4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, u3, u4); }
        }
        c.V1 = memory.ReadU32(c.A0 + 596u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 596u, c.V1); }
        // These steps through the subtraction compute the word at A0+596 modulo 2 with C-style
        // truncation. Adding the sign bit before halving makes the halving round toward zero, so 3
        // gives 1, -3 gives -1 and even values give 0.
        uint u5 = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, u5); }
        uint u6 = c.V1;
        uint u7 = c.V0;
        c.V0 = u6 + u7;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, u6, u7); }
        uint u8 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, u8); }
        uint u9 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, u9); }
        uint u10 = c.V1;
        uint u11 = c.V0;
        c.V1 = u10 - u11;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, u10, u11); }
        c.V0 = memory.ReadU32(c.GP + 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 80u, c.V0); }
        uint u12 = c.V1;
        // Adding 1 turns the remainder into a factor of 0, 1 or 2.
        c.V1 = c.V1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, u12); }
        uint u13 = c.V1;
        uint u14 = c.V0;
        // Signed 32x32 multiply into HI:LO; only LO is used, so a product beyond 32 bits wraps.
        long li = (long)(int)u13 * (long)(int)u14;
        c.LO = (uint)li;
        c.HI = (uint)(li >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, u13, u14, true); }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        // This shift-and-add sequence multiplies the product by 140: 8x+x=9x, 9x*4=36x, 36x-x=35x
        // and 35x*4=140x. For example, a remainder of 1 and a global of 3 give 2*3*140 = 840.
        uint u15 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, u15); }
        uint u16 = c.V0;
        uint u17 = c.V1;
        c.V0 = u16 + u17;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, u16, u17); }
        uint u18 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, u18); }
        uint u19 = c.V0;
        uint u20 = c.V1;
        c.V0 = u19 - u20;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, u19, u20); }
        uint u21 = c.V0;
        c.V1 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, u21); }
        c.V0 = memory.ReadU32(c.A0 + 1128u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1128u, c.V0); }
        uint u22 = c.V0;
        // Bit 0 of the counter is the mode: 0 means rising by the full step, 1 means falling.
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, u22); }
        uint u23, u24, u25, u26, u27, u28, u29;
        if (c.V0 == 0u)
        {
            u23 = c.A1;
            // The limit is reduced to whole units here on both paths.
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, u23); }
        }
        else
        {
            u24 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, u24); }
            u25 = c.V1;
            // In falling mode the step becomes minus half, so 140 turns into -70. An odd result is
            // lowered by 1 to keep the step even, so adding it preserves the counter's low bit and
            // with it the mode.
            c.V0 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 1, c.V0, u25); }
            u26 = 0u;
            u27 = c.V0;
            c.V1 = u26 - u27;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 2, c.V1, u26, u27); }
            u28 = c.V1;
            c.V0 = c.V1 & 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 1, c.V0, u28); }
            if (c.V0 != 0u)
            {
                u29 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, u29); }
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 1128u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1128u, c.V0); }
        uint u30 = c.V0;
        uint u31 = c.V1;
        c.V0 = u30 + u31;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, u30, u31); }
        // The stepped counter is stored before the limit check, so the later reads see it.
        memory.WriteU32(c.A0 + 1128u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 1128u, c.V0); }
        uint u32 = c.A1;
        uint u33 = c.V0;
        // Signed compare: only a counter strictly above the limit triggers the reset.
        c.V0 = (uint)((int)u32 < (int)u33 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, u32, u33); }
        if (c.V0 == 0u)
        {
            u30 = c.A1;
            c.V0 = c.A1 >> 31;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 31, c.V0, u30); }
        }
        else
        {
            // Halves the limit, rounding toward zero, and sets bit 0 to switch to falling mode.
            // For example, a limit of 4000 resets the counter to 2001, which then drops by 70 per
            // call when the step is 140.
            u31 = c.A1;
            c.V0 = c.A1 >> 31;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 31, c.V0, u31); }
            u32 = c.A1;
            uint u34 = c.V0;
            c.V0 = u32 + u34;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, u32, u34); }
            u33 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, u33); }
            uint u35 = c.V0;
            c.V0 = c.V0 | 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, u35); }
            memory.WriteU32(c.A0 + 1128u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 1128u, c.V0); }
        }
        c.V0 = memory.ReadU32(c.A0 + 1128u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1128u, c.V0); }
        uint u36 = c.V0;
        // Any counter at or below 500 is stored as 500. Because 500 is even, hitting the floor
        // also switches back to rising mode.
        c.V0 = (uint)((int)c.V0 < 501 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 501, c.V0, u36); }
        if (c.V0 == 0u)
        {
            c.V0 = 500u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 500u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.A0 + 1128u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 1128u, c.V0); }
        }
        u29 = c.SP;
        // Releases the 8 bytes reserved on entry.
        c.SP = c.SP + 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 8, c.SP, u29); }
    }
}
