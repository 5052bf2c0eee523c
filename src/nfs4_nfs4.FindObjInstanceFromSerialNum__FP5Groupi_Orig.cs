/*
 * Finds the address of a numbered variable-length record in a group. A0 holds the group pointer,
 * A1 holds the serial number, and V0 returns the address, or 0 when the serial is 126 or 127 or is
 * not below the group's count. A serial with bit 128 set is looked up, with that bit cleared, in
 * the group whose pointer is stored at GP+3432 instead of A0. Records begin 4 bytes past the
 * group's first word, which holds the count, and each record starts with a signed 16-bit size that
 * is added to step to the next one. When CPU tracking is on, register changes are echoed to
 * PgxpCpu using MIPS register numbers (2=V0, 3=V1, 4=A0, 5=A1).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;


public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FindObjInstanceFromSerialNum__FP5Groupi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint _ta = c.A1;
        // Subtracting 126 and comparing unsigned below 2 catches exactly 126 and 127 in one test:
        // A1=127 gives 1, while A1=125 wraps to 0xFFFFFFFF and passes on.
        c.V0 = c.A1 - 126u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 5, -126, c.V0, _ta);
        }
        uint _t0 = c.V0;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, 2, c.V0, _t0);
        }
        if (c.V0 != 0u)
        {
            uint _t2 = c.A1;
            c.V0 = c.A1 & 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 5, 128, c.V0, _t2);
            }
            // The masked value written to V0 just above is overwritten with 0 here.
            ReturnNoInstance(c, m);
            return;
        }
        uint _t1 = c.A1;
        c.V0 = c.A1 & 128u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 5, 128, c.V0, _t1);
        }
        if (c.V0 == 0u)
        {
            // This is 0xFFFFFF7F, which clears bit 128; only the other branch applies it to A1.
            c.V1 = uint.MaxValue - 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
        }
        else
        {
            c.V1 = uint.MaxValue - 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // With bit 128 set, A0 is switched to the group stored at GP+3432, and the count is
            // read from that group.
            c.A0 = mem.ReadU32(c.GP + 3432);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.GP + 3432, c.A0);
            }
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            uint _t = c.A1;
            uint _t6 = c.V1;
            // Clears bit 128, so serial 130 becomes 2.
            c.A1 = _t & _t6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(5, 5, 3, c.A1, _t, _t6);
            }
        }
        uint _t3 = c.A1;
        uint _t7 = c.V0;
        // Signed bounds check against the count in the group's first word: a count of 3 accepts
        // serials 0 to 2.
        c.V0 = (int)_t3 < (int)_t7 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 5, 2, c.V0, _t3, _t7);
        }
        if (c.V0 == 0u)
        {
            uint _t8 = c.A1;
            c.A1 = c.A1 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, -1, c.A1, _t8);
            }
            ReturnNoInstance(c, m);
            return;
        }
        uint _t4 = c.A1;
        c.A1 = c.A1 - 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, -1, c.A1, _t4);
        }
        // -1 marks the end of the countdown; A1 equals it at once only when the serial was 0.
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.A1 == c.V0)
        {
            uint _t9 = c.A0;
            // Serial 0 is the first record, 4 bytes past the count word.
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 4, c.A0, _t9);
            }
        }
        else
        {
            uint _t5 = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 4, c.A0, _t5);
            }
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }
            // Each pass reads the current record's size and decrements A1, and the pass that
            // reaches -1 exits before adding its size, which is added after the loop. For serial
            // 2, A1 starts at 1, the first pass adds s0, the second breaks, and the result is
            // base+4+s0+s1.
            while (true)
            {
                // Interrupts are polled once for each record stepped over.
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)mem.ReadU16(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A0, c.V0);
                }
                uint _t10 = c.A1;
                c.A1 = c.A1 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, -1, c.A1, _t10);
                }
                if (c.A1 == c.V1)
                {
                    break;
                }
                uint _t12 = c.A0;
                uint _t13 = c.V0;
                c.A0 = _t12 + _t13;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 2, c.A0, _t12, _t13);
                }
            }
            uint _t11 = c.A0;
            uint _t14 = c.V0;
            c.A0 = _t11 + _t14;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 2, c.A0, _t11, _t14);
            }
        }
        // The record address is returned in V0.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 4, c.V0);
        }
    }

    /// <summary>
    /// Shared failure exit that polls interrupts and returns 0 in V0, traced as a move from
    /// register 0.
    /// </summary>
    private static void ReturnNoInstance(CpuContext c, IMemory m)
    {
        Interrupts.Poll(c, m);
        c.V0 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1006)]
    public static void Object_InitCollisionCheckLoop__FP12BWorldSm_PosP18Object_tSimObjListPi(CpuContext c, IMemory m)
    {
        // A non-null handler in slot 1006 runs in place of the _Orig routine, and the _Orig
        // routine is skipped.
        var slot = __HookSlots[1006];
        if (slot is not null) { slot(c, m); return; }
        Object_InitCollisionCheckLoop__FP12BWorldSm_PosP18Object_tSimObjListPi_Orig(c, m);
        return;
    }
}
