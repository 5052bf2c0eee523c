/*
 * Reset and clean-up steps for AI state, run directly against the emulated CPU registers and
 * memory. Each public entry point checks a numbered hook slot and otherwise runs its _Orig body.
 * That body follows the MIPS routine step by step: it opens a stack frame, saves registers and
 * uses fixed addresses. Reset2 sets a flag at GP+0x34, starts a script for each entry in the
 * pointer table at 0x80110CA0, fills a four-word block and zeroes a table. CleanUp1 runs four
 * calls in a set order, and CleanUp2 walks the same table to tear each entry down before further
 * calls. The signed entry count at 0x8013DAE8 bounds every table loop and is re-read on each pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry point for hook slot 217, shaped like the other public entry points in this class.
    /// </summary>
    [HookSlot(217)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_Reset2__Fv(CpuContext c, IMemory m)
    {
        // `is { } hook` matches only a non-null delegate. An installed hook replaces the body
        // entirely, so a hook that wants the stock behavior must call the public
        // AIInit_Reset2__Fv_Orig itself.
        if (__HookSlots[217] is { } hook)
        {
            hook(c, m);
            return;
        }
        AIInit_Reset2__Fv_Orig(c, m);
    }
    /// <summary>
    /// Stock behavior. RA, S0 and S1 are kept in a 32-byte stack frame, so the caller gets those
    /// registers back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_Reset2__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory; every
        // _Orig body here depends on it.
        var mem = (PSMemory)m;

        // RA, S1 and S0 are stored at +0x18, +0x14 and +0x10 in this frame. They are reloaded from
        // there at the end, before SP is raised by the same 32.
        uint spOld = c.SP;
        c.SP = c.SP - 32u;
        // Each Pgxp.CpuTracking line repeats the operation just done on the emulated state, for
        // PgxpCpu. It passes register numbers from Cpu and the resulting and prior values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.Sp, Cpu.Sp, unchecked((short)-32), c.SP, spOld);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        // Reads the word at 0x801144A4, which picks the flag value written below.
        c.V1 = mem.ReadU32(c.V0 + 0x44A4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V1, c.V0 + 0x44A4u, c.V1);
        c.V0 = 0x00000003u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.V0, c.V0);
        mem.WriteU32(c.SP + 0x00000018u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Ra, c.SP + 0x00000018u, c.RA);
        mem.WriteU32(c.SP + 0x00000014u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.S1, c.SP + 0x00000014u, c.S1);
        // Both branches save S0 at SP+0x10. They differ only in the word written to GP+0x34: 0
        // when the value read is exactly 3, and 1 for anything else, such as 2 or 4.
        if (c.V1 == c.V0) {
            mem.WriteU32(c.SP + 0x00000010u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.S0, c.SP + 0x00000010u, c.S0);
            mem.WriteU32(c.GP + 0x00000034u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x00000034u, 0u);
        } else {
        mem.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.S0, c.SP + 0x00000010u, c.S0);
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.V0, c.V0);
        mem.WriteU32(c.GP + 0x00000034u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.V0, c.GP + 0x00000034u, c.V0);
        }
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        // 0x80140000 + 0xFFFFDAE8 wraps in uint arithmetic to 0x8013DAE8, the entry count read
        // here and throughout CleanUp2.
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFDAE8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V0, c.V0 + 0xFFFFDAE8u, c.V0);
        // The loop below is a do-while, so this signed test is what keeps a zero or negative count
        // from running one pass.
        if ((int)c.V0 <= 0) {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(Cpu.S0, 0, c.S0);
        } else {
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(Cpu.S0, 0, c.S0);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        uint tmp0 = c.V0;
        // S1 walks the pointer table at 0x80110CA0, four bytes per entry, while S0 counts passes
        // from 0.
        c.S1 = c.V0 + 0x00000CA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S1, Cpu.V0, unchecked((short)0x00000CA0), c.S1, tmp0);
        do {
            // Polled once at the start of every pass.
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S1 + 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.A0, c.S1 + 0x00000000u, c.A0);
            uint tmp1 = c.S1;
            c.S1 = c.S1 + 0x00000004u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S1, Cpu.S1, unchecked((short)0x00000004), c.S1, tmp1);
            uint tmp2 = c.A0;
            // The argument is the entry's pointer plus 0x4F4; for example, an entry holding
            // 0x80120000 passes 0x801204F4 to AIScript_Startup.
            c.A0 = c.A0 + 0x000004F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.A0, Cpu.A0, unchecked((short)0x000004F4), c.A0, tmp2);
            // RA gets the return address a MIPS call would leave, so a callee that stores RA in
            // its own frame keeps the same value.
            c.RA = 0x80067568u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
            AIScript_Startup__FP10AIScript_t(c, m);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
            // The count is re-read after each call, not cached, so a callee that changes
            // 0x8013DAE8 changes how many passes run. With a count of 3, the passes use the
            // entries at 0x80110CA0, 0x80110CA4 and 0x80110CA8, and the loop stops when S0 reaches
            // 3.
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFDAE8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V0, c.V0 + 0xFFFFDAE8u, c.V0);
            uint tmp3 = c.S0;
            c.S0 = c.S0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S0, Cpu.S0, unchecked((short)0x00000001), c.S0, tmp3);
            uint tmp4 = c.S0;
            uint tmp5 = c.V0;
            // Signed compare: the loop continues while the new index is still below the count.
            c.V0 = (uint)((int)tmp4 < (int)tmp5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(Cpu.V0, Cpu.S0, Cpu.V0, c.V0, tmp4, tmp5);
        } while (c.V0 != 0);
        }
        c.A1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.A1, c.A1);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V1, c.V1);
        c.A0 = mem.ReadU32(c.V0 + 0x00000D0Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.A0, c.V0 + 0x00000D0Cu, c.A0);
        c.V1 = mem.ReadU32(c.V1 + 0x00000D30u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V1, c.V1 + 0x00000D30u, c.V1);
        uint tmp6 = c.A1;
        // 0x80110000 + 0xFFFFEA00 wraps to 0x8010EA00. The word from 0x80110D0C goes to offsets 0
        // and 4 there, and the word from 0x80110D30 goes to offsets 8 and 0xC.
        c.V0 = c.A1 + 0xFFFFEA00u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.V0, Cpu.A1, unchecked((short)0xFFFFEA00), c.V0, tmp6);
        mem.WriteU32(c.V0 + 0x00000004u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.A0, c.V0 + 0x00000004u, c.A0);
        mem.WriteU32(c.A1 + 0xFFFFEA00u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.A0, c.A1 + 0xFFFFEA00u, c.A0);
        mem.WriteU32(c.V0 + 0x0000000Cu, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.V1, c.V0 + 0x0000000Cu, c.V1);
        mem.WriteU32(c.V0 + 0x00000008u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.V1, c.V0 + 0x00000008u, c.V1);
        c.RA = 0x800675ACu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        // Runs after the block is filled. No argument is set for it, so A0 still holds the word
        // from 0x80110D0C and A1 holds 0x80110000.
        func_8006D44C(c, m);
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V1, c.V1);
        uint tmp7 = c.V1;
        // The base wraps to 0x8010D94C. The stores below clear the words at offsets 0 through 0x3C
        // and at 0x44, and offset 0x40 keeps its old value.
        c.V0 = c.V1 + 0xFFFFD94Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.V0, Cpu.V1, unchecked((short)0xFFFFD94C), c.V0, tmp7);
        mem.WriteU32(c.V0 + 0x00000008u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000008u, 0u);
        mem.WriteU32(c.V0 + 0x00000004u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000004u, 0u);
        mem.WriteU32(c.V1 + 0xFFFFD94Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V1 + 0xFFFFD94Cu, 0u);
        mem.WriteU32(c.V0 + 0x00000014u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000014u, 0u);
        mem.WriteU32(c.V0 + 0x00000010u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000010u, 0u);
        mem.WriteU32(c.V0 + 0x0000000Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x0000000Cu, 0u);
        mem.WriteU32(c.V0 + 0x00000020u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000020u, 0u);
        mem.WriteU32(c.V0 + 0x0000001Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x0000001Cu, 0u);
        mem.WriteU32(c.V0 + 0x00000018u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000018u, 0u);
        mem.WriteU32(c.V0 + 0x0000002Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x0000002Cu, 0u);
        mem.WriteU32(c.V0 + 0x00000028u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000028u, 0u);
        mem.WriteU32(c.V0 + 0x00000024u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000024u, 0u);
        mem.WriteU32(c.V0 + 0x00000038u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000038u, 0u);
        mem.WriteU32(c.V0 + 0x00000034u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000034u, 0u);
        mem.WriteU32(c.V0 + 0x00000030u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000030u, 0u);
        mem.WriteU32(c.V0 + 0x0000003Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x0000003Cu, 0u);
        mem.WriteU32(c.V0 + 0x00000044u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Zero, c.V0 + 0x00000044u, 0u);
        // Reloads the three saved registers and releases the frame; V0 is left holding 0x8010D94C.
        c.RA = mem.ReadU32(c.SP + 0x00000018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.Ra, c.SP + 0x00000018u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.S1, c.SP + 0x00000014u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.S0, c.SP + 0x00000010u, c.S0);
        uint tmp8 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.Sp, Cpu.Sp, unchecked((short)32), c.SP, tmp8);
    }
    /// <summary>
    /// Entry point for hook slot 218, with the same dispatch as above.
    /// </summary>
    [HookSlot(218)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_CleanUp1__Fv(CpuContext c, IMemory m)
    {
        if (__HookSlots[218] is { } hook)
        {
            hook(c, m);
            return;
        }
        AIInit_CleanUp1__Fv_Orig(c, m);
    }
    /// <summary>
    /// Runs four calls in a fixed order inside a 24-byte frame that keeps only RA. No argument
    /// registers are set, so each callee sees whatever A0 to A3 the caller or the previous callee
    /// left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_CleanUp1__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        uint spOld = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.Sp, Cpu.Sp, unchecked((short)-24), c.SP, spOld);
        mem.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Ra, c.SP + 0x00000010u, c.RA);
        c.RA = 0x8006761Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        func_80058174(c, m);
        c.RA = 0x80067624u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        CleanUp1__14AIDataRecord_t(c, m);
        c.RA = 0x8006762Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        func_80073860(c, m);
        c.RA = 0x80067634u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        AI_TrafficCleanUp__Fv(c, m);
        c.RA = mem.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.Ra, c.SP + 0x00000010u, c.RA);
        uint tmp9 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.Sp, Cpu.Sp, unchecked((short)24), c.SP, tmp9);
    }
    /// <summary>
    /// Entry point for hook slot 219, with the same dispatch as above.
    /// </summary>
    [HookSlot(219)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_CleanUp2__Fv(CpuContext c, IMemory m)
    {
        if (__HookSlots[219] is { } hook)
        {
            hook(c, m);
            return;
        }
        AIInit_CleanUp2__Fv_Orig(c, m);
    }
    /// <summary>
    /// Tears down each table entry with two calls, then runs four routines, then calls
    /// func_8006FF78 once per entry, and ends with AISpeeds_CleanUp. RA, S0 and S1 are kept in a
    /// 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_CleanUp2__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        // The count is read before the frame opens. This step touches only V0, so doing it first
        // leaves the stack untouched.
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFDAE8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V0, c.V0 + 0xFFFFDAE8u, c.V0);
        uint spOld = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.Sp, Cpu.Sp, unchecked((short)-32), c.SP, spOld);
        mem.WriteU32(c.SP + 0x00000014u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.S1, c.SP + 0x00000014u, c.S1);
        // Here S1 counts passes and S0 walks the table, the reverse of the roles they have in
        // AIInit_Reset2__Fv_Orig.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(Cpu.S1, 0, c.S1);
        mem.WriteU32(c.SP + 0x00000018u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.Ra, c.SP + 0x00000018u, c.RA);
        // The same guard as in Reset2: a zero or negative count skips the do-while entirely.
        if ((int)c.V0 <= 0) {
            mem.WriteU32(c.SP + 0x00000010u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.S0, c.SP + 0x00000010u, c.S0);
        } else {
        mem.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(Cpu.S0, c.SP + 0x00000010u, c.S0);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        uint tmp0 = c.V0;
        c.S0 = c.V0 + 0x00000CA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S0, Cpu.V0, unchecked((short)0x00000CA0), c.S0, tmp0);
        do {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S0 + 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.A0, c.S0 + 0x00000000u, c.A0);
            uint tmp1 = c.S1;
            // S1 is raised before the calls, so the compare at the end of the pass tests how many
            // entries are done.
            c.S1 = c.S1 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S1, Cpu.S1, unchecked((short)0x00000001), c.S1, tmp1);
            c.RA = 0x80067678u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
            // Receives the table entry itself in A0, with no offset added.
            func_80067DD0(c, m);
            // A0 is reloaded from the same slot because the previous call may have overwritten it.
            // S0 advances only after this load, so both calls get the same pointer.
            c.A0 = mem.ReadU32(c.S0 + 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.A0, c.S0 + 0x00000000u, c.A0);
            uint tmp2 = c.S0;
            c.S0 = c.S0 + 0x00000004u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S0, Cpu.S0, unchecked((short)0x00000004), c.S0, tmp2);
            c.RA = 0x80067684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
            // Second teardown call for the same entry; the count is re-read right after it.
            AIPhysic_DeInitCar__FP8Car_tObj(c, m);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFDAE8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V0, c.V0 + 0xFFFFDAE8u, c.V0);
            uint tmp3 = c.S1;
            uint tmp4 = c.V0;
            c.V0 = (uint)((int)tmp3 < (int)tmp4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(Cpu.V0, Cpu.S1, Cpu.V0, c.V0, tmp3, tmp4);
        } while (c.V0 != 0);
        }
        // S0 is set back to 0 to serve as the counter for the final loop.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(Cpu.S0, 0, c.S0);
        c.RA = 0x800676A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        // These four calls run in this order with no argument registers set, and only after every
        // entry has been torn down.
        func_80073868(c, m);
        c.RA = 0x800676ACu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        func_8006D444(c, m);
        c.RA = 0x800676B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        func_8006D884(c, m);
        c.RA = 0x800676BCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        func_80069A30(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
        // The count is re-read after the four calls, so any change they make to 0x8013DAE8 sets
        // the number of passes below. The explicit > 0 test again keeps the do-while from running
        // on zero.
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFDAE8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V0, c.V0 + 0xFFFFDAE8u, c.V0);
        if ((int)c.V0 > 0) {
        do {
            Interrupts.Poll(c, m);
            uint tmp5 = c.S0;
            c.S0 = c.S0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.S0, Cpu.S0, unchecked((short)0x00000001), c.S0, tmp5);
            c.RA = 0x800676D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
            // No argument register is loaded for this call; the loop only counts passes, so a
            // count of 2 calls it twice.
            func_8006FF78(c, m);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(Cpu.V0, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFDAE8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.V0, c.V0 + 0xFFFFDAE8u, c.V0);
            uint tmp6 = c.S0;
            uint tmp7 = c.V0;
            c.V0 = (uint)((int)tmp6 < (int)tmp7 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(Cpu.V0, Cpu.S0, Cpu.V0, c.V0, tmp6, tmp7);
        } while (c.V0 != 0);
        }
        c.RA = 0x800676F8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(Cpu.Ra, c.RA);
        // Runs once after both loops, even when the count is zero or negative.
        AISpeeds_CleanUp__Fv(c, m);
        c.RA = mem.ReadU32(c.SP + 0x00000018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.Ra, c.SP + 0x00000018u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.S1, c.SP + 0x00000014u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(Cpu.S0, c.SP + 0x00000010u, c.S0);
        uint tmp8 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(Cpu.Sp, Cpu.Sp, unchecked((short)32), c.SP, tmp8);
    }
    /// <summary>
    /// Entry point for hook slot 220. With no hook installed, it runs AI_TrafficStartUp__Fv_Orig
    /// with the same context and memory.
    /// </summary>
    [HookSlot(220)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_TrafficStartUp__Fv(CpuContext c, IMemory m)
    {
        if (__HookSlots[220] is { } hook)
        {
            hook(c, m);
            return;
        }
        AI_TrafficStartUp__Fv_Orig(c, m);
    }
}

// MIPS register numbers for the PGXP calls in this file.
file static class Cpu { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, S0 = 16, S1 = 17, Sp = 29, Ra = 31; }
