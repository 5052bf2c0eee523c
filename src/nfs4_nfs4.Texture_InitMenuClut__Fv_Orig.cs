/*
 * Builds menu colour lookup data and manages an eight-slot table for the menu texture code, on an
 * emulated CPU whose registers live in CpuContext and whose stack and globals live in PSMemory.
 * Texture_InitMenuClut__Fv_Orig reserves two buffers through reservememadr, stores their addresses
 * in GP-relative globals, and fills them with 16-bit values that combine a row times 64 with a
 * column index. Texture_InitMenuTexture__Fv_Orig zeroes eight words at a fixed address.
 * Texture_CleanupMenuTexture__Fv_Orig walks the same eight words, releasing each non-zero entry
 * and then clearing it. The public wrappers run a registered hook instead of the _Orig body when
 * one is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Leaves the buffer pointers at GP+5584 and GP+5592 and their running entry counts at GP+5588
    /// and GP+5596.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_InitMenuClut__Fv_Orig(CpuContext c, IMemory m)
    {
    PSMemory mem = (PSMemory)m;

    // Read once, so every PgxpCpu mirror call in this body follows the same setting.
    bool trace = RecompOne.Runtime.Pgxp.Pgxp.CpuTracking;
    uint sp397 = c.SP;
    // Opens a 24-byte frame that holds only RA, at SP+16, because the two reservememadr calls
    // overwrite RA.
    c.SP = c.SP - 24u;
    if (trace) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp397);
    c.A0 = unchecked(2147811328u);
    if (trace) PgxpCpu.Lui(4, c.A0);
    uint sp399 = c.A0;
    c.A0 = c.A0 + 29196u;
    if (trace) PgxpCpu.Addi(4, 4, unchecked((short)(29196u)), c.A0, sp399);
    // 768 bytes is 16 passes of 24 halfwords, which is exactly what the first fill writes.
    c.A1 = 768u;
    if (trace) PgxpCpu.Const(5, c.A1);
    mem.WriteU32(c.SP + 16u, c.RA);
    if (trace) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
    c.A2 = 0u;
    if (trace) PgxpCpu.Move(6, 0, c.A2);
    c.RA = unchecked(0x800e1138);
    if (trace) PgxpCpu.Const(31, c.RA);
    reservememadr(c, m);
    c.A0 = unchecked(2147811328u);
    if (trace) PgxpCpu.Lui(4, c.A0);
    uint sp401 = c.A0;
    c.A0 = c.A0 + 29212u;
    if (trace) PgxpCpu.Addi(4, 4, unchecked((short)(29212u)), c.A0, sp401);
    // 4480 bytes is sixteen 280-byte groups of 140 halfwords; the second fill writes one group.
    c.A1 = 4480u;
    if (trace) PgxpCpu.Const(5, c.A1);
    // The first result is saved before the second call replaces V0, and it becomes the base of the
    // 384-entry table.
    mem.WriteU32(c.GP + 5584u, c.V0);
    if (trace) PgxpCpu.Sw(2, c.GP + 5584u, c.V0);
    c.A2 = 0u;
    if (trace) PgxpCpu.Move(6, 0, c.A2);
    c.RA = unchecked(0x800e1150);
    if (trace) PgxpCpu.Const(31, c.RA);
    reservememadr(c, m);
    c.T1 = mem.ReadU32(c.GP + 5584u);
    if (trace) PgxpCpu.Lw(9, c.GP + 5584u, c.T1);
    c.A3 = 0u;
    if (trace) PgxpCpu.Move(7, 0, c.A3);
    // The second call's result becomes the base of the 140-entry table.
    mem.WriteU32(c.GP + 5592u, c.V0);
    if (trace) PgxpCpu.Sw(2, c.GP + 5592u, c.V0);
    // The running index is kept in memory rather than in a register, and it is reloaded and stored
    // again on every inner step.
    mem.WriteU32(c.GP + 5588u, 0u);
    if (trace) PgxpCpu.Sw(0, c.GP + 5588u, 0u);
    c.A2 = 0u;
    if (trace) PgxpCpu.Move(6, 0, c.A2);
    while (true)
    {
        // Polling once per iteration lets pending interrupts be serviced during the fill.
        Interrupts.Poll(c, m);
        uint sp443 = c.A3;
        // Column index T0 = ((A3 + 512) >> 4) & 63. A3 = 0 gives 32, and A3 = 240 gives 752 >> 4 =
        // 47, so the sixteen passes use 32 through 47.
        c.V0 = c.A3 + 512u;
        if (trace) PgxpCpu.Addi(2, 7, unchecked((short)(512u)), c.V0, sp443);
        uint sp445 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (trace) PgxpCpu.Sra(2, 2, 4, c.V0, sp445);
        uint sp447 = c.V0;
        c.T0 = c.V0 & 63u;
        if (trace) PgxpCpu.Andi(8, 2, unchecked((ushort)(63u)), c.T0, sp447);
        // 31232 is 488 * 64. Adding 64 per entry raises that upper part from 488 to 511 across the
        // 24 entries.
        c.A1 = 31232u;
        if (trace) PgxpCpu.Const(5, c.A1);
        while (true)
        {
            Interrupts.Poll(c, m);
            uint sp452 = c.A1;
            uint sp453 = c.T0;
            // The entry value is A1 | T0. With A1 = 31232 and T0 = 32, the first stored value is
            // 31264.
            c.A0 = sp452 | sp453;
            if (trace) PgxpCpu.Bitwise(4, 5, 8, c.A0, sp452, sp453);
            c.V1 = mem.ReadU32(c.GP + 5588u);
            if (trace) PgxpCpu.Lw(3, c.GP + 5588u, c.V1);
            uint sp457 = c.A2;
            c.A2 = c.A2 + 1u;
            if (trace) PgxpCpu.Addi(6, 6, unchecked((short)(1u)), c.A2, sp457);
            uint sp459 = c.V1;
            // Byte address = base + index * 2, since each entry is a halfword.
            c.V0 = c.V1 << 1;
            if (trace) PgxpCpu.Sll(2, 3, 1, c.V0, sp459);
            uint sp461 = c.V1;
            c.V1 = c.V1 + 1u;
            if (trace) PgxpCpu.Addi(3, 3, unchecked((short)(1u)), c.V1, sp461);
            uint sp463 = c.V0;
            uint sp464 = c.T1;
            c.V0 = sp463 + sp464;
            if (trace) PgxpCpu.Add(2, 2, 9, c.V0, sp463, sp464);
            mem.WriteU16(c.V0, (ushort)c.A0);
            if (trace) PgxpCpu.Sh(4, c.V0, c.A0);
            uint sp468 = c.A2;
            // A2 is incremented before this test, so each pass stores exactly 24 entries.
            c.V0 = (int)sp468 < 24 ? 1u : 0u;
            if (trace) PgxpCpu.Slti(2, 6, unchecked((short)(24u)), c.V0, sp468);
            mem.WriteU32(c.GP + 5588u, c.V1);
            if (trace) PgxpCpu.Sw(3, c.GP + 5588u, c.V1);
            // Leaving here skips the in-loop +64. The +64 after the loop takes its place, and A1
            // is reset to 31232 on the next pass anyway.
            if (c.V0 == 0u) break;
            uint sp470 = c.A1;
            c.A1 = c.A1 + 64u;
            if (trace) PgxpCpu.Addi(5, 5, unchecked((short)(64u)), c.A1, sp470);
        }
        uint sp472 = c.A1;
        c.A1 = c.A1 + 64u;
        if (trace) PgxpCpu.Addi(5, 5, unchecked((short)(64u)), c.A1, sp472);
        uint sp474 = c.A3;
        // Stepping A3 by 16 up to 256 gives 16 passes, 384 entries in total.
        c.A3 = c.A3 + 16u;
        if (trace) PgxpCpu.Addi(7, 7, unchecked((short)(16u)), c.A3, sp474);
        uint sp476 = c.A3;
        c.V0 = (int)sp476 < 256 ? 1u : 0u;
        if (trace) PgxpCpu.Slti(2, 7, unchecked((short)(256u)), c.V0, sp476);
        if (c.V0 == 0u) break;
        // Only the per-pass count is reset. The global index keeps growing, so each pass appends
        // to the table.
        c.A2 = 0u;
        if (trace) PgxpCpu.Move(6, 0, c.A2);
    }
    c.A2 = 0u;
    if (trace) PgxpCpu.Move(6, 0, c.A2);
    c.T1 = mem.ReadU32(c.GP + 5592u);
    if (trace) PgxpCpu.Lw(9, c.GP + 5592u, c.T1);
    c.A3 = 0u;
    if (trace) PgxpCpu.Move(7, 0, c.A3);
    // The second table's index starts at 0, separate from the first table's.
    mem.WriteU32(c.GP + 5596u, 0u);
    if (trace) PgxpCpu.Sw(0, c.GP + 5596u, 0u);
    do
    {
        Interrupts.Poll(c, m);
        c.A2 = 0u;
        if (trace) PgxpCpu.Move(6, 0, c.A2);
        uint sp515 = c.A3;
        c.V0 = c.A3 + 512u;
        if (trace) PgxpCpu.Addi(2, 7, unchecked((short)(512u)), c.V0, sp515);
        uint sp517 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (trace) PgxpCpu.Sra(2, 2, 4, c.V0, sp517);
        uint sp519 = c.V0;
        c.T0 = c.V0 & 63u;
        if (trace) PgxpCpu.Andi(8, 2, unchecked((ushort)(63u)), c.T0, sp519);
        // 22272 is 348 * 64, so the 140 entries cover 348 through 487, ending just below the 488
        // where the first table begins.
        c.A1 = 22272u;
        if (trace) PgxpCpu.Const(5, c.A1);
        while (true)
        {
            Interrupts.Poll(c, m);
            uint sp524 = c.A1;
            uint sp525 = c.T0;
            c.A0 = sp524 | sp525;
            if (trace) PgxpCpu.Bitwise(4, 5, 8, c.A0, sp524, sp525);
            c.V1 = mem.ReadU32(c.GP + 5596u);
            if (trace) PgxpCpu.Lw(3, c.GP + 5596u, c.V1);
            uint sp529 = c.A2;
            c.A2 = c.A2 + 1u;
            if (trace) PgxpCpu.Addi(6, 6, unchecked((short)(1u)), c.A2, sp529);
            uint sp531 = c.V1;
            c.V0 = c.V1 << 1;
            if (trace) PgxpCpu.Sll(2, 3, 1, c.V0, sp531);
            uint sp533 = c.V1;
            c.V1 = c.V1 + 1u;
            if (trace) PgxpCpu.Addi(3, 3, unchecked((short)(1u)), c.V1, sp533);
            uint sp535 = c.V0;
            uint sp536 = c.T1;
            c.V0 = sp535 + sp536;
            if (trace) PgxpCpu.Add(2, 2, 9, c.V0, sp535, sp536);
            mem.WriteU16(c.V0, (ushort)c.A0);
            if (trace) PgxpCpu.Sh(4, c.V0, c.A0);
            uint sp540 = c.A2;
            c.V0 = (int)sp540 < 140 ? 1u : 0u;
            if (trace) PgxpCpu.Slti(2, 6, unchecked((short)(140u)), c.V0, sp540);
            mem.WriteU32(c.GP + 5596u, c.V1);
            if (trace) PgxpCpu.Sw(3, c.GP + 5596u, c.V1);
            if (c.V0 == 0u) break;
            uint sp542 = c.A1;
            c.A1 = c.A1 + 64u;
            if (trace) PgxpCpu.Addi(5, 5, unchecked((short)(64u)), c.A1, sp542);
        }
        uint sp544 = c.A1;
        c.A1 = c.A1 + 64u;
        if (trace) PgxpCpu.Addi(5, 5, unchecked((short)(64u)), c.A1, sp544);
        uint sp546 = c.A3;
        // A3 goes from 0 to 256, so the test below fails after a single pass.
        c.A3 = c.A3 + 256u;
        if (trace) PgxpCpu.Addi(7, 7, unchecked((short)(256u)), c.A3, sp546);
        uint sp548 = c.A3;
        c.V0 = (int)sp548 < 256 ? 1u : 0u;
        if (trace) PgxpCpu.Slti(2, 7, unchecked((short)(256u)), c.V0, sp548);
    } while (c.V0 != 0u);
    // Restores the RA saved at entry and releases the frame.
    c.RA = mem.ReadU32(c.SP + 16u);
    if (trace) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
    uint sp551 = c.SP;
    c.SP = c.SP + 24u;
    if (trace) PgxpCpu.Addi(29, 29, unchecked((short)(24u)), c.SP, sp551);
    }

    /// <summary>
    /// When hook slot 1628 holds a replacement, it runs instead of the original body, which is then
    /// skipped entirely.
    /// </summary>
    [HookSlot(1628)][MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_InitMenuTexture__Fv(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1628];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Texture_InitMenuTexture__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_InitMenuTexture__Fv_Orig(CpuContext c, IMemory m)
    {
    PSMemory mem = (PSMemory)m;

    bool trace = RecompOne.Runtime.Pgxp.Pgxp.CpuTracking;
    // This leaf routine has no stack frame. V1 counts from 7 down to 0 while V0 walks from
    // 0x80120000 + 8896 + 28 down to the base, zeroing eight words.
    c.V1 = 7u;
    if (trace) PgxpCpu.Const(3, c.V1);
    c.V0 = unchecked(2148663296u);
    if (trace) PgxpCpu.Lui(2, c.V0);
    uint sp563 = c.V0;
    c.V0 = c.V0 + 8896u;
    if (trace) PgxpCpu.Addi(2, 2, unchecked((short)(8896u)), c.V0, sp563);
    uint sp565 = c.V0;
    c.V0 = c.V0 + 28u;
    if (trace) PgxpCpu.Addi(2, 2, unchecked((short)(28u)), c.V0, sp565);
    while (true)
    {
        Interrupts.Poll(c, m);
        mem.WriteU32(c.V0, 0u);
        if (trace) PgxpCpu.Sw(0, c.V0, 0u);
        uint sp571 = c.V1;
        c.V1 = c.V1 - 1u;
        if (trace) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, sp571);
        // The counter is tested after the store, so the base word (stored while V1 = 0) is cleared
        // before V1 reaches -1 and ends the loop.
        if ((int)c.V1 < 0) break;
        uint sp573 = c.V0;
        c.V0 = c.V0 - 4u;
        if (trace) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, sp573);
    }
    uint sp575 = c.V0;
    // This last step leaves V0 four bytes below the base, and no store uses it.
    c.V0 = c.V0 - 4u;
    if (trace) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, sp575);
    }

    [HookSlot(1629)][MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_CleanupMenuTexture__Fv(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1629];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Texture_CleanupMenuTexture__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_CleanupMenuTexture__Fv_Orig(CpuContext c, IMemory m)
    {
    PSMemory mem = (PSMemory)m;

    bool trace = RecompOne.Runtime.Pgxp.Pgxp.CpuTracking;
    uint sp584 = c.SP;
    // A 32-byte frame holds S0, S1 and RA, since S0 and S1 must keep their values across the
    // release calls.
    c.SP = c.SP - 32u;
    if (trace) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp584);
    mem.WriteU32(c.SP + 20u, c.S1);
    if (trace) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    c.S1 = 0u;
    if (trace) PgxpCpu.Move(17, 0, c.S1);
    c.V0 = unchecked(2148663296u);
    if (trace) PgxpCpu.Lui(2, c.V0);
    mem.WriteU32(c.SP + 16u, c.S0);
    if (trace) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    uint sp588 = c.V0;
    // S0 points at the same eight-word table that Texture_InitMenuTexture__Fv_Orig zeroes. S1
    // counts the slots from 0 to 7.
    c.S0 = c.V0 + 8896u;
    if (trace) PgxpCpu.Addi(16, 2, unchecked((short)(8896u)), c.S0, sp588);
    mem.WriteU32(c.SP + 24u, c.RA);
    if (trace) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
    while (true)
    {
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.S0);
        if (trace) PgxpCpu.Lw(2, c.S0, c.V0);
        // An empty slot skips the release call but is still cleared below.
        if (c.V0 != 0u)
        {
            // The halfword at offset 2 of the entry is sign-extended and passed in A0 to
            // Texture_MenuReleaseClutId__Fs.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 2u);
            if (trace) PgxpCpu.Lh(4, c.V0 + 2u, c.A0);
            c.RA = unchecked(0x800e127c);
            if (trace) PgxpCpu.Const(31, c.RA);
            Texture_MenuReleaseClutId__Fs(c, m);
        }
        mem.WriteU32(c.S0, 0u);
        if (trace) PgxpCpu.Sw(0, c.S0, 0u);
        uint sp597 = c.S1;
        c.S1 = c.S1 + 1u;
        if (trace) PgxpCpu.Addi(17, 17, unchecked((short)(1u)), c.S1, sp597);
        uint sp599 = c.S1;
        c.V0 = (int)sp599 < 8 ? 1u : 0u;
        if (trace) PgxpCpu.Slti(2, 17, unchecked((short)(8u)), c.V0, sp599);
        // The loop ends once S1 reaches 8, after eight slots.
        if (c.V0 == 0u) break;
        uint sp601 = c.S0;
        c.S0 = c.S0 + 4u;
        if (trace) PgxpCpu.Addi(16, 16, unchecked((short)(4u)), c.S0, sp601);
    }
    uint sp603 = c.S0;
    c.S0 = c.S0 + 4u;
    if (trace) PgxpCpu.Addi(16, 16, unchecked((short)(4u)), c.S0, sp603);
    // RA, S1 and S0 are restored from the frame before it is popped, so the caller gets its saved
    // registers back.
    c.RA = mem.ReadU32(c.SP + 24u);
    if (trace) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (trace) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (trace) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    uint sp607 = c.SP;
    c.SP = c.SP + 32u;
    if (trace) PgxpCpu.Addi(29, 29, unchecked((short)(32u)), c.SP, sp607);
    }

    /// <summary>
    /// Runs hook slot 1630 when it is set, otherwise Texture_LoadMenuTexture__Fv_Orig.
    /// </summary>
    [HookSlot(1630)][MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_LoadMenuTexture__Fv(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1630];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Texture_LoadMenuTexture__Fv_Orig(c, m);
    }
}
