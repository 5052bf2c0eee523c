/*
 * The `_Orig` routines each build a zeroed 48-byte event record on a 72-byte guest stack frame.
 * Each writes an event code and up to three argument words into the record, then passes the
 * record's address in A0 to `SPCH_AddEvent`. Every body follows the same order: save RA at
 * SP+0x40, clear the words from SP+0x3C down to SP+0x10, fill the head of the record, call, then
 * reload RA and release the frame. The hook-slot wrappers run the hook installed in their slot of
 * `__HookSlots` in place of the `_Orig` body, or fall through to it when the slot is null. When
 * `Pgxp.CpuTracking` is on, each register or memory step is also reported to `PgxpCpu`, using MIPS
 * register numbers (29 SP, 31 RA, 2 V0, 3 V1, 4 A0).
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Interrupts;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Queues event code 0x165 with one argument: the word that A0 points to on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093F50_Orig(CpuContext c, IMemory _m)
    {
        // An explicit cast, so an `IMemory` that is not a `PSMemory` throws `InvalidCastException`
        // before any guest state changes.
        var m = (PSMemory)_m;

        var t0 = c.SP;
        // Reserves 0x48 bytes: the 48-byte record at SP+0x10..SP+0x3F and the saved RA at SP+0x40.
        c.SP = c.SP - 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t0);
        // RA must be spilled because the call below overwrites it; it is read back from this slot
        // before returning.
        m.WriteU32(c.SP + 0x40, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        // V1 counts down from 11 while V0 walks down from SP+0x3C, four bytes per pass.
        c.V1 = 0xB;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        var t3 = c.SP;
        c.V0 = c.SP + 0x3C;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, t3);
        while(true)
        {
            // Polling on each pass lets pending interrupts be serviced while the loop runs.
            Interrupts.Poll(c, m);
            m.WriteU32(c.V0, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            var t5 = c.V1;
            c.V1 = c.V1 - 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t5);
            // Exits after 12 stores. V1 is 11..0 at the stores and becomes -1 after the store at
            // SP+0x3C-11*4 = SP+0x10; the `int` cast makes that wrapped value compare as negative.
            if((int)c.V1 < 0) break;
            var t6 = c.V0;
            c.V0 = c.V0 - 4;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t6);
        }

        var t7 = c.V0;
        c.V0 = c.V0 - 4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t7);
        // The event code goes in the record's first word, at SP+0x10.
        c.V0 = 0x165;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32(c.SP + 0x10, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        // The argument is dereferenced here, before A0 is reused for the record address; swapping
        // these steps would read through the stack pointer instead.
        c.V0 = m.ReadU32(c.A0);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        var t8 = c.SP;
        c.A0 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t8);
        // The copied word lands at record offset 4 (SP+0x14); the rest of the record stays zero
        // from the loop.
        m.WriteU32(c.SP + 20, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        // RA gets the fixed guest address just past the call site, the value a real jump-and-link
        // would leave there for the callee.
        c.RA = 0x80093F88;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        // Restores the caller's RA and pops the frame, so SP is back to its entry value when the
        // method returns.
        c.RA = m.ReadU32(c.SP + 0x40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        var t9 = c.SP;
        c.SP = c.SP + 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t9);
    }

    /// <summary>
    /// The hook, if present, fully replaces the body; the `_Orig` method does not run afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(743)]
    public static void func_80093F98(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[743];
        if (hook != null) { hook(c, m); return; }
        func_80093F98_Orig(c, m);
    }

    /// <summary>
    /// Same layout as `func_80093F50_Orig`, but queues event code 0x167 with the word at A0 copied
    /// to record offset 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093F98_Orig(CpuContext c, IMemory _m)
    {
        var m = (PSMemory)_m;

        var t0 = c.SP;
        c.SP = c.SP - 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t0);
        m.WriteU32(c.SP + 0x40, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        c.V1 = 0xB;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        var t3 = c.SP;
        c.V0 = c.SP + 0x3C;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, t3);
        while(true)
        {
            Interrupts.Poll(c, m);
            m.WriteU32(c.V0, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            var t5 = c.V1;
            c.V1 = c.V1 - 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t5);
            if((int)c.V1 < 0) break;
            var t6 = c.V0;
            c.V0 = c.V0 - 4;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t6);
        }

        var t7 = c.V0;
        c.V0 = c.V0 - 4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t7);
        // Only this code and the return address at the call differ from the 0x165 routine.
        c.V0 = 0x167;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32(c.SP + 0x10, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = m.ReadU32(c.A0);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        var t8 = c.SP;
        c.A0 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t8);
        m.WriteU32(c.SP + 20, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.RA = 0x80093FD0;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = m.ReadU32(c.SP + 0x40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        var t9 = c.SP;
        c.SP = c.SP + 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t9);
    }

    /// <summary>
    /// Dispatch goes through slot 744, otherwise to `func_80093FE0_Orig`.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(744)]
    public static void func_80093FE0(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[744];
        if (hook != null) { hook(c, m); return; }
        func_80093FE0_Orig(c, m);
    }

    /// <summary>
    /// Queues event code 0x168; the word that A0 points to becomes record offset 4, and everything
    /// else is zeroed by the loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093FE0_Orig(CpuContext c, IMemory _m)
    {
        var m = (PSMemory)_m;

        var t0 = c.SP;
        c.SP = c.SP - 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t0);
        m.WriteU32(c.SP + 0x40, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        c.V1 = 0xB;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        var t3 = c.SP;
        c.V0 = c.SP + 0x3C;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, t3);
        while(true)
        {
            Interrupts.Poll(c, m);
            m.WriteU32(c.V0, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            var t5 = c.V1;
            c.V1 = c.V1 - 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t5);
            if((int)c.V1 < 0) break;
            var t6 = c.V0;
            c.V0 = c.V0 - 4;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t6);
        }

        var t7 = c.V0;
        c.V0 = c.V0 - 4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t7);
        c.V0 = 0x168;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32(c.SP + 0x10, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = m.ReadU32(c.A0);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        var t8 = c.SP;
        c.A0 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t8);
        m.WriteU32(c.SP + 20, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        // Return address for the call at this site; the caller's own RA is still safe at SP+0x40.
        c.RA = 0x80094018;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = m.ReadU32(c.SP + 0x40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        var t9 = c.SP;
        c.SP = c.SP + 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t9);
    }

    /// <summary>
    /// Dispatch goes through slot 745, otherwise to the `_Orig` body below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(745)]
    public static void SPCHNFS_D_C_RDBLK_SPBLT_GRANT_REPLY(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[745];
        if (hook != null) { hook(c, m); return; }
        SPCHNFS_D_C_RDBLK_SPBLT_GRANT_REPLY_Orig(c, m);
    }

    /// <summary>
    /// Queues event code 0x169 with two dereferenced arguments: *A0 at record offset 4 and *A1 at
    /// offset 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCHNFS_D_C_RDBLK_SPBLT_GRANT_REPLY_Orig(CpuContext c, IMemory _m)
    {
        var m = (PSMemory)_m;

        var t0 = c.SP;
        c.SP = c.SP - 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t0);
        m.WriteU32(c.SP + 0x40, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        c.V1 = 0xB;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        var t3 = c.SP;
        c.V0 = c.SP + 0x3C;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, t3);
        while(true)
        {
            Interrupts.Poll(c, m);
            m.WriteU32(c.V0, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            var t5 = c.V1;
            c.V1 = c.V1 - 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t5);
            if((int)c.V1 < 0) break;
            var t6 = c.V0;
            c.V0 = c.V0 - 4;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t6);
        }

        var t7 = c.V0;
        c.V0 = c.V0 - 4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t7);
        c.V0 = 0x169;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32(c.SP + 0x10, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = m.ReadU32(c.A0);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        m.WriteU32(c.SP + 20, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        // A1 is read after *A0 has been stored, and both reads finish before A0 is replaced with
        // the record address.
        c.V0 = m.ReadU32(c.A1);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        var t8 = c.SP;
        c.A0 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t8);
        // The second word lands at SP+0x18, record offset 8.
        m.WriteU32(c.SP + 24, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.RA = 0x8009406C;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = m.ReadU32(c.SP + 0x40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        var t9 = c.SP;
        c.SP = c.SP + 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t9);
    }

    /// <summary>
    /// Dispatch goes through slot 746, otherwise to the `_Orig` body below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(746)]
    public static void SPCHNFS_D_C_RDBLK_CONFIRMED(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[746];
        if (hook != null) { hook(c, m); return; }
        SPCHNFS_D_C_RDBLK_CONFIRMED_Orig(c, m);
    }

    /// <summary>
    /// Queues event code 0x16A with three arguments: *A0 at offset 4, the A1 register value itself
    /// at offset 8, and *A2 at offset 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCHNFS_D_C_RDBLK_CONFIRMED_Orig(CpuContext c, IMemory _m)
    {
        var m = (PSMemory)_m;

        var t0 = c.SP;
        c.SP = c.SP - 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t0);
        m.WriteU32(c.SP + 0x40, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        c.V1 = 0xB;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        var t3 = c.SP;
        c.V0 = c.SP + 0x3C;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, t3);
        while(true)
        {
            Interrupts.Poll(c, m);
            m.WriteU32(c.V0, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            var t5 = c.V1;
            c.V1 = c.V1 - 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t5);
            if((int)c.V1 < 0) break;
            var t6 = c.V0;
            c.V0 = c.V0 - 4;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t6);
        }

        var t7 = c.V0;
        c.V0 = c.V0 - 4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t7);
        c.V0 = 0x16A;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32(c.SP + 0x10, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = m.ReadU32(c.A0);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // A1 is stored as a plain value, not dereferenced like A0 and A2; a caller passing a
        // pointer here queues the address itself.
        m.WriteU32(c.SP + 24, c.A1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24, c.A1);
        m.WriteU32(c.SP + 20, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        // *A2 is loaded last and written to SP+0x1C, record offset 12, after A0's dereference has
        // already been used.
        c.V0 = m.ReadU32(c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
        var t8 = c.SP;
        c.A0 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t8);
        m.WriteU32(c.SP + 28, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        c.RA = 0x800940C0;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = m.ReadU32(c.SP + 0x40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        var t9 = c.SP;
        c.SP = c.SP + 0x48;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t9);
    }

    /// <summary>
    /// Dispatch goes through slot 747; when that slot is null, control goes to
    /// `SPCHNFS_C_D_RDBLK_FAILED_Orig` with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(747)]
    public static void SPCHNFS_C_D_RDBLK_FAILED(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[747];
        if (hook != null) { hook(c, m); return; }
        SPCHNFS_C_D_RDBLK_FAILED_Orig(c, m);
    }
}
