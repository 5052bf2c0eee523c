/*
 * Three stream routines work on an object reached through a handle, and all follow one pattern.
 * Each reserves a frame, saves callee-saved registers and calls validatehandle with the handle in
 * A0 and two frame slots for its outputs. Each acts only when validatehandle returns zero in V0,
 * then reads the object pointer back from the first slot. STREAM_setgreedylevel_Orig stores a
 * level at offset 52 and calls STREAM_setgreedystate when the level crosses the threshold at
 * offset 60; the flag that call stores at 56 is later read by STREAM_queuefile_Orig to choose
 * between offsets 48 and 44 when starting a request. Each hooked wrapper runs its slot's delegate
 * instead of the _Orig body when one is set, and every register or memory step is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the handle in A0 and a new level in A1. It keeps the handle in S1 and the level in S0
    /// across validatehandle, because A1 and A2 are reused as that call's output pointers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void STREAM_setgreedylevel_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;
        uint sp = c.SP;
        // Reserves a 40-byte frame: saved S0, S1 and RA sit at 24, 28 and 32, and offsets 16 and
        // 20 are the output slots handed to validatehandle.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sp);
        ram.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        sp = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, sp);
        ram.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        sp = c.SP;
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, c.A2, sp);
        // RA is loaded with a fixed address before each call and restored from the frame at exit,
        // so the caller's return address survives the nested calls.
        c.RA = 2148523032u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        validatehandle(c, m);
        // Zero from validatehandle means the handle was accepted; any other value skips straight
        // to unwinding the frame with nothing written.
        if (c.V0 == 0u)
        {
            // Slot 16, filled by validatehandle, holds the object pointer used for every field
            // access below.
            c.V0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            c.V1 = ram.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 52u, c.V1);
            c.A0 = ram.ReadU32(c.V0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 60u, c.A0);
            // Both tests are signed and compare the threshold at offset 60 with the old level and
            // with the new one. Example: threshold 10, old 5, new 20 gives 0 and 1, so the results
            // differ and 1 is passed on; new 8 gives 0 and 0, so only the store happens.
            uint lhs = c.A0;
            uint rhs = c.V1;
            c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 3, c.V1, lhs, rhs);
            lhs = c.A0;
            rhs = c.S0;
            c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(5, 4, 16, c.A1, lhs, rhs);
            // The new level is stored on both paths. Only when the two results differ is
            // STREAM_setgreedystate called, with the second result as its flag: 1 when the new
            // level is above the threshold, 0 otherwise.
            if (c.V1 == c.A1)
            {
                ram.WriteU32(c.V0 + 52u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 52u, c.S0);
            }
            else
            {
                ram.WriteU32(c.V0 + 52u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 52u, c.S0);
                // A0 is reloaded from S1 because the read of offset 60 overwrote the handle it
                // held.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148523084u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                STREAM_setgreedystate(c, m);
            }
        }
        // Restores RA, S1 and S0 from the slots the prologue used and releases the 40 bytes.
        c.RA = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S1 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        sp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, sp);
    }

    /// <summary>
    /// When slot 2241 holds a delegate, it receives the same context and memory and
    /// STREAM_setgreedystate_Orig does not run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2241)]
    public static void STREAM_setgreedystate(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hookFn = __HookSlots[2241];
        if (__hookFn != null) { __hookFn(c, m); return; }
        STREAM_setgreedystate_Orig(c, m);
    }

    /// <summary>
    /// Takes the handle in A0 and a flag in A1, keeping the flag in S0 across validatehandle. The
    /// 32-byte frame holds S0 at 24, RA at 28 and the output slots at 16 and 20.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void STREAM_setgreedystate_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp);
        ram.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        sp = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, sp);
        ram.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        sp = c.SP;
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, c.A2, sp);
        c.RA = 2148523132u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        validatehandle(c, m);
        if (c.V0 == 0u)
        {
            c.A1 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
            // The flag is written to offset 56 whether zero or not. A nonzero flag also calls
            // FILE_priorityop, but only when offset 40 holds exactly 1, the value
            // STREAM_queuefile_Orig stores there when it starts a request.
            if (c.S0 == 0u)
            {
                ram.WriteU32(c.A1 + 56u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 56u, c.S0);
            }
            else
            {
                ram.WriteU32(c.A1 + 56u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 56u, c.S0);
                c.V1 = ram.ReadU32(c.A1 + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 40u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    // Offset 164 must be read first, because the following load replaces A1, which
                    // holds the object pointer, with the word at offset 48.
                    c.A0 = ram.ReadU32(c.A1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 164u, c.A0);
                    c.A1 = ram.ReadU32(c.A1 + 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 48u, c.A1);
                    c.RA = 2148523184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FILE_priorityop(c, m);
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S0 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        sp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, sp);
    }

    /// <summary>
    /// When slot 2242 holds a delegate, it runs in place of STREAM_queuefile_Orig and nothing else
    /// runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2242)]
    public static void STREAM_queuefile(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hookFn = __HookSlots[2242];
        if (__hookFn != null) { __hookFn(c, m); return; }
        STREAM_queuefile_Orig(c, m);
    }

    /// <summary>
    /// Takes the handle in A0 and three more arguments in A1 to A3, kept in S1 to S3. The 48-byte
    /// frame holds S0 to S3 at 24 to 36, RA at 40 and the output slots at 16 and 20. V0 returns
    /// zero when the handle is rejected or no free request exists, and otherwise the first word of
    /// the queued request.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void STREAM_queuefile_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, sp);
        ram.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        ram.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        ram.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        sp = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, sp);
        sp = c.SP;
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, c.A2, sp);
        ram.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        ram.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.RA = 2148523248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        validatehandle(c, m);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.A0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
            c.RA = 2148523268u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // getfreerequest gets the object pointer and returns a request pointer or zero. A0 is
            // set to request+20 before the zero test so it is ready for the next call.
            getfreerequest(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint request = c.S0;
            c.A0 = c.S0 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)20, c.A0, request);
            if (c.S0 == 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // The request word at 16 is cleared, then func_800F6A60 gets request+20, the
                // caller's second argument and 63. The third and fourth arguments go to offsets 88
                // and 92 before queuerequest receives the object and the request.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A2 = 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                ram.WriteU32(c.S0 + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 16u, 0u);
                c.RA = 2148523304u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800F6A60(c, m);
                c.A0 = ram.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                ram.WriteU32(c.S0 + 88u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 88u, c.S2);
                ram.WriteU32(c.S0 + 92u, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 92u, c.S3);
                c.RA = 2148523324u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                queuerequest(c, m);
                // SR is saved in A1 and replaced by itself ANDed with a mask that clears two bits.
                // The saved value is written back only after offset 40 has been tested and set, so
                // both steps happen while those bits are clear.
                c.A1 = c.SR;
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.At = 4294966270u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                uint status = c.A1;
                uint mask = c.At;
                c.T0 = status & mask;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 1, c.T0, status, mask);
                c.SR = c.T0;
                c.V1 = ram.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                c.A0 = ram.ReadU32(c.V1 + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 40u, c.A0);
                // A0 keeps the value seen at offset 40. If it was zero it becomes 1 here, and this
                // call then starts the object's next request below; if it was nonzero, the request
                // is only queued.
                if (c.A0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU32(c.V1 + 40u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 40u, c.V0);
                }
                c.SR = c.A1;
                if (c.A0 == 0u)
                {
                    c.A0 = ram.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.V0 = ram.ReadU32(c.A0 + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56u, c.V0);
                    // The flag STREAM_setgreedystate_Orig stored at offset 56 picks
                    // startnextrequest's second argument: the word at 48 when the flag is nonzero,
                    // the word at 44 when it is zero.
                    if (c.V0 != 0u)
                    {
                        c.A1 = ram.ReadU32(c.A0 + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 48u, c.A1);
                    }
                    else
                    {
                        c.A1 = ram.ReadU32(c.A0 + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 44u, c.A1);
                    }
                    c.RA = 2148523444u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    startnextrequest(c, m);
                }
                // The returned word at request offset 0 is read only after queuing and any start,
                // so it reflects the request as those calls left it.
                c.V0 = ram.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            }
        }
        c.RA = ram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S3 = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        sp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, sp);
    }

    /// <summary>
    /// When slot 2243 holds a delegate, it runs instead of STREAM_queuemem_Orig; otherwise the call
    /// falls through to that body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2243)]
    public static void STREAM_queuemem(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hookFn = __HookSlots[2243];
        if (__hookFn != null) { __hookFn(c, m); return; }
        STREAM_queuemem_Orig(c, m);
    }
}
