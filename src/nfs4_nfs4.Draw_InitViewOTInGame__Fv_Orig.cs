/*
 * Manages a table of 200-byte records. The table starts at 0x80120000 - 188, and the word at
 * GP+4696 holds its count. Draw_InitViewOTInGame reserves two buffers per record through
 * Platform_ReserveMemory and stores them at offsets 192 and 196. Draw_DeInitViews passes any
 * nonzero pointer to purgememadr and then zeroes both fields, while Draw_DeInitViewsInGame only
 * zeroes them. Draw_GetDRAWENV returns an address inside a record, and func_800BEBC0 writes a
 * record's field at offset 4. All values pass through CpuContext registers: arguments in A0/A1 and
 * results in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
/* Automatically generated C# recompilation of MIPS machine code */
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Fills offsets 192 and 196 of each record with buffers. Each buffer's size is four times the
    /// record's first word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_InitViewOTInGame__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 32-byte frame and saves S0, S1 and RA at SP+16, +20 and +24. The loop keeps its
        // cursor in S0 and its index in S1 across calls, and RA is overwritten before each call.
        uint t1 = c.SP;
        c.SP = c.SP - 32;
        // With PGXP CPU tracking on, each register operation is mirrored to the tracker using MIPS
        // register numbers (29 SP, 31 RA, 17 S1, 16 S0, 2 V0, 4 A0, 5 A1). The guarded lines
        // change no game state.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, t1);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // S0 becomes 0x80120000 - 188 = 0x8011FF44, which is record 0. Record i sits at 0x8011FF44
        // + 200*i.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint t2 = c.V0;
        c.S0 = c.V0 - 188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-188, c.S0, t2);
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        while (true)
        {
            // Interrupts are polled on every pass so pending ones are serviced while the loop
            // runs.
            Interrupts.Poll(c, m);
            // The count is re-read on every pass and compared signed against the index, so a count
            // of zero or less runs no pass.
            c.V0 = mem.ReadU32(c.GP + 4696);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696, c.V0);
            uint t3 = c.S1;
            uint t4 = c.V0;
            c.V0 = ((int)t3 < (int)t4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t3, t4);
            // Only the upper half of A1 is set before the exit test. Inside the loop it becomes
            // 0x80140000 - 5504; the second call uses an address 4 bytes higher.
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            if (c.V0 == 0) break;
            uint t5 = c.A1;
            c.A1 = c.A1 - 5504;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-5504, c.A1, t5);
            // The size argument is the record's first word times 4; a word of 10 asks for 40
            // bytes. S1 is bumped before the call, which holds because S1 is callee-saved.
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            uint t6 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, t6);
            uint t7 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t7);
            // RA gets the return address the original call instruction would set, so the callee
            // and any hook see the same value.
            c.RA = 2148264592;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Platform_ReserveMemory__FiPc(c, m);
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // The first word is reloaded after the call because A0 is not preserved across it.
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            uint t8 = c.A1;
            c.A1 = c.A1 - 5500;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-5500, c.A1, t8);
            // The first result from V0 goes to offset 192. The second call's result goes to offset
            // 196.
            mem.WriteU32(c.S0 + 192, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 192, c.V0);
            uint t9 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t9);
            c.RA = 2148264616;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Platform_ReserveMemory__FiPc(c, m);
            mem.WriteU32(c.S0 + 196, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 196, c.V0);
            uint t10 = c.S0;
            c.S0 = c.S0 + 200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)200, c.S0, t10);
        }
        // Restores RA, S1 and S0 from the frame, then pops it.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint t11 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t11);
        return;
    }

    /// <summary>
    /// If hook slot 1336 holds a handler, that handler runs instead and the _Orig body is skipped.
    /// Otherwise the recompiled body runs. Slots 1337 to 1340 below follow the same pattern.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1336)]
    public static void Draw_DeInitViews__Fv(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1336];
        if (h != null) { h(c, m); return; }
        Draw_DeInitViews__Fv_Orig(c, m);
    }

    /// <summary>
    /// Releases both buffers of each record and clears the pointers, using the same frame and loop
    /// layout as Draw_InitViewOTInGame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_DeInitViews__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t12 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, t12);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint t13 = c.V0;
        c.S0 = c.V0 - 188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-188, c.S0, t13);
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.GP + 4696);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696, c.V0);
            uint t14 = c.S1;
            uint t15 = c.V0;
            c.V0 = ((int)t14 < (int)t15) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t14, t15);
            if (c.V0 == 0) break;
            // A zero pointer is skipped, so a record that was never filled or was already cleared
            // makes no call. A nonzero pointer goes to purgememadr in A0.
            c.A0 = mem.ReadU32(c.S0 + 192);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 192, c.A0);
            if (c.A0 != 0)
            {
                c.RA = 2148264720;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.A0 = mem.ReadU32(c.S0 + 196);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 196, c.A0);
            if (c.A0 != 0)
            {
                c.RA = 2148264744;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            // Both fields are zeroed whether or not they were passed to purgememadr, so a second
            // run makes no purgememadr calls.
            mem.WriteU32(c.S0 + 192, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 192, 0);
            mem.WriteU32(c.S0 + 196, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 196, 0);
            // S0 advances by 200 and S1 by 1. Neither feeds the other, so their order does not
            // matter.
            uint t16 = c.S0;
            c.S0 = c.S0 + 200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)200, c.S0, t16);
            uint t17 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, t17);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint t18 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t18);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1337)]
    public static void Draw_DeInitViewsInGame__Fv(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1337];
        if (h != null) { h(c, m); return; }
        Draw_DeInitViewsInGame__Fv_Orig(c, m);
    }

    /// <summary>
    /// A leaf routine with no stack frame. It clears offsets 192 and 196 in each record without
    /// calling purgememadr.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_DeInitViewsInGame__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // Unlike the other two loops, this one reads the count into A1 once, so a change at
        // GP+4696 during the loop is not seen.
        c.A1 = mem.ReadU32(c.GP + 4696);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 4696, c.A1);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t19 = c.V0;
        c.V1 = c.V0 - 188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-188, c.V1, t19);
        while (true)
        {
            Interrupts.Poll(c, m);
            uint t20 = c.A0;
            uint t21 = c.A1;
            c.V0 = ((int)t20 < (int)t21) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, t20, t21);
            uint t22 = c.A0;
            // A0 is incremented before the exit test, so it ends one past the count; a count of 3
            // leaves A0 at 4.
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, t22);
            if (c.V0 == 0) break;
            mem.WriteU32(c.V1 + 192, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 192, 0);
            mem.WriteU32(c.V1 + 196, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 196, 0);
            uint t23 = c.V1;
            c.V1 = c.V1 + 200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)200, c.V1, t23);
        }
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1338)]
    public static void Draw_GetDRAWENV__Fii(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1338];
        if (h != null) { h(c, m); return; }
        Draw_GetDRAWENV__Fii_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 the address of 92-byte entry A1 inside record A0, counting from record offset
    /// 8. It reads no memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_GetDRAWENV__Fii_Orig(CpuContext c, IMemory m)
    {
        uint t24 = c.A0;
        // These shifts and adds build 200*A0 without a multiply: 2A0+A0 = 3A0, shifted left 3 =
        // 24A0, plus A0 = 25A0, shifted left 3 = 200A0.
        c.V1 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t24);
        uint t25 = c.V1;
        uint t26 = c.A0;
        c.V1 = t25 + t26;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t25, t26);
        uint t27 = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, t27);
        uint t28 = c.V1;
        uint t29 = c.A0;
        c.V1 = t28 + t29;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t28, t29);
        uint t30 = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, t30);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t31 = c.V0;
        // 0x80120000 - 180 = 0x8011FF4C, which is offset 8 in record 0.
        c.V0 = c.V0 - 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-180, c.V0, t31);
        uint t32 = c.V1;
        uint t33 = c.V0;
        c.V1 = t32 + t33;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t32, t33);
        uint t34 = c.A1;
        // A1 follows the same scheme: 3A1, then 24A1, minus A1 gives 23A1, shifted left 2 gives
        // 92A1. For A0 = 1 and A1 = 1 the result is 0x8011FF4C + 200 + 92 = 0x80120070.
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, t34);
        uint t35 = c.V0;
        uint t36 = c.A1;
        c.V0 = t35 + t36;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t35, t36);
        uint t37 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t37);
        uint t38 = c.V0;
        uint t39 = c.A1;
        c.V0 = t38 - t39;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, t38, t39);
        uint t40 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t40);
        uint t41 = c.V1;
        uint t42 = c.V0;
        // With A1 of 0 or 1 the result stays between record offsets 8 and 192, below the two
        // pointer fields.
        c.V0 = t41 + t42;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t41, t42);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1339)]
    public static void func_800BEBC0(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1339];
        if (h != null) { h(c, m); return; }
        func_800BEBC0_Orig(c, m);
    }

    /// <summary>
    /// Stores A1 - 416 into the field at offset 4 of record A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800BEBC0_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t43 = c.V1;
        c.V1 = c.V1 - 188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-188, c.V1, t43);
        uint t44 = c.A0;
        // Uses the same 200*A0 shift-add chain as Draw_GetDRAWENV, so V0 ends at the record's
        // address; A0 = 2 gives 0x8011FF44 + 400 = 0x801200D4.
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, t44);
        uint t45 = c.V0;
        uint t46 = c.A0;
        c.V0 = t45 + t46;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t45, t46);
        uint t47 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t47);
        uint t48 = c.V0;
        uint t49 = c.A0;
        c.V0 = t48 + t49;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t48, t49);
        uint t50 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t50);
        uint t51 = c.V0;
        uint t52 = c.V1;
        c.V0 = t51 + t52;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t51, t52);
        uint t53 = c.A1;
        // A1 = 416 stores 0, and A1 = 500 stores 84. Any A1 below 416 wraps to a large unsigned
        // value, whose bits match the negative signed difference.
        c.A1 = c.A1 - 416;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-416, c.A1, t53);
        mem.WriteU32(c.V0 + 4, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 4, c.A1);
    }

    /// <summary>
    /// Dispatcher for slot 1340. With no handler registered, the call goes on to
    /// Draw_SetViewColor__Fiiii_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1340)]
    public static void Draw_SetViewColor__Fiiii(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1340];
        if (h != null) { h(c, m); return; }
        Draw_SetViewColor__Fiiii_Orig(c, m);
    }

}
