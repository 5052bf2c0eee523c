/*
 * Implements routines over a register-and-memory CPU model. Each method takes its arguments in
 * A0–A2 and returns in V0. It keeps S0, S1 and RA in a stack frame taken from SP, and loads RA
 * with a fixed value before each call it makes. The Udff routines work on an info block whose word
 * at +8 acts as a read cursor: GetInt and GetBuffer advance it, and Close hands the block, and in
 * one case a pointer it holds, to purgememadr. func_800BC958 and Audio_DeInitDriver share the word
 * at GP+4012, which the first fills from reservememadr and the second passes to purgememadr, both
 * under the same two global flags. The hooked entry points consult __HookSlots first, and each
 * Pgxp call mirrors the step before it only when CpuTracking is set, so keep each pair together
 * when editing.
 */
namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Releases the info block passed in A0 and, in one case, a second allocation it holds; S0
    /// keeps the block pointer across the purgememadr calls, since A0 is reloaded for each call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Udff_Close__FP10Udff_tInfo_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        unchecked
        {
            // Opens a 24-byte frame with S0 at SP+16 and RA at SP+20; the restore at the end reads
            // the same offsets, so the two must change together.
            c.SP = c.SP - 24;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        // A zero block pointer skips all freeing; RA is still stored in both branches, so the
        // shared restore at the end reads the value saved here.
        if (unchecked(c.S0 == 0))
        {
            mem.WriteU32(c.SP + 20, c.RA);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 20, c.RA);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // The word at +0 decides whether the pointer at +4 is freed: only when +0 is zero is
            // +4 loaded, and a zero +4 is skipped rather than passed to purgememadr.
            c.V0 = mem.ReadU32(c.S0 + 0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0, c.V0);
            if (unchecked(c.V0 == 0))
            {
                c.A0 = mem.ReadU32(c.S0 + 4);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                if (unchecked(c.A0 != 0))
                {
                    c.RA = 0x800BC8E0;
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
            }
            // The block itself is freed last, after its +4 field has been read, so this order must
            // be kept.
            c.A0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800BC8E8;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        // Restores the caller's RA and S0 and pops the 24-byte frame.
        c.RA = mem.ReadU32(c.SP + 20);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        unchecked
        {
            c.SP = c.SP + 24;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);
        }
        return;
    }
    
    /// <summary>
    /// Dispatcher for slot 1303: a non-null entry in __HookSlots runs instead of the body, with the
    /// same context and memory, and the _Orig body is not run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1303)]
    public static void Udff_GetInt__FP10Udff_tInfo(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[1303];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Udff_GetInt__FP10Udff_tInfo_Orig(c, m);
    }
    
    /// <summary>
    /// Loads the 32-bit value at the block's cursor (A0+8) into V0 and stores the cursor back moved
    /// forward by 4, with no bounds check; no frame is needed because nothing is called. For
    /// example, a cursor of 100 yields the word at 100 and leaves 104 at A0+8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Udff_GetInt__FP10Udff_tInfo_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V1 = mem.ReadU32(c.A0 + 8);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 8, c.V1);
        c.V0 = mem.ReadU32(c.V1 + 0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0, c.V0);
        unchecked
        {
            c.V1 = c.V1 + 4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 4, c.V1, c.V1 - 4);
        }
        mem.WriteU32(c.A0 + 8, c.V1);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0 + 8, c.V1);
        return;
    }
    
    /// <summary>
    /// Dispatcher for slot 1304; a registered hook runs in place of the body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1304)]
    public static void Udff_GetBuffer__FP10Udff_tInfoPci(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[1304];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Udff_GetBuffer__FP10Udff_tInfoPci_Orig(c, m);
    }
    
    /// <summary>
    /// Calls func_800EB420 with the caller's A1, the block's cursor and the count from A2, then
    /// advances the cursor at A0+8 by that count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Udff_GetBuffer__FP10Udff_tInfoPci_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        unchecked
        {
            // Opens a 32-byte frame holding S0, S1 and RA at SP+16, +20 and +24; they are read
            // back from the same offsets before the frame is popped.
            c.SP = c.SP - 32;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20, c.S1);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // Arguments are shifted for the callee: A0 becomes the caller's A1, A1 becomes the cursor
        // read from A0+8, and A2 still holds the count, so func_800EB420 sees (A1, cursor, count).
        c.A0 = c.A1;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
        mem.WriteU32(c.SP + 24, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.A1 = mem.ReadU32(c.S0 + 8);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 8, c.A1);
        // The count is copied into S1 so it survives the call; the caller's S1 is parked at SP+20
        // first.
        c.S1 = c.A2;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);
        c.RA = 0x800BC934;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_800EB420(c, m);
        // The cursor is re-read from A0+8 after the call instead of reusing A1. It is then
        // advanced by the count with wrapping 32-bit addition: a cursor of 200 and a count of 16
        // leave 216.
        c.V0 = mem.ReadU32(c.S0 + 8);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 8, c.V0);
        unchecked
        {
            c.V0 = c.V0 + c.S1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 17, c.V0, c.V0 - c.S1, c.S1);
        }
        mem.WriteU32(c.S0 + 8, c.V0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
        c.RA = mem.ReadU32(c.SP + 24);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        unchecked
        {
            c.SP = c.SP + 32;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32);
        }
        return;
    }
    
    /// <summary>
    /// Dispatcher for slot 1305; a registered hook replaces the body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1305)]
    public static void func_800BC958(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[1305];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_800BC958_Orig(c, m);
    }
    
    /// <summary>
    /// Fills a seven-entry table, sets up the sound system when either of two global words is
    /// non-zero, and then starts music only for a positive first argument. A0 and A1 are kept in S0
    /// and S1 across these calls and forwarded to AudioMus_SysStartUp. GP+4008 is cleared on the
    /// single exit path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800BC958_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        unchecked
        {
            c.SP = c.SP - 96;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -96, c.SP, c.SP + 96);
        }
        mem.WriteU32(c.SP + 80, c.S0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 80, c.S0);
        c.S0 = c.A0;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 84, c.S1);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 84, c.S1);
        c.S1 = c.A1;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
        // Loop setup: A0 is the index, starting at 0, and V1 walks a table at a fixed address
        // whose entries are 12 bytes apart.
        c.A0 = unchecked((uint)0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.V0 = unchecked((uint)-2146369536);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        unchecked
        {
            c.V1 = c.V0 + 0xFFFFFB6C;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)0xFB6C), c.V1, c.V0);
        }
        mem.WriteU32(c.SP + 88, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 88, c.RA);
        // Each pass writes the index at +0 and zero at +8, leaving +4 untouched. The test after
        // the increment stops once the index reaches 7, so entries 0 through 6 are written.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            mem.WriteU32(c.V1 + 0, c.A0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V1 + 0, c.A0);
            mem.WriteU32(c.V1 + 8, unchecked((uint)0));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 8, unchecked((uint)0));
            unchecked
            {
                c.A0 = c.A0 + 1;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, c.A0 - 1);
            }
            c.V0 = unchecked((uint)(((int)c.A0 < 7) ? 1 : 0));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 7, c.V0, c.A0);
            if (unchecked(c.V0 == 0))
            {
                break;
            }
            unchecked
            {
                c.V1 = c.V1 + 12;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 12, c.V1, c.V1 - 12);
            }
        }
        unchecked
        {
            c.V1 = c.V1 + 12;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 12, c.V1, c.V1 - 12);
        }
        c.V0 = unchecked((uint)-2146172928);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        unchecked
        {
            c.V0 = mem.ReadU32(c.V0 - 9928);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 9928, c.V0);
        }
        // The two global words are combined as an OR: the second is read only when the first is
        // zero, and the block below runs if either is non-zero.
        if (unchecked(c.V0 == 0))
        {
            c.V0 = unchecked((uint)-2146172928);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            unchecked
            {
                c.V0 = mem.ReadU32(c.V0 - 9924);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 9924, c.V0);
            }
        }
        if (unchecked(c.V0 != 0))
        {
            unchecked
            {
                // SNDSYS_getopts receives a pointer to a buffer in this frame at SP+16, which lies
                // below the saved registers at SP+80 to SP+88.
                c.A0 = c.SP + 16;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.RA = 0x800BC9C4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SNDSYS_getopts(c, m);
            c.V1 = unchecked((uint)-2146172928);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            unchecked
            {
                c.V1 = mem.ReadU32(c.V1 - 9880);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 9880, c.V1);
            }
            // Before SNDSYS_setopts the buffer is edited in place. The halfword at SP+28 (buffer
            // offset 12) is set to 48 in both branches. When the global word just read is zero,
            // the byte at SP+32 (offset 16) is also set to 1; otherwise that byte keeps what
            // getopts left there.
            c.V0 = unchecked((uint)48);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (unchecked(c.V1 != 0))
            {
                mem.WriteU16(c.SP + 28, (ushort)c.V0);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28, c.V0);
            }
            else
            {
                mem.WriteU16(c.SP + 28, (ushort)c.V0);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28, c.V0);
                c.V0 = unchecked((uint)1);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 32, (byte)c.V0);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 32, c.V0);
            }
            unchecked
            {
                c.A0 = c.SP + 16;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.RA = 0x800BC9E8;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The same buffer pointer is passed back, so setopts receives the edits made above.
            SNDSYS_setopts(c, m);
            c.RA = 0x800BC9F0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SNDSYS_vectortoreal(c, m);
            // reservememadr gets a fixed address in A0, 4096 in A1 and 0 in A2. Its V0 result is
            // stored at GP+4012, where Audio_DeInitDriver reads it for purgememadr, and it is also
            // passed with the same 4096 to SNDSYS_init.
            c.A0 = unchecked((uint)-2147155968);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            unchecked
            {
                c.A0 = c.A0 + 28424;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 28424, c.A0, c.A0 - 28424);
            }
            c.A1 = unchecked((uint)4096);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = unchecked((uint)0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x800BCA04;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            mem.WriteU32(c.GP + 4012, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 4012, c.V0);
            c.A0 = c.V0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            c.A1 = unchecked((uint)4096);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.RA = 0x800BCA14;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SNDSYS_init(c, m);
            c.RA = 0x800BCA1C;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Reverb setup follows SNDSYS_init inside the same gated block, so it is skipped when
            // both global words are zero.
            AudioCmn_InitReverb__Fv(c, m);
        }
        // Signed test: a first argument of 0 or any negative value skips AudioMus_SysStartUp. A
        // value of 3, for example, starts it with (3, the caller's A1, a fixed address).
        if (unchecked((int)c.S0 <= 0))
        {
            c.A0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
        }
        else
        {
            c.A0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
            c.A2 = unchecked((uint)-2146172928);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            unchecked
            {
                c.A2 = c.A2 + 0xFFFFE7EC;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)0xE7EC), c.A2, c.A2 + 6164);
            }
            c.RA = 0x800BCA34;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            AudioMus_SysStartUp__FiiPc(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 88);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 88, c.RA);
        c.S1 = mem.ReadU32(c.SP + 84);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 84, c.S1);
        c.S0 = mem.ReadU32(c.SP + 80);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 80, c.S0);
        // GP+4008 is zeroed after the saved registers are reloaded, whichever branches ran.
        mem.WriteU32(c.GP + 4008, unchecked((uint)0));
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GP + 4008, unchecked((uint)0));
        unchecked
        {
            c.SP = c.SP + 96;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 96, c.SP, c.SP - 96);
        }
        return;
    }
    
    /// <summary>
    /// Dispatcher for slot 1306; a registered hook replaces the body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1306)]
    public static void Audio_DeInitDriver__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[1306];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Audio_DeInitDriver__Fv_Orig(c, m);
    }
    
    /// <summary>
    /// Undoes func_800BC958 in reverse order: music cleanup first, then, under the same two-flag
    /// test, SNDSYS_restore and the freeing of the pointer kept at GP+4012. Only RA is saved, at
    /// SP+16, because no S register is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Audio_DeInitDriver__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        unchecked
        {
            c.SP = c.SP - 24;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        }
        mem.WriteU32(c.SP + 16, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 0x800BCA5C;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        AudioMus_SysCleanUp__Fv(c, m);
        c.V0 = unchecked((uint)-2146172928);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        unchecked
        {
            c.V0 = mem.ReadU32(c.V0 - 9928);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 9928, c.V0);
        }
        // This is the same OR of the two global words as in func_800BC958, so the release runs
        // under the same condition as the reservation as long as those words are unchanged.
        if (unchecked(c.V0 == 0))
        {
            c.V0 = unchecked((uint)-2146172928);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            unchecked
            {
                c.V0 = mem.ReadU32(c.V0 - 9924);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 9924, c.V0);
            }
        }
        if (unchecked(c.V0 != 0))
        {
            c.RA = 0x800BCA8C;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SNDSYS_restore(c, m);
            // The word at GP+4012, set from reservememadr during setup, is passed to purgememadr
            // only after SNDSYS_restore has run.
            c.A0 = mem.ReadU32(c.GP + 4012);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 4012, c.A0);
            c.RA = 0x800BCA98;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        unchecked
        {
            c.SP = c.SP + 24;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);
        }
        return;
    }
    
    /// <summary>
    /// Dispatcher for slot 1307; with no hook registered it runs Audio_CleanUp__Fv_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1307)]
    public static void Audio_CleanUp__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[1307];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Audio_CleanUp__Fv_Orig(c, m);
    }
}
