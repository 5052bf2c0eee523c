/*
 * Translated MIPS routines run on a CpuContext register file and PSMemory. Each register step is
 * mirrored into PgxpCpu when Pgxp.CpuTracking is on, with MIPS register numbers (2=V0, 3=V1, 4=A0,
 * 5=A1, 6=A2). func_800340EC_Orig follows pointers from A0 through a 12-byte entry table and an
 * 84-byte record table to a flags halfword. From those flags and a signed byte counter it returns
 * 0 or 1 in V0. Initialize__15tMissionManager_Orig zeroes two fields of the A0 object and two
 * bytes of a fixed global block. The slot 559 and 560 entry points run a hook from __HookSlots
 * instead of the translated body when one is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{

    /// <summary>
    /// Takes an object pointer in A0 and uses only the low byte of A1; A2 is loaded from A0+16, and
    /// the table base is loaded from A2+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800340EC_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // The byte at global 0x80110000+23002 selects a 12-byte entry: it is multiplied by 3 by
        // shift and add, then by 4 at the next shift.
        c.V1 = b.ReadU8(c.V0 + 23002u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.A2 = b.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(6, c.A0 + 16u, c.A2);
        var t3 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 3, 1, c.V0, t3);
        var t4 = c.V0;
        var t5 = c.V1;
        c.V0 = t4 + t5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, t4, t5);
        c.A0 = b.ReadU32(c.A2 + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A2 + 24u, c.A0);
        var t7 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 2, c.V0, t7);
        var t8 = c.A0;
        var t9 = c.V0;
        c.V0 = t8 + t9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 4, 2, c.V0, t8, t9);
        // Byte 2 of the chosen entry plus the low byte of A1 gives a record number; an entry byte
        // of 1 with A1 = 0x102 gives 3.
        c.V1 = b.ReadU8(c.V0 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        var t16 = c.A1;
        c.A1 = c.A1 & 255u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(5, 5, 255, c.A1, t16);
        var t17 = c.V1;
        var t18 = c.A1;
        c.V1 = t17 + t18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 5, c.V1, t17, t18);
        var acc = c.V1;
        // The shifts and adds compute record*84 (x5, x20, x21, x84) and then add 36, so record 3
        // lands at base+288.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 3, 2, c.V0, acc);
        var t20 = c.V0;
        var t3_2 = c.V1;
        c.V0 = t20 + t3_2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, t20, t3_2);
        var t4_3 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 2, c.V0, t4_3);
        var t5_2 = c.V0;
        var v0_ = c.V1;
        c.V0 = t5_2 + v0_;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, t5_2, v0_);
        var t6 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 2, c.V0, t6);
        var t7_3 = c.V0;
        c.V0 = c.V0 + 36u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, 36, c.V0, t7_3);
        var s6_ = c.A0;
        var v0_2 = c.V0;
        c.A0 = s6_ + v0_2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(4, 4, 2, c.A0, s6_, v0_2);
        // Bits 0 and 1 of the flags halfword at record+12 choose which checks run; V1 starts at 1
        // and holds the result.
        c.A1 = b.ReadU16(c.A0 + 12u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(5, c.A0 + 12u, c.A1);
        c.V1 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        var a1 = c.A1;
        var v1 = c.V1;
        c.V0 = a1 & v1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 5, 3, c.V0, a1, v1);
        // With bit 0 clear, V1 stays 1, and only bit 1 can change it.
        if (c.V0 == 0u)
        {
            var a1_2 = c.A1;
            c.V0 = c.A1 & 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 5, 2, c.V0, a1_2);
        }
        else
        {
            var a1_3 = c.A1;
            c.V0 = c.A1 & 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 5, 2, c.V0, a1_3);
            // The byte at record+17 indexes a signed byte array at A2+496; the sbyte cast makes
            // stored values 128..255 negative, so they pass the signed test below.
            c.V0 = b.ReadU8(c.A0 + 17u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            var a2 = c.A2;
            var v0_3 = c.V0;
            c.V0 = a2 + v0_3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 6, 2, c.V0, a2, v0_3);
            c.V0 = (uint)(sbyte)b.ReadU8(c.V0 + 496u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            var v0_4 = c.V0;
            // The result becomes 1 only when that counter is below 4.
            c.V1 = (int)(c.V0) < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(3, 2, 4, c.V1, v0_4);
            var a1_4 = c.A1;
            c.V0 = c.A1 & 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 5, 2, c.V0, a1_4);
        }
        // If bit 1 is set, the same counter is read again and a value of 2 or more forces 0; with
        // both bits set, 1 survives only for counters below 2.
        if (c.V0 != 0u)
        {
            c.V0 = b.ReadU8(c.A0 + 17u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            var a2_2 = c.A2;
            var v0_5 = c.V0;
            c.V0 = a2_2 + v0_5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 6, 2, c.V0, a2_2, v0_5);
            c.V0 = (uint)(sbyte)b.ReadU8(c.V0 + 496u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            var v0_6 = c.V0;
            c.V0 = (int)(c.V0) < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, 2, c.V0, v0_6);
            if (c.V0 == 0u)
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 0, c.V1);
            }
        }
        // The result is returned in V0.
        c.V0 = c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 3, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(559)]
    public static void Initialize__15tMissionManager(CpuContext c, IMemory m)
    {
        // A non-null hook fully replaces the translated body, and the original is not called after
        // it.
        var hook = __HookSlots[559];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Initialize__15tMissionManager_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__15tMissionManager_Orig(CpuContext c, IMemory m)
    {
        var d = (PSMemory)m;
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        var t4 = c.V0;
        // V0 becomes 0x80110000+22712, the base of a global block whose bytes at +299 and +300 are
        // cleared below.
        c.V0 = c.V0 + 22712u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, 22712, c.V0, t4);
        // Clears the byte at A0 and the word at A0+4 of the object passed in A0.
        d.WriteU8(c.A0, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0, 0u);
        d.WriteU32(c.A0 + 4u, 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.A0 + 4u, 0u);
        d.WriteU8(c.V0 + 299u, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 299u, 0u);
        d.WriteU8(c.V0 + 300u, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 300u, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(560)]
    public static void func_800341B4(CpuContext c, IMemory m)
    {
        // Uses the same dispatch on slot 560; func_800341B4_Orig runs only when no hook is
        // registered.
        var hook = __HookSlots[560];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_800341B4_Orig(c, m);
    }
}
