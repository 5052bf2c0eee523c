/*
 * Four routines each build a 12-word record in a 72-byte stack frame, zero it, and pass its
 * address in A0 to SPCH_AddEvent. The routines differ only in the code in the record's first word
 * (376 to 379) and in which argument values they copy in. Each `_Orig` method mirrors a MIPS
 * routine on the shared CpuContext registers and PSMemory, and saves RA at SP+64 across the call.
 * When Pgxp CPU tracking is on, every register or memory step is echoed to PgxpCpu with MIPS
 * register numbers (29 is SP, 31 is RA, 2 is V0). The HookSlot wrappers run a registered hook in
 * place of their `_Orig` body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds record 376. Word +20 is *A0, +24 is *A1, +28 is A2 itself and +32 is *A3. Word +36 is
    /// the word the pointer at SP+88 points to, +40 is the word at SP+92 itself, and +44 is the
    /// word the pointer at SP+96 points to. Words +48 to +60 stay zero. SP+88, +92 and +96 lie 16,
    /// 20 and 24 bytes into the caller's frame, because this frame is 72 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCHNFS_C_D_PERP_SIGHTED_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t0, t1, t2, t3;

        // The frame is 72 bytes. RA is stored at SP+64, just above the record area SP+16..SP+63,
        // so the clearing loop below does not overwrite it.
        t3 = c.SP;
        c.SP = c.SP - 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)(-72), c.SP, t3);
        mem.WriteU32(c.SP + 64u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // V1 counts down from 11 and V0 walks down from SP+60. The loop therefore stores zero 12
        // times, at SP+60, 56, … , 16, which clears the whole record before any field is filled.
        c.V1 = 11u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
        t3 = c.SP;
        c.V0 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 29, (short)60, c.V0, t3);
        while (true)
        {
            // The runtime is polled for interrupts on every pass of the loop.
            Interrupts.Poll(c, m);
            mem.WriteU32(c.V0, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
            t0 = c.V1;
            c.V1 = c.V1 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)(-1), c.V1, t0);
            // The decrement happens after the store, so the pass with V1 at 0 still clears SP+16.
            // Then V1 becomes -1 and the loop exits with V0 = SP+16.
            if ((int)c.V1 < 0)
            {
                break;
            }
            t1 = c.V0;
            c.V0 = c.V0 - 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t1);
        }
        // This leaves V0 at SP+12, a value that is overwritten on the next line and never used.
        t2 = c.V0;
        c.V0 = c.V0 - 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t2);
        // The record's first word is the event code, which is 376 here.
        c.V0 = 376u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, 376u);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.V0 = mem.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
        // A2 is stored as given, not read through, unlike A0, A1 and A3.
        mem.WriteU32(c.SP + 28u, c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        mem.WriteU32(c.SP + 24u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        c.V0 = mem.ReadU32(c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
        mem.WriteU32(c.SP + 32u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 32u, c.V0);
        // The pointer is loaded from the caller's frame and then dereferenced. Its target goes
        // into V1 and is stored at +36 a few lines below.
        c.V0 = mem.ReadU32(c.SP + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.SP + 88u, c.V0);
        c.V1 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V0, c.V1);
        // This caller-frame word is stored at +40 as it is, without being dereferenced.
        c.V0 = mem.ReadU32(c.SP + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.SP + 92u, c.V0);
        mem.WriteU32(c.SP + 40u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        c.V0 = mem.ReadU32(c.SP + 96u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.SP + 96u, c.V0);
        mem.WriteU32(c.SP + 36u, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.SP + 36u, c.V1);
        c.V0 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
        // A0 is set to the record's base, SP+16, which is the only argument SPCH_AddEvent receives
        // from here.
        t3 = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t3);
        mem.WriteU32(c.SP + 44u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 44u, c.V0);
        // RA is given a fixed constant before the call, the way a jump-and-link would set it.
        c.RA = 2148090624u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, 2148090624u);
        SPCH_AddEvent(c, m);
        // RA is reloaded from SP+64 and the 72 bytes are released. This restores the caller's RA
        // and SP no matter what SPCH_AddEvent did to those registers.
        c.RA = mem.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        t3 = c.SP;
        c.SP = c.SP + 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, t3);
    }

    /// <summary>
    /// This is the hook wrapper for slot 753. If __HookSlots[753] holds a delegate, only that
    /// delegate runs and func_80094310_Orig is skipped entirely. If it is null, the routine runs as
    /// normal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(753)]
    public static void func_80094310(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory>? hook = __HookSlots[753];
        if (hook is not null) { hook(c, m); return; }
        func_80094310_Orig(c, m);
        return;
    }

    /// <summary>
    /// Builds record 377 in the same cleared 12-word frame. Word +20 is *A0 and word +24 is A1
    /// itself. Every other word after the code stays zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094310_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t0, t1, t2, t3;
        
        t3 = c.SP;
        c.SP = c.SP - 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)(-72), c.SP, t3);
        mem.WriteU32(c.SP + 64u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        c.V1 = 11u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
        t3 = c.SP;
        c.V0 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 29, (short)60, c.V0, t3);
        while (true)
        {
            Interrupts.Poll(c, m);
            mem.WriteU32(c.V0, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
            t0 = c.V1;
            c.V1 = c.V1 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)(-1), c.V1, t0);
            if ((int)c.V1 < 0)
            {
                break;
            }
            t1 = c.V0;
            c.V0 = c.V0 - 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t1);
        }
        t2 = c.V0;
        c.V0 = c.V0 - 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t2);
        c.V0 = 377u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, 377u);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // The value *A0 is read before A0 is overwritten with the record address two lines below.
        // Reversing these two steps would lose the argument.
        c.V0 = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
        t2 = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t2);
        // A1 is stored directly, not dereferenced.
        mem.WriteU32(c.SP + 24u, c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, c.SP + 24u, c.A1);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        // This is a different fixed RA constant for this call site. As before, the saved RA at
        // SP+64 is restored after the call.
        c.RA = 2148090700u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, 2148090700u);
        SPCH_AddEvent(c, m);
        c.RA = mem.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        t3 = c.SP;
        c.SP = c.SP + 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, t3);
    }

    /// <summary>
    /// This is the hook wrapper for slot 754. A non-null __HookSlots[754] replaces
    /// func_8009435C_Orig completely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(754)]
    public static void func_8009435C(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory>? hook = __HookSlots[754];
        if (hook is not null) { hook(c, m); return; }
        func_8009435C_Orig(c, m);
        return;
    }

    /// <summary>
    /// Builds record 378. Words +20 to +32 match record 376: *A0, *A1, A2 and *A3. The handling of
    /// the caller's words is swapped, though. Word +36 takes the word at SP+88 as it is, +40
    /// dereferences the pointer at SP+92, and +44 dereferences the pointer at SP+96.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009435C_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t0, t1, t2, t3;
        
        t3 = c.SP;
        c.SP = c.SP - 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)(-72), c.SP, t3);
        mem.WriteU32(c.SP + 64u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // The loop counter here is T0 rather than V1, because V1 is used later to carry *A3. The
        // clearing itself is the same: 12 zero words from SP+60 down to SP+16.
        c.T0 = 11u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(8, c.T0);
        t3 = c.SP;
        c.V0 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 29, (short)60, c.V0, t3);
        while (true)
        {
            Interrupts.Poll(c, m);
            mem.WriteU32(c.V0, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
            t0 = c.T0;
            c.T0 = c.T0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(8, 8, (short)(-1), c.T0, t0);
            if ((int)c.T0 < 0)
            {
                break;
            }
            t1 = c.V0;
            c.V0 = c.V0 - 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t1);
        }
        t2 = c.V0;
        c.V0 = c.V0 - 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t2);
        c.V0 = 378u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, 378u);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.V0 = mem.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
        mem.WriteU32(c.SP + 28u, c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        mem.WriteU32(c.SP + 24u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        // The word at SP+88 is stored at +36 without being dereferenced. In record 376 this word
        // is followed as a pointer instead.
        c.V0 = mem.ReadU32(c.SP + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.SP + 88u, c.V0);
        c.V1 = mem.ReadU32(c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A3, c.V1);
        mem.WriteU32(c.SP + 36u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 36u, c.V0);
        // The word at SP+92 is dereferenced and its target goes to +40. Record 376 stores this
        // word as it is.
        c.V0 = mem.ReadU32(c.SP + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.SP + 92u, c.V0);
        mem.WriteU32(c.SP + 32u, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.SP + 32u, c.V1);
        c.V0 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
        mem.WriteU32(c.SP + 40u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        // The pointer at SP+96 is followed and its target is stored at +44, the same as in record
        // 376.
        c.V0 = mem.ReadU32(c.SP + 96u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.SP + 96u, c.V0);
        c.V0 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
        t3 = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t3);
        mem.WriteU32(c.SP + 44u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 44u, c.V0);
        c.RA = 2148090836u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, 2148090836u);
        SPCH_AddEvent(c, m);
        c.RA = mem.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        t3 = c.SP;
        c.SP = c.SP + 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, t3);
    }

    /// <summary>
    /// This is the hook wrapper for slot 755. A non-null __HookSlots[755] runs in place of
    /// func_800943E4_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(755)]
    public static void func_800943E4(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory>? hook = __HookSlots[755];
        if (hook is not null) { hook(c, m); return; }
        func_800943E4_Orig(c, m);
        return;
    }

    /// <summary>
    /// Builds record 379 with the same layout as record 377. The code is at +16, *A0 at +20 and A1
    /// itself at +24, and the rest of the 12 words stay zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800943E4_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t0, t1, t2, t3;
        
        t3 = c.SP;
        c.SP = c.SP - 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)(-72), c.SP, t3);
        mem.WriteU32(c.SP + 64u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        c.V1 = 11u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
        t3 = c.SP;
        c.V0 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 29, (short)60, c.V0, t3);
        while (true)
        {
            Interrupts.Poll(c, m);
            mem.WriteU32(c.V0, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
            t0 = c.V1;
            c.V1 = c.V1 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)(-1), c.V1, t0);
            if ((int)c.V1 < 0)
            {
                break;
            }
            t1 = c.V0;
            c.V0 = c.V0 - 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t1);
        }
        t2 = c.V0;
        c.V0 = c.V0 - 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)(-4), c.V0, t2);
        // Only this event code and the RA constant before the call differ from func_80094310_Orig.
        c.V0 = 379u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, 379u);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
        t2 = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t2);
        mem.WriteU32(c.SP + 24u, c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, c.SP + 24u, c.A1);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.RA = 2148090912u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, 2148090912u);
        SPCH_AddEvent(c, m);
        c.RA = mem.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        t3 = c.SP;
        c.SP = c.SP + 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, t3);
    }

    /// <summary>
    /// This is the hook wrapper for slot 756. It calls the delegate in __HookSlots[756] if one is
    /// set, and otherwise calls func_80094430_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(756)]
    public static void func_80094430(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory>? hook = __HookSlots[756];
        if (hook is not null) { hook(c, m); return; }
        func_80094430_Orig(c, m);
        return;
    }
}
