/*
 * Manages a 340-byte state block whose pointer is kept in the word at GP+472. Start-up allocates
 * and fills the block, driver clean-up stops the task and stream recorded in it, and system
 * clean-up frees its buffers and then the block itself before clearing the pointer. Each body
 * works on the CpuContext registers and PSMemory under MIPS conventions: arguments in A0 to A3,
 * results in V0, return address in RA, and S registers saved in a stack frame and restored on
 * exit. Start-up returns at once when the pointer is already set, and both clean-ups do nothing
 * when it is zero, so a repeated call changes nothing. Public wrappers call the hook registered in
 * their slot, or the _Orig body when the slot is empty, and every Pgxp call repeats the step
 * before it only while tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;
public static partial class nfs4_nfs4 {
    /// <summary>
    /// WARNING: Original Function - hookable
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AudioMus_SysStartUp__FiiPc_Orig(CpuContext c, IMemory m) {PSMemory _m = (PSMemory)m;
        // Reads the state block pointer. Zero means start-up has not run yet, or a previous
        // clean-up cleared it.
        c.V0 = _m.ReadU32((uint)(c.GP + 472));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
        {uint _s = c.SP;c.SP = (uint)((int)(c.SP) + -32);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _s);}
        // S0 to S2 are saved at SP+16, +20 and +24 of the new 32-byte frame because they are
        // overwritten with the three arguments and must be restored for the caller. RA goes to
        // SP+28 on both branches.
        _m.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The arguments are moved into S0, S1 and S2 so that they survive the calls below, which
        // may change the A registers.
        c.S0 = (uint)(c.A0 | 0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        _m.WriteU32((uint)(c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = (uint)(c.A1 | 0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        _m.WriteU32((uint)(c.SP + 24), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = (uint)(c.A2 | 0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        // A block already exists, so only RA is saved and control falls straight through to the
        // shared epilogue.
        if (c.V0 != 0)
        {
            _m.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        }
        else
        {
            _m.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            // Arguments for reservememadr: A0 is a fixed pointer, A1 is 340 (the block size) and
            // A2 is zero.
            c.A0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _as = c.A0;
            c.A0 = (uint)((int)(c.A0) + 24416);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 24416, c.A0, _as);
            c.A1 = 340u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = (uint)(0 | 0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

            c.RA = 0x8007B5E8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);

            // The result is stored even when it is zero. A failed reservation therefore leaves the
            // pointer clear, the remaining steps are skipped, and a later start-up tries again.
            _m.WriteU32((uint)(c.GP + 472), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 472, c.V0);
            if (c.V0 != 0)
            {
                c.RA = 0x8007B5FC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_InitGlobals__Fv(c, m);

                // Computes S0/1024 with rounding toward zero. For a negative S0, 1023 is added
                // before the arithmetic shift. For example, -1 gives (−1+1023)>>10 = 0, whereas
                // -1>>10 alone would give -1. A value of 4096 gives 4.
                if ((int)(c.S0) >= 0) {
                    c.A1 = (uint)(c.S0 | 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                } else {
                    c.A1 = (uint)(c.S0 | 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    uint _by = c.S0;
                    c.A1 = (uint)((int)(c.S0) + 1023);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 1023, c.A1, _by);
                }
                // Calls SNDSTRM_overhead(1, S0/1024). Its V0 result is used below as an extra
                // size.
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint _do = c.A1;
                c.A1 = (uint)((int)(((int)(c.A1)) >> 10));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 10, c.A1, _do);

                c.RA = 0x8007B614;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDSTRM_overhead(c, m);

                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _if = c.A0;
                c.A0 = (uint)((int)(c.A0) + 24432);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 24432, c.A0, _if);
                // The second reservation uses the same fixed-pointer form with size S0 plus the
                // value returned by SNDSTRM_overhead.
                uint _in = c.S0;
                uint _is = c.V0;
                c.A1 = (uint)((int)(_in) + (int)(_is));
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, _in, _is);
                c.A2 = (uint)(0 | 0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

                c.RA = 0x8007B628;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);

                c.A0 = (uint)(c.S0 | 0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The block pointer is read again from GP+472 because V1 is not preserved across
                // calls. The second buffer is stored at block+108, which SysCleanUp later purges.
                c.V1 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                // Calls AudioMus_DriverStartUp with the first two original arguments, (S0, S1).
                c.A1 = (uint)(c.S1 | 0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                _m.WriteU32((uint)(c.V1 + 108), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 108, c.V0);

                c.RA = 0x8007B63C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_DriverStartUp__Fii(c, m);

                // Arguments for sprintf: the destination is block+168, A1 is a fixed pointer, A2
                // is the word read from a fixed location, and A3 is the third original argument.
                c.A1 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint _on = c.A1;
                c.A1 = (uint)((int)(c.A1) + 24448);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 24448, c.A1, _on);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A3 = (uint)(c.S2 | 0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                c.A0 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 472, c.A0);
                c.A2 = _m.ReadU32((uint)(c.V0 + 30604));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30604, c.A2);
                uint _or = c.A0;
                c.A0 = (uint)((int)(c.A0) + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 168, c.A0, _or);

                c.RA = 0x8007B65C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);

                // Calls func_800E6668 with block+168, the text just written, and zero.
                c.A0 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 472, c.A0);
                c.A1 = (uint)(0 | 0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                uint _acc = c.A0;
                c.A0 = (uint)((int)(c.A0) + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 168, c.A0, _acc);

                c.RA = 0x8007B66C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800E6668(c, m);

                c.V1 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                // The result is written to block+136 on both branches. A zero result skips
                // bigcount. A non-zero result is passed to bigcount, and bigcount's return value
                // is stored at block+4.
                if (c.V0 == 0) {
                    _m.WriteU32((uint)(c.V1 + 136), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 136, c.V0);
                } else {
                    _m.WriteU32((uint)(c.V1 + 136), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 136, c.V0);
                    c.A0 = (uint)(c.V0 | 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);

                    c.RA = 0x8007B680;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    bigcount(c, m);

                    c.V1 = _m.ReadU32((uint)(c.GP + 472));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                    _m.WriteU32((uint)(c.V1 + 4), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
                }
            }
        }
        // Shared epilogue reached by every path: it restores RA, S2, S1 and S0 from the frame and
        // releases its 32 bytes.
        c.RA = _m.ReadU32((uint)(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = _m.ReadU32((uint)(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = _m.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = _m.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {uint _add = c.SP;c.SP = (uint)((int)(c.SP) + 32);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _add);}
    }

    /// <summary>
    /// HOOKABLE FUNCTION
    /// Calls to this function are replaced with a call to the registered hook if there was one
    /// </summary>
    /// <param name="c">Pointer to the CpuContext containing all the CPU's registers</param>
    /// <param name="m">Pointer to the Memory Manager</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(557)]
    public static void AudioMus_DriverCleanUp__Fv(CpuContext c, IMemory m) {
        // Hook dispatch: a non-null entry in slot 557 fully replaces the body, so the _Orig code
        // below runs only when no hook is registered.
        System.Action<CpuContext, IMemory>? __replacementFunc = __HookSlots[557];
        if (__replacementFunc != null) {
            __replacementFunc(c, m);
        } else {
            AudioMus_DriverCleanUp__Fv_Orig(c, m);
        }
    }

    /// <summary>
    /// WARNING: Original Function - hookable
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AudioMus_DriverCleanUp__Fv_Orig(CpuContext c, IMemory m) {PSMemory _m = (PSMemory)m;
        // Uses a 24-byte frame that holds only RA at SP+16, since no S registers are used. A zero
        // block pointer means there is nothing to tear down.
        c.V0 = _m.ReadU32((uint)(c.GP + 472));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
        {uint _s = c.SP;c.SP = (uint)((int)(c.SP) + -24);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _s);}
        if (c.V0 == 0)
        {
            _m.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        else
        {
            _m.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // A non-zero word at block+120 is passed to delsystemtask through a fixed pointer
            // argument and then set to zero. This makes a second clean-up skip it.
            c.V0 = _m.ReadU32((uint)(c.V0 + 120));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 120, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _as = c.A0;
                c.A0 = (uint)((int)(c.A0) + -20916);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -20916, c.A0, _as);

                c.RA = 0x8007B6CC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                delsystemtask(c, m);

                c.V0 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
                _m.WriteU32((uint)(c.V0 + 120), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 120, 0u);
            }
            c.V0 = _m.ReadU32((uint)(c.GP + 472));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
            // The word at block+112 is tested as a signed value: a negative value means there is
            // no stream. After SNDSTRM_destroy it is set to -1 so that a repeated call does not
            // destroy the stream twice.
            c.A0 = _m.ReadU32((uint)(c.V0 + 112));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 112, c.A0);
            if ((int)(c.A0) >= 0) {
                c.RA = 0x8007B6F8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDSTRM_destroy(c, m);

                c.V1 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                _m.WriteU32((uint)(c.V1 + 112), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 112, c.V0);
                // V0 is reloaded with the block pointer so the write below targets the block. On
                // the skipped path, V0 still holds the block pointer read before the test.
                c.V0 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
            }
            // Clears block+124 on every path where a block exists.
            _m.WriteU32((uint)(c.V0 + 124), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 124, 0u);
        }
        c.RA = _m.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        {uint _by = c.SP;c.SP = (uint)((int)(c.SP) + 24);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _by);}
    }

    /// <summary>
    /// HOOKABLE FUNCTION
    /// Calls to this function are replaced with a call to the registered hook if there was one
    /// </summary>
    /// <param name="c">Pointer to the CpuContext containing all the CPU's registers</param>
    /// <param name="m">Pointer to the Memory Manager</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(558)]
    public static void AudioMus_SysCleanUp__Fv(CpuContext c, IMemory m) {
        System.Action<CpuContext, IMemory>? __replacementFunc = __HookSlots[558];
        if (__replacementFunc != null) {
            __replacementFunc(c, m);
        } else {
            AudioMus_SysCleanUp__Fv_Orig(c, m);
        }
    }

    /// <summary>
    /// WARNING: Original Function - hookable
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AudioMus_SysCleanUp__Fv_Orig(CpuContext c, IMemory m) {PSMemory _m = (PSMemory)m;
        c.V0 = _m.ReadU32((uint)(c.GP + 472));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
        {uint _s = c.SP;c.SP = (uint)((int)(c.SP) + -24);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _s);}
        if (c.V0 == 0)
        {
            // Returns without freeing anything when no block exists, which keeps the pointer at
            // zero.
            _m.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        else
        {
            _m.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

            c.RA = 0x8007B738;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Driver clean-up runs first, so the task and stream are stopped before the memory
            // they may use is released.
            AudioMus_DriverCleanUp__Fv(c, m);

            c.V0 = _m.ReadU32((uint)(c.GP + 472));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
            // block+108 holds the second buffer from start-up. It is purged only when it is
            // non-zero, which covers a start-up that failed before storing it. The block pointer
            // is reloaded after the call.
            c.A0 = _m.ReadU32((uint)(c.V0 + 108));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 108, c.A0);
            if (c.A0 != 0)
            {
                c.RA = 0x8007B758;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);

                c.V0 = _m.ReadU32((uint)(c.GP + 472));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
            }
            // block+136 holds the func_800E6668 result. If the previous purge was skipped, V0
            // still holds the block pointer from the earlier reload.
            c.A0 = _m.ReadU32((uint)(c.V0 + 136));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 136, c.A0);
            if (c.A0 != 0)
            {
                c.RA = 0x8007B778;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            // The block is purged last because the two pointers above are read from inside it.
            c.A0 = _m.ReadU32((uint)(c.GP + 472));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 472, c.A0);

            c.RA = 0x8007B784;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);

            // Clearing the pointer makes later clean-ups do nothing and lets start-up reserve a
            // new block.
            _m.WriteU32((uint)(c.GP + 472), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 472, 0u);
        }
        c.RA = _m.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        {uint _as = c.SP;c.SP = (uint)((int)(c.SP) + 24);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _as);}
    }

    /// <summary>
    /// HOOKABLE FUNCTION
    /// Calls to this function are replaced with a call to the registered hook if there was one
    /// </summary>
    /// <param name="c">Pointer to the CpuContext containing all the CPU's registers</param>
    /// <param name="m">Pointer to the Memory Manager</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(559)]
    public static void AudioMus_StopSong__Fi(CpuContext c, IMemory m) {
        // Slot 559 works the same way as the other wrappers: a registered hook replaces
        // AudioMus_StopSong__Fi_Orig entirely.
        System.Action<CpuContext, IMemory>? __replacementFunc = __HookSlots[559];
        if (__replacementFunc != null) {
            __replacementFunc(c, m);
        } else {
            AudioMus_StopSong__Fi_Orig(c, m);
        }
    }
}
