/*
 * Guest routines for an iterator-like object and the hook gates in front of them. The object's
 * word at offset 0 points to an array of signed 16-bit entries, and its word at offset 4 points to
 * a counter word that indexes that array. Increment and Decrement move the counter and wrap it at
 * a zero entry. Both then call AudioCmn_PlayPauseSound__Fi with 5 and set a fixed global word to
 * 1. The word at offset 8 points to a table, and func_800A7CE8 calls through it. State passes only
 * through CpuContext registers (arguments in A0–A3, result in V0) and guest memory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A7CA0_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        // A 24-byte stack frame is opened, and RA is stored at SP+16 because the call to
        // func_800A4910 overwrites RA. RA is reloaded from there before the frame is popped.
        var osp = c.SP;
        c.SP = c.SP - 24;
        // Each Pgxp line repeats the previous register or memory operation for the precision
        // tracker, passing register numbers and old and new values. These lines only run when
        // CpuTracking is set.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, osp);
        // V0 is built in two steps, the upper constant plus the 27368 offset. The constructor
        // further down stores the same base plus 27320 at the same offset 8.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var op = c.V0;
        c.V0 = c.V0 + 27368u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(27368)), c.V0, op);
        var op_1 = c.A1;
        // Only bit 0 of the second argument matters. For example, A1 = 3 becomes 1 and leads to
        // the call, while A1 = 2 becomes 0 and skips it.
        c.A1 = c.A1 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, unchecked((ushort)(1)), c.A1, op_1);
        b.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Both branches store V0 at A0+8. The flag only decides whether func_800A4910 runs
        // afterwards, with A0 still the object and A1 = 1.
        if (c.A1 == 0u)
        {
            b.WriteU32(c.A0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
        }
        else
        {
            b.WriteU32(c.A0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            // RA is set to the guest address the callee returns to, as a jal would do.
            c.RA = 2148170948u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A4910(c, m);
        }
        c.RA = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var osp_2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, osp_2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1053)]
    public static void Value__14tPListIterator7tPlayer(CpuContext c, IMemory m)
    {
        // A delegate installed in slot 1053 runs instead of the body, and the method returns at
        // once. Otherwise Value__14tPListIterator7tPlayer_Orig runs.
        var slot = __HookSlots[1053];
        if (slot != null) { slot(c, m); return; }
        Value__14tPListIterator7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Value__14tPListIterator7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        // This is a double load with no stack frame. The word at offset 4 is a pointer, and the
        // word it points to (the counter) is returned in V0.
        c.V0 = b.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1054)]
    public static void func_800A7CE8(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[1054];
        if (slot != null) { slot(c, m); return; }
        func_800A7CE8_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A7CE8_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        // S0 is saved at SP+16 and RA at SP+20, because S0 must hold the object across the
        // indirect call. Both are restored before the final load.
        var osp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, osp);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // V0 now points to the table stored at offset 8 of the object.
        c.V0 = b.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
        // The second argument passed to the called routine is 0xFFFFFFFF, which is -1 as a signed
        // value.
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // The signed halfword at table offset 16 is added to the object pointer to form the first
        // argument. The word at table offset 20 is the call target.
        c.A0 = unchecked((uint)((short)b.ReadU16(c.V0 + 16u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
        c.V0 = b.ReadU32(c.V0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
        var original_gpr_16 = c.S0;
        var original_gpr_4 = c.A0;
        c.A0 = original_gpr_16 + original_gpr_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, original_gpr_16, original_gpr_4);
        c.RA = 2148171028u;
        // Dispatcher.Call resolves the guest address in V0 at run time and runs that routine with
        // the current registers.
        Dispatcher.Call(c, m, c.V0);
        var original_gpr_2 = c.V0;
        // Only the low byte of the call's result is used as an index. For example, a result of
        // 0x103 gives 3, which becomes byte offset 6 into the halfword array at the object's
        // offset 0.
        c.V0 = c.V0 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, original_gpr_2);
        var original_gpr_2_2 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, original_gpr_2_2);
        c.V1 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.RA = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var original_gpr_2_3 = c.V0;
        var original_gpr_3 = c.V1;
        c.V0 = original_gpr_2_3 + original_gpr_3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, original_gpr_2_3, original_gpr_3);
        // The result is that array entry, sign-extended to 32 bits.
        c.V0 = unchecked((uint)((short)b.ReadU16(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
        var osp_2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, osp_2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1055)]
    public static void Increment__14tPListIterator7tPlayer(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[1055];
        if (slot != null) { slot(c, m); return; }
        Increment__14tPListIterator7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__14tPListIterator7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        var osp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, osp);
        b.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // V1 holds the counter's address, and the counter is incremented in place before it is
        // read back.
        c.V1 = b.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
        c.V0 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        var original_gpr_2 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, original_gpr_2);
        b.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        // The counter pointer and the incremented value are reloaded from memory, then used to
        // index the halfword array at offset 0 (two bytes per entry).
        c.A1 = b.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4u, c.A1);
        c.V0 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        var original_gpr_2_2 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, original_gpr_2_2);
        var original_gpr_2_3 = c.V0;
        var original_gpr_3 = c.V1;
        c.V0 = original_gpr_2_3 + original_gpr_3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, original_gpr_2_3, original_gpr_3);
        c.V0 = unchecked((uint)((short)b.ReadU16(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
        // A zero entry ends the array, so stepping onto it resets the counter to 0. For example,
        // with entries {4,7,0}, a counter of 1 becomes 2, entry 2 is 0, and the counter is stored
        // as 0.
        if (c.V0 == 0)
        {
            b.WriteU32(c.A1, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0u);
        }
        // The sound call with argument 5 happens on every step, whether or not the counter
        // wrapped.
        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148171148u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_PlayPauseSound__Fi(c, m);
        c.RA = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        // V0 = 1 is both stored to the fixed global word and left as the return value.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 6888u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 6888u, c.V0);
        var osp_2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, osp_2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1056)]
    public static void Decrement__14tPListIterator7tPlayer(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[1056];
        if (slot != null) { slot(c, m); return; }
        Decrement__14tPListIterator7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__14tPListIterator7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        var osp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, osp);
        b.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // V1 is the counter's address and V0 its current value.
        c.V1 = b.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
        c.V0 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // A non-zero counter simply goes down by one, with no check against the array.
        if (c.V0 != 0)
        {
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            var original_gpr_2_4 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, original_gpr_2_4);
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
        else
        {
            // At 0, the counter wraps forward instead. The loop starts by testing entry 1
            // (base+2), the entry after the current one.
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            c.V0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.V0 = unchecked((uint)((short)b.ReadU16(c.V0 + 2u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2u, c.V0);
            // The loop keeps advancing while the next entry is positive, which leaves the counter
            // on the last entry before a zero or negative one. For example, with {4,7,9,0}, the
            // counter becomes 1, then 2, and stops because entry 3 is 0. If entry 1 is ≤ 0, the
            // counter stays 0.
            while (unchecked((int)(c.V0)) > 0)
            {
                // Interrupts are polled on each pass so the runtime can service them while this
                // guest loop runs.
                Interrupts.Poll(c, m);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                var original_gpr_2 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, original_gpr_2);
                b.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.A1 = b.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4u, c.A1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                var original_gpr_2_2 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, original_gpr_2_2);
                var original_gpr_2_3 = c.V0;
                var original_gpr_3 = c.V1;
                c.V0 = original_gpr_2_3 + original_gpr_3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, original_gpr_2_3, original_gpr_3);
                // The +2 reads the entry after the new counter value, ready for the next loop
                // test.
                c.V0 = unchecked((uint)((short)b.ReadU16(c.V0 + 2u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2u, c.V0);
            }
        }
        // Both paths finish the same way as Increment: the sound call with 5, then the global word
        // set to 1, with 1 returned.
        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148171308u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_PlayPauseSound__Fi(c, m);
        c.RA = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 6888u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 6888u, c.V0);
        var osp_2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, osp_2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1057)]
    public static void __21tPListIteratorIndexedPsPiPc(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[1057];
        if (slot != null) { slot(c, m); return; }
        __21tPListIteratorIndexedPsPiPc_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __21tPListIteratorIndexedPsPiPc_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        var osp = c.SP;
        // The frame is 32 bytes. S0 holds the object and S1 keeps the fourth argument (A3) across
        // the base-constructor call. Both are restored along with RA.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, osp);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        b.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        c.RA = 2148171360u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first three arguments are still in A0–A2, so they pass through to
        // __14tPListIteratorPsPi unchanged.
        __14tPListIteratorPsPi(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var op = c.V1;
        c.V1 = c.V1 + 27320u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(27320)), c.V1, op);
        // This store comes after the base call, so it replaces whatever that call left at offset
        // 8. The fourth argument is then saved at offset 12, and V0 returns the object pointer.
        b.WriteU32(c.V0 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
        b.WriteU32(c.V0 + 12u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 12u, c.S1);
        c.RA = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var osp_2 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, osp_2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1058)]
    public static void func_800A7E88(CpuContext c, IMemory m)
    {
        // If slot 1058 holds a delegate, it runs and the method returns. Otherwise
        // func_800A7E88_Orig runs.
        var slot = __HookSlots[1058];
        if (slot != null) { slot(c, m); return; }
        func_800A7E88_Orig(c, m);
    }
}
