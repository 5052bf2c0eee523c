/*
 * Menu drawing and item queries written as MIPS-style routines: each method takes its arguments in
 * CpuContext registers (A0 holds the menu or item pointer), returns its result in V0, and reads
 * emulated memory through PSMemory. Draw__6tPMenu_Orig calls CheckForDisabled__6tPMenu first. It
 * then makes an indirect call for the menu entry at index 0 and for each later entry whose first
 * word has bit 0 clear, changing a global word at GP+6288 around those calls. NumEnabledItems,
 * ItemEnabledNum and IsEnabled__10tPMenuItem use the same bit-0 rule. Each public wrapper runs the
 * delegate in its __HookSlots entry in place of the _Orig body when one is set, and every register
 * change is mirrored to PgxpCpu, by MIPS register number, while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Expects A0 to point at a menu whose entry pointers are stored from offset 8, four bytes
    /// apart, and end at a zero entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__6tPMenu_Orig(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;
            // function_end keeps SP from before the frame so PGXP can relate the new SP to it.
            uint function_end = c.SP;
            // Opens a 32-byte frame. S0, S1 and RA are stored at offsets 16, 20 and 24 because the
            // body reuses S0 and S1 and each call overwrites RA. They are reloaded from the same
            // slots before SP is moved back.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, function_end);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 holds the menu pointer for the whole body, because A0 is overwritten before every
            // call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA is set to the emulated return address before each call, as a jal would do.
            c.RA = 2148176316;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Runs before any entry pointer or flag word is read.
        CheckForDisabled__6tPMenu(c, m);
            // Entry 0 always gets A1 = 0 as its second argument.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = mem.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 8, c.A2);
            // S0 is the loop index and starts at 1, because entry 0 is handled before the loop.
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // The word at offset 8 of the entry points to a table. The signed halfword at +48 is
            // added to the entry pointer to form A0, and the word at +52 is the call target.
            c.V1 = mem.ReadU32(c.A2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
            c.V0 = 98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The global word at GP+6288 is set to 98 for the call on entry 0, then to 117 before
            // the loop.
            mem.WriteU32(c.GP + 6288, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6288, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 48, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 52, c.V0);
            uint add_result = c.A2;
            uint add_rhs = c.A0;
            c.A0 = add_result + add_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, add_result, add_rhs);
            c.RA = 2148176360;
            // Dispatcher.Call jumps to the emulated address held in V0.
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 117;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.GP + 6288, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6288, c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Shifting left 16 and then arithmetically right 16 keeps only the low 16 bits of
                // S0, sign-extended. For S0 = 5 this gives A0 = 5 and V0 = S1 + 20, so the entry
                // read is at S1 + 28.
                uint sll_result = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, sll_result);
                uint sra_result = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, sra_result);
                uint sll_result_2 = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, sll_result_2);
                uint add_result_2 = c.S1;
                uint add_rhs_2 = c.V0;
                c.V0 = add_result_2 + add_rhs_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, add_result_2, add_rhs_2);
                c.V1 = mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8, c.V1);
                // A zero entry ends the loop, so no entry after it is read.
                if (c.V1 == 0) break;
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // (word ^ 1) & 1 is 1 exactly when bit 0 is clear. Entries with bit 0 set get no
                // call, and GP+6288 does not change for them.
                uint xor_result = c.V0;
                c.V0 = c.V0 ^ 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, xor_result);
                uint and_result = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, and_result);
                if (c.V0 != 0)
                {
                    // If the menu word at offset 4 is nonzero, A1 becomes 1 only when the index
                    // equals the menu word at offset 0: xor gives 0 on equality and sltiu 1 turns
                    // that 0 into 1. Index 3 against a word of 3 gives A1 = 1.
                    c.V0 = mem.ReadU32(c.S1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
                    if (c.V0 != 0)
                    {
                        c.A1 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.V0 = mem.ReadU32(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                        uint xor_result_2 = c.A0;
                        uint xor_rhs = c.A1;
                        c.A1 = xor_result_2 ^ xor_rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 4, 5, c.A1, xor_result_2, xor_rhs);
                        uint sltiu_result = c.A1;
                        c.A1 = c.A1 < 1 ? (uint)1 : (uint)0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 5, 1, c.A1, sltiu_result);
                    }
                    else
                    {
                        // If the menu word at offset 4 is zero, A1 is always 0, and the same entry
                        // table is used.
                        c.V0 = mem.ReadU32(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    }
                    // This repeats the table lookup done for entry 0, now using the entry pointer
                    // in V1.
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 48, c.A0);
                    c.V0 = mem.ReadU32(c.V0 + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 52, c.V0);
                    uint add_result_3 = c.V1;
                    uint add_rhs_3 = c.A0;
                    c.A0 = add_result_3 + add_rhs_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, add_result_3, add_rhs_3);
                    c.RA = 2148176488;
                    Dispatcher.Call(c, m, c.V0);
                    // GP+6288 grows by 13 after each call, so the first drawn entry in the loop
                    // sees 117 and the next sees 130.
                    c.V0 = mem.ReadU32(c.GP + 6288);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6288, c.V0);
                    uint addi_result = c.V0;
                    c.V0 = c.V0 + 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 13, c.V0, addi_result);
                    mem.WriteU32(c.GP + 6288, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6288, c.V0);
                }
                // S0 advances for every entry visited, whether it was drawn or skipped.
                uint addi_result_2 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, addi_result_2);
            }
                // Restores the saved registers and releases the frame in reverse order.
                c.RA = mem.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
                c.S1 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
                c.S0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
                uint addi_result_3 = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, addi_result_3);
    }

    /// <summary>
    /// Checks hook slot 1102. An installed delegate fully replaces the _Orig body, so the body does
    /// not run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1102)]
    public static void NumEnabledItems__6tPMenu(CpuContext c, IMemory m) { var __hook = __HookSlots[1102]; if (__hook != null) { __hook(c, m); return; } NumEnabledItems__6tPMenu_Orig(c, m); }

    /// <summary>
    /// Returns the count at menu offset 76 minus the number of entries at indices 1 through that
    /// count whose first word has bit 0 set. Index 0 is never examined. Count 3 with entries 1..3
    /// flagged 0, 1, 0 returns 2, and a count of 0 or less is returned unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NumEnabledItems__6tPMenu_Orig(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;
            c.A1 = mem.ReadU32(c.A0 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 76, c.A1);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint previous_c_a0 = c.A0;
            // A0 is advanced by 4 first so that A0+8 addresses entry V1 while V1 starts at 1.
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, previous_c_a0);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint slt_lhs = c.A2;
                uint slt_rhs = c.V1;
                // The loop continues while V1 <= count, compared as signed values, so the last
                // index checked equals the count.
                c.V0 = (uint)((int)slt_lhs < (int)slt_rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, slt_lhs, slt_rhs);
                if (c.V0 != 0) break;
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                // Loads the entry's first word, and only bit 0 of it is tested.
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                uint andi_result = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, andi_result);
                if (c.V0 != 0)
                {
                    uint previous_c_a1 = c.A1;
                    c.A1 = c.A1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, previous_c_a1);
                }
                uint previous_c_a0_2 = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, previous_c_a0_2);
                uint previous_c_v1 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, previous_c_v1);
            }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    }

    /// <summary>
    /// Checks hook slot 1103 and falls back to ItemEnabledNum__6tPMenui_Orig when the slot is
    /// empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1103)]
    public static void ItemEnabledNum__6tPMenui(CpuContext c, IMemory m) { var __hook = __HookSlots[1103]; if (__hook != null) { __hook(c, m); return; } ItemEnabledNum__6tPMenui_Orig(c, m); }

    /// <summary>
    /// Takes a menu in A0 and a number n in A1. Returns n minus the number of entries among indices
    /// 0 to n-1 whose first word has bit 0 set. Unlike NumEnabledItems it starts at index 0 and
    /// uses neither the stored count nor the zero end entry. n = 3 with entries flagged 1, 0, 0
    /// returns 2, and n of 0 or less returns n.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ItemEnabledNum__6tPMenui_Orig(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;
            // A2 keeps the original n as the loop bound, because A1 is decremented inside the
            // loop.
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint slt_lhs = c.V1;
                uint slt_rhs = c.A2;
                c.V0 = (uint)((int)slt_lhs < (int)slt_rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, slt_lhs, slt_rhs);
                // Stops once V1 reaches n, compared as signed values.
                if (c.V0 == 0) break;
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                uint andi_result = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, andi_result);
                if (c.V0 != 0)
                {
                    uint previous_c_a1 = c.A1;
                    c.A1 = c.A1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, previous_c_a1);
                }
                uint previous_c_a0 = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, previous_c_a0);
                uint previous_c_v1 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, previous_c_v1);
            }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1104)]
    public static void func_800A932C(CpuContext c, IMemory m) { var __hook = __HookSlots[1104]; if (__hook != null) { __hook(c, m); return; } func_800A932C_Orig(c, m); }

    /// <summary>
    /// Returns the constant 1 in V0 and reads nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A932C_Orig(CpuContext c, IMemory m)
    {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1105)]
    public static void func_800A9334(CpuContext c, IMemory m) { var __hook = __HookSlots[1105]; if (__hook != null) { __hook(c, m); return; } func_800A9334_Orig(c, m); }

    /// <summary>
    /// Returns the constant 0 in V0 and reads nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9334_Orig(CpuContext c, IMemory m)
    {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1106)]
    public static void IsEnabled__10tPMenuItem(CpuContext c, IMemory m) { var __hook = __HookSlots[1106]; if (__hook != null) { __hook(c, m); return; } IsEnabled__10tPMenuItem_Orig(c, m); }

    /// <summary>
    /// Returns 1 when bit 0 of the first word at A0 is clear and 0 when it is set, the same test
    /// Draw applies to each entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void IsEnabled__10tPMenuItem_Orig(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint xor_result = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, xor_result);
            uint and_result = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, and_result);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1107)]
    public static void func_800A9350(CpuContext c, IMemory m) { var __hook = __HookSlots[1107]; if (__hook != null) { __hook(c, m); return; } func_800A9350_Orig(c, m); }

    /// <summary>
    /// Returns bit 0 of the first word at A0 unchanged, the opposite of IsEnabled__10tPMenuItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9350_Orig(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint andi_result = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, andi_result);
    }

    /// <summary>
    /// Follows the same hook pattern with slot 1108, falling back to
    /// Physics_InitCarSpecs__FP8Car_tObjP10Udff_tInfo_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1108)]
    public static void Physics_InitCarSpecs__FP8Car_tObjP10Udff_tInfo(CpuContext c, IMemory m) { var __hook = __HookSlots[1108]; if (__hook != null) { __hook(c, m); return; } Physics_InitCarSpecs__FP8Car_tObjP10Udff_tInfo_Orig(c, m); }

}
