using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime; using RecompOne.Runtime.Dispatch; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Context; using RecompOne.Runtime.Modding; using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Brings up the sound system once, keeping its state in a block at a fixed address held in S1.
    /// A nonzero byte at +0x3C returns 0 at once. Otherwise it sets up the memory pool, loads
    /// options when the byte at +0x11 is zero, allocates and zero-fills two tables sized from the
    /// counts at +0x11 and +0xC, fills defaults and calls iSNDinit. V0 ends as 0 on success, or as
    /// iSNDinit's negative result after iSNDrestore has run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSYS_init_Orig(CpuContext c, IMemory m)
    {
        // Memory is cast to PSMemory so the body can read and write guest memory directly; an
        // IMemory of another type makes this cast throw.
        var p = (PSMemory)m;
        { uint _sa = (uint)(c.SP);
        c
.SP -= 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _sa); }
        c
.V0 = 0x80150000;
        // Each Pgxp line copies the operation just before it into the precision tracker, and only
        // when CPU tracking is on. It never changes the register or memory value that was
        // computed.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32((uint)(c.SP + 0x14), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x14), c.S1);
        { uint _sa = (uint)(c.V0);
        // S1 now points at the sound-system state block. It is a saved register, so it keeps that
        // address across every call made below.
        c
.S1 = c.V0 - 0x7464; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-29796), c.S1, _sa); }
        p.WriteU32((uint)(c.SP + 0x18), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x18), c.RA);
        p.WriteU32((uint)(c.SP + 0x10), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
        // The flag byte is sign-extended before the test, so any nonzero byte counts as set,
        // including values of 0x80 and above.
        c
.V0 = (uint)(sbyte)p.ReadU8((uint)((uint)c.S1 + 0x3C));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            c
.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c
.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // RA gets the address the emulated caller would return to, so callees that save or
            // read RA see the value they expect.
            c
.RA = 0x800F0D40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDmeminit(c, m);
            // A zero byte at +0x11 means the options have not been filled in yet. getopts and then
            // setopts run on the same block, and the count is read again afterwards rather than
            // reusing the earlier value.
            c
.V0 = p.ReadU8((uint)((uint)c.S1 + 0x11));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c
.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c
.RA = 0x800F0D58;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDSYS_getopts(c, m);
                c
.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c
.RA = 0x800F0D60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDSYS_setopts(c, m);
                c
.V0 = p.ReadU8((uint)((uint)c.S1 + 0x11));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            }
            { uint _sa = (uint)(c.V0);
            // Builds the byte size 100 × count in A0 from shifts and adds: 2n, 3n, 24n, 25n, then
            // 100n. For a count of 2 the steps give 4, 6, 48, 50 and finally 200 bytes.
            c
.A0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, _sa); }
            { uint _sa = (uint)(c.A0);
            uint _sb = (uint)(c.V0);
            c
.A0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _sa, _sb); }
            { uint _sa = (uint)(c.A0);
            c
.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, _sa); }
            { uint _sa = (uint)(c.A0);
            uint _sb = (uint)(c.V0);
            c
.A0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _sa, _sb); }
            { uint _sa = (uint)(c.A0);
            c
.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _sa); }
            c
.RA = 0x800F0D80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDmalloc(c, m);
            // The address that iSNDmalloc returns in V0 becomes memset's destination and is also
            // stored at +0x94.
            c
.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // The count is loaded again because the allocation call overwrote V0. It is then
            // recomputed into A2 as the same 100 × count byte length for the zero fill.
            c
.V0 = p.ReadU8((uint)((uint)c.S1 + 0x11));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c
.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            p.WriteU32((uint)(c.S1 + 0x94), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S1 + 0x94), c.A0);
            { uint _sa = (uint)(c.V0);
            c
.A2 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 1, c.A2, _sa); }
            { uint _sa = (uint)(c.A2);
            uint _sb = (uint)(c.V0);
            c
.A2 = c.A2 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, _sa, _sb); }
            { uint _sa = (uint)(c.A2);
            c
.A2 = c.A2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, _sa); }
            { uint _sa = (uint)(c.A2);
            uint _sb = (uint)(c.V0);
            c
.A2 = c.A2 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, _sa, _sb); }
            { uint _sa = (uint)(c.A2);
            c
.A2 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, _sa); }
            c
.RA = 0x800F0DA8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Arguments follow the MIPS convention: A0 holds the buffer, A1 the fill value 0 and
            // A2 the byte count.
            memset(c, m);
            // The halfword at +0xC is read zero-extended and sizes a second table at 12 bytes per
            // entry, built as 2n, 3n, then 12n. A count of 4 therefore asks for 48 bytes.
            c
.V0 = p.ReadU16((uint)((uint)c.S1 + 0xC));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 12), c.V0);
            { uint _sa = (uint)(c.V0);
            c
.A0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, _sa); }
            { uint _sa = (uint)(c.A0);
            uint _sb = (uint)(c.V0);
            c
.A0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _sa, _sb); }
            { uint _sa = (uint)(c.A0);
            c
.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _sa); }
            c
.RA = 0x800F0DC0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDmalloc(c, m);
            c
.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c
.V0 = p.ReadU16((uint)((uint)c.S1 + 0xC));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 12), c.V0);
            c
.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // The second allocation is stored at +0x98 and cleared with the same 12 × count
            // length.
            p.WriteU32((uint)(c.S1 + 0x98), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S1 + 152), c.A0);
            { uint _sa = (uint)(c.V0);
            c
.A2 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 1, c.A2, _sa); }
            { uint _sa = (uint)(c.A2);
            uint _sb = (uint)(c.V0);
            c
.A2 = c.A2 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, _sa, _sb); }
            { uint _sa = (uint)(c.A2);
            c
.A2 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, _sa); }
            c
.RA = 0x800F0DE0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memset(c, m);
            // If the word at +0x48 is zero, it is replaced with a fixed default address; any
            // nonzero value already there is left as it is.
            c
.V0 = p.ReadU32((uint)((uint)c.S1 + 0x48));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 72), c.V0);
            if (c.V0 == 0)
            {
                c
.V0 = 0x800F0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _sa = (uint)(c.V0);
                c
.V0 = c.V0 - 0x5450; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-21584), c.V0, _sa); }
                p.WriteU32((uint)(c.S1 + 0x48), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 72), c.V0);
            }
            else
            {
                c
.V0 = 0x800F0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            c
.RA = 0x800F0E00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80100B98(c, m);
            // Clears the words at +0x44 and +0xAC and sets the byte at +0x3D to 0x7F, all before
            // iSNDinit runs.
            c
.V0 = 0x7F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32((uint)(c.S1 + 68), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 68), 0);
            p.WriteU32((uint)(c.S1 + 172), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 172), 0);
            p.WriteU8((uint)((uint)c.S1 + 0x3D), (unchecked((byte)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1 + 61), c.V0);
            c
.RA = 0x800F0E14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDinit(c, m);
            // iSNDinit's result is kept in S0 so that it survives the iSNDrestore call on the
            // failure path.
            c
.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // A negative result counts as failure. iSNDrestore undoes the low-level setup and the
            // negative value is returned, with the flag at +0x3C still clear, so a later call
            // repeats the whole sequence.
            if ((int)c.S0 < 0)
            {
                c
.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c
.RA = 0x800F0E34;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDrestore(c, m);
                c
.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                // On success the flag at +0x3C is set to 1. This makes later calls return 0 at
                // once and lets SNDSYS_restore take the shutdown path.
                c
.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU8((uint)((uint)c.S1 + 0x3C), (unchecked((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1 + 60), c.V0);
                c
.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // Reloads RA, S1 and S0 from the frame saved at entry, then releases the 32 bytes.
        c
.RA = p.ReadU32((uint)(c.SP + 0x18));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
        c
.S1 = p.ReadU32((uint)(c.SP + 0x14));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
        c
.S0 = p.ReadU32((uint)(c.SP + 0x10));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        { uint _sa = (uint)(c.SP);
        c
.SP += 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _sa); }
    }

    /// <summary>
    /// Runs the delegate registered in hook slot 1987 in place of the built-in body when one is
    /// present; otherwise SNDSYS_restore_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1987)]
    public static void SNDSYS_restore(CpuContext c, IMemory m)
    {
        var s = __HookSlots[1987]; if (s != null) { s(c, m); return; }
        SNDSYS_restore_Orig(c, m);
    }

    /// <summary>
    /// Shuts the sound system down when the flag byte at +0x3C of the same state block is set, and
    /// returns -10 in V0 when it is clear. When it is set, it calls each nonzero handler address at
    /// +0x8C, +0x90, +0x84, +0x88 and +0x80 in that order, then runs SNDstopall and calls the
    /// handler at +0x7C with A0 = -1. It then runs iSNDrestore, clears the flag, and calls
    /// func_80100BA0 and iSNDmemrestore, leaving V0 as that last call sets it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSYS_restore_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        { uint _sa = (uint)(c.SP);
        // Opens a 24-byte frame, with S0 saved at +0x10 and RA at +0x14.
        c
.SP -= 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _sa); }
        c
.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32((uint)(c.SP + 0x10), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
        { uint _sa = (uint)(c.V0);
        c
.S0 = c.V0 - 0x7464; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-29796), c.S0, _sa); }
        p.WriteU32((uint)(c.SP + 0x14), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x14), c.RA);
        c
.V0 = (uint)(sbyte)p.ReadU8((uint)((uint)c.S0 + 0x3C));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            // uint.MaxValue - 9 is 0xFFFFFFF6, which reads as -10 when treated as a signed result.
            c
.V0 = uint.MaxValue - 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c
.V0 = uint.MaxValue - 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Each handler slot holds an emulated code address, and zero means no handler. A
            // nonzero address is run through Dispatcher.Call with RA set to the point just after
            // the call.
            c
.V0 = p.ReadU32((uint)((uint)c.S0 + 0x8C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 140), c.V0);
            if (c.V0 != 0)
            {
                c
.RA = 0x800F0E88;
                Dispatcher.Call(c, m, c.V0);
            }
            c
.V0 = p.ReadU32((uint)((uint)c.S0 + 0x90));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 144), c.V0);
            if (c.V0 != 0)
            {
                c
.RA = 0x800F0EA0;
                Dispatcher.Call(c, m, c.V0);
            }
            c
.V0 = p.ReadU32((uint)((uint)c.S0 + 0x84));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 132), c.V0);
            if (c.V0 != 0)
            {
                c
.RA = 0x800F0EB8;
                Dispatcher.Call(c, m, c.V0);
            }
            c
.V0 = p.ReadU32((uint)((uint)c.S0 + 0x88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 136), c.V0);
            if (c.V0 != 0)
            {
                c
.RA = 0x800F0ED0;
                Dispatcher.Call(c, m, c.V0);
            }
            c
.V0 = p.ReadU32((uint)((uint)c.S0 + 0x80));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 128), c.V0);
            if (c.V0 != 0)
            {
                c
.RA = 0x800F0EE8;
                Dispatcher.Call(c, m, c.V0);
            }
            c
.RA = 0x800F0EF0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDstopall(c, m);
            c
.V0 = p.ReadU32((uint)((uint)c.S0 + 0x7C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 124), c.V0);
            if (c.V0 != 0)
            {
                // A0 is set to 0xFFFFFFFF, which is -1 as a signed argument, and is the only
                // argument set up for this handler.
                c
.A0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c
.RA = 0x800F0F08;
                Dispatcher.Call(c, m, c.V0);
            }
            c
.RA = 0x800F0F10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDrestore(c, m);
            // The flag is cleared only after iSNDrestore has run. This lets SNDSYS_init do its
            // full setup again and makes a second restore return -10.
            p.WriteU8((uint)((uint)c.S0 + 0x3C), (unchecked((byte)0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 60), 0);
            c
.RA = 0x800F0F18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80100BA0(c, m);
            c
.RA = 0x800F0F20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDmemrestore(c, m);
        }
        c
.RA = p.ReadU32((uint)(c.SP + 0x14));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
        c
.S0 = p.ReadU32((uint)(c.SP + 0x10));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        { uint _sa = (uint)(c.SP);
        c
.SP += 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _sa); }
    }

    /// <summary>
    /// Runs the delegate in hook slot 1988 when one is registered; otherwise addmatrix_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1988)]
    public static void addmatrix(CpuContext c, IMemory m)
    {
        var s = __HookSlots[1988]; if (s != null) { s(c, m); return; }
        addmatrix_Orig(c, m);
    }

    /// <summary>
    /// Adds two arrays of nine 32-bit words element by element. A0 and A1 point at the sources and
    /// A2 at the destination, which is also returned in V0. Each step reads A1 and then A0,
    /// advances both by 4 and stores the sum at A3, so both source registers end 36 bytes past
    /// where they started.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void addmatrix_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c
.T0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        c
.A3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        while (true)
        {
            // Gives the interrupt machinery one chance to run per element, so nine polls happen
            // for each call.
            Interrupts.Poll(c, m);
            c
.V1 = p.ReadU32((uint)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            { uint _sa = (uint)(c.A1);
            c
.A1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, _sa); }
            c
.V0 = p.ReadU32((uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            { uint _sa = (uint)(c.A0);
            c
.A0 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, _sa); }
            { uint _sa = (uint)(c.T0);
            c
.T0 += 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _sa); }
            { uint _sa = (uint)(c.V0);
            uint _sb = (uint)(c.V1);
            // The addition is on unsigned words and wraps modulo 2^32. For example, 0xFFFFFFFF + 2
            // stores 1.
            c
.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _sa, _sb); }
            p.WriteU32((uint)(c.A3), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // T0 counts finished elements. After the ninth store it reaches 9, the test gives 0
            // and the loop exits, so A3 moves forward only between stores, eight times inside the
            // loop.
            c
.V0 = (int)c.T0 < 9 ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, (short)9, c.V0, c.T0);
            if (c.V0 == 0)
            {
                break;
            }
            { uint _sa = (uint)(c.A3);
            c
.A3 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, _sa); }
        }
        { uint _sa = (uint)(c.A3);
        // A3 moves one more word after the loop and ends 36 bytes past A2. The value returned in
        // V0 is the destination address A2 itself.
        c
.A3 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, _sa); }
        c
.V0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
    }

    /// <summary>
    /// Runs the delegate in hook slot 1989 when one is registered; otherwise submatrix_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1989)]
    public static void submatrix(CpuContext c, IMemory m)
    {
        var s = __HookSlots[1989]; if (s != null) { s(c, m); return; }
        submatrix_Orig(c, m);
    }

}
