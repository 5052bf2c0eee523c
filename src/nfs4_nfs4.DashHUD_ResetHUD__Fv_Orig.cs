/*
 * Resets and updates per-index HUD words in a block at 0x80110000 + 14824, with every guest memory
 * access going through a PSMemory cast of the IMemory argument. Guest registers live in
 * CpuContext: A0 carries an index and V0, V1 and A1 hold temporaries. ResetHUD writes that block's
 * words, ToggleHud flips the word at block + 4*A0 + 28, and CheckWrongWay sets the word at block +
 * 4*A0 + 44. Each public hooked method runs the delegate in its __HookSlots entry when one is set
 * and skips the _Orig body entirely. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored to PgxpCpu, passing guest register numbers.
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
    /// Reads the signed word at 0x80140000 - 6440 and branches on whether it is below 2, so zero
    /// and negative values take the same path as 1. That word is read again later without any write
    /// in between that could change it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DashHUD_ResetHUD__Fv_Orig( CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 6440);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440, c.V0);
        var s194 = c.V0;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, s194);
        if (c.V0 != 0)
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.V0 + 17804);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17804, c.V1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Copies the word at base + 17804 into base + 14916, which is block + 92. A value of 2
            // or more takes the else branch and stores zero there instead.
            b.WriteU32(c.V0 + 14916, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 14916, c.V1);
        }
        else
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V0 + 14916, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 14916, 0);
        }
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 6440);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440, c.V0);
        var s1168 = c.V1;
        // V1 now holds the block base, so the offsets below are relative to 0x80110000 + 14824.
        // Block + 100 and block + 104 are cleared on both paths.
        c.V1 = c.V1 + 14824;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 14824, c.V1, s1168);
        b.WriteU32(c.V1 + 100, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 100, 0);
        var s1185 = c.V0;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, s1185);
        // A value of 2 or more returns after clearing block + 104 and leaves block + 28 and block
        // + 32 as they were.
        if (c.V0 == 0)
        {
            b.WriteU32(c.V1 + 104, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 104, 0);
            return;
        }
        b.WriteU32(c.V1 + 104, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 104, 0);
        // Sets block + 28 and block + 32 to 1. These are the words ToggleHud addresses for indices
        // 0 and 1.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 28, c.V0);
        b.WriteU32(c.V1 + 32, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 32, c.V0);
    }

    /// <summary>
    /// Hook slot 913: a registered delegate replaces DashHUD_ToggleHud__Fi_Orig and must handle the
    /// context itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(913)]
    public static void DashHUD_ToggleHud__Fi( CpuContext c, IMemory m)
    {
        var hookSlot = __HookSlots[913];
        if (hookSlot != null)
        {
            hookSlot(c, m);
            return;
        }
        DashHUD_ToggleHud__Fi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DashHUD_ToggleHud__Fi_Orig( CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var s1143 = c.V0;
        c.V0 = c.V0 + 14824;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14824, c.V0, s1143);
        var s1151 = c.A0;
        // Scales the index in A0 by 4 to reach a word slot. For example, A0 = 1 gives block + 4 +
        // 28 = block + 32.
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, s1151);
        var s1159 = c.A0;
        var s1161 = c.V0;
        c.A0 = s1159 + s1161;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, s1159, s1161);
        c.V0 = b.ReadU32(c.A0 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28, c.V0);
        var s1176 = c.V0;
        // XOR with 1 flips only the low bit, so 1 becomes 0, 0 becomes 1 and 3 becomes 2. Higher
        // bits are kept.
        c.V0 = c.V0 ^ 1;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, s1176);
        b.WriteU32(c.A0 + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 28, c.V0);
    }

    /// <summary>
    /// Hook slot 914 works the same way for the wrong-way check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(914)]
    public static void DashHUD_CheckWrongWay__Fi( CpuContext c, IMemory m)
    {
        var hookSlot = __HookSlots[914];
        if (hookSlot != null)
        {
            hookSlot(c, m);
            return;
        }
        DashHUD_CheckWrongWay__Fi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DashHUD_CheckWrongWay__Fi_Orig( CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var s1109 = c.V1;
        c.V1 = c.V1 + 1392;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, s1109);
        var s1122 = c.A0;
        // Computes A0 * 272 as ((A0 << 4) + A0) << 4. For example, A0 = 2 gives (32 + 2) * 16 =
        // 544, so the entry read is at 0x80110000 + 1392 + 544.
        c.V0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, s1122);
        var s1138 = c.V0;
        var s1140 = c.A0;
        c.V0 = s1138 + s1140;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, s1138, s1140);
        var s1149 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, s1149);
        var s1167 = c.V0;
        var s1169 = c.V1;
        c.V0 = s1167 + s1169;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s1167, s1169);
        // The loaded word is treated as an address, and the value used is the word 1008 bytes past
        // it.
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = b.ReadU32(c.V0 + 1008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 1008, c.V1);
        var s1189 = c.V1;
        // Classifies that value as a signed number. Below 64 gives A1 = 0, 64 to 147 gives 1, and
        // 148 or more gives 2. For example, 100 fails the first test and passes the second, so A1
        // ends as 1 after the 2 is overwritten.
        c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 64, c.V0, s1189);
        if (c.V0 != 0)
        {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            var s1212 = c.V1;
            c.V0 = (uint)((int)c.V1 < 148 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 148, c.V0, s1212);
            if (c.V0 == 0)
            {
                c.A1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
        }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var s1237 = c.V0;
        c.V0 = c.V0 + 14824;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14824, c.V0, s1237);
        var s1246 = c.A0;
        // The result goes to block + 4*A0 + 44. For example, index 1 gives block + 48.
        c.V1 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, s1246);
        var s1254 = c.V1;
        var s1256 = c.V0;
        c.V1 = s1254 + s1256;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s1254, s1256);
        c.V0 = b.ReadU32(c.V1 + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
        // The word is written only when the new state differs, so an equal value leaves memory and
        // the PGXP store tracking untouched.
        if (c.A1 != c.V0)
        {
            b.WriteU32(c.V1 + 44, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 44, c.A1);
        }
    }

    /// <summary>
    /// Hook slot 915 works the same way, dispatching to DashHUD_HUDCalc__Fi_Orig when no delegate
    /// is registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(915)]
    public static void DashHUD_HUDCalc__Fi( CpuContext c, IMemory m)
    {
        var hookSlot = __HookSlots[915];
        if (hookSlot != null)
        {
            hookSlot(c, m);
            return;
        }
        DashHUD_HUDCalc__Fi_Orig(c, m);
    }
}
