/*
 * Shuffles and steps through a table of 12-byte records whose length is the value returned by
 * func_801010DC. Each record holds a signed halfword span at offset 4, a start value at offset 6
 * and a running counter at offset 8. Both routines run on a CpuContext register file and a
 * PSMemory view of guest memory. They save the callee-saved registers they reuse in a stack frame
 * and restore them before returning, and they mirror each register step into Pgxp tracking when
 * CpuTracking is on. The randomizer swaps bytes in a run sized from each record's span. The
 * iterator advances the offset-8 counters like an odometer, with the last record changing fastest,
 * and the public entry points first check a hook slot for a replacement delegate.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
/// <summary>
/// For each record, reads the signed span N at offset 4 and performs N/2 swaps, rounded toward
/// zero, in a byte run starting at S7 plus the record count. Swap i exchanges byte i with the byte
/// at the offset that iSPCH_Rand returns when given N.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_RandomizeSentencePicks_Orig(CpuContext c, IMemory m)
{
    var __mem = (PSMemory)m;
    uint __sp0=c.SP;
    // Reserves a 56-byte frame whose slots at 16 through 48 hold S0–S7 and RA, so those registers
    // can carry loop state and be restored at exit.
    c.SP = (uint)(c.SP - 56);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(29,29,-56,c.SP,__sp0);}
    __mem.WriteU32(c.SP + 48, c.RA);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+48,c.RA);}
    __mem.WriteU32(c.SP + 44, c.S7);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(23,c.SP+44,c.S7);}
    __mem.WriteU32(c.SP + 40, c.S6);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(22,c.SP+40,c.S6);}
    __mem.WriteU32(c.SP + 36, c.S5);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(21,c.SP+36,c.S5);}
    __mem.WriteU32(c.SP + 32, c.S4);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(20,c.SP+32,c.S4);}
    __mem.WriteU32(c.SP + 28, c.S3);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(19,c.SP+28,c.S3);}
    __mem.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(18,c.SP+24,c.S2);}
    __mem.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+20,c.S1);}
    __mem.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+16,c.S0);}
    // RA is set to the guest return address of this call site before the callee runs.
    c.RA = 0x80101AA4u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
    func_801010DC(c, m);
    // S6 keeps the record count for the whole outer loop; a count of zero or less skips all the
    // work and only the frame is unwound.
    c.S6 = c.V0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(22,2,c.S6);}
    if ((int)c.S6 <= 0) { c.S5 = 0; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(21,0,c.S5);} }
    else {
    c.S5 = 0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(21,0,c.S5);}
    c.V0 = 0x80150000u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
    {
        var _a = c.V0;
        // S7 is the base of the byte run that the swaps operate on.
        c.S7 = (uint)(c.V0 - 26696);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(23,2,-26696,c.S7,_a);}
    }
    c.V0 = 0x80150000u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
    {
        var _a = c.V0;
        // S2 points at the first 12-byte record, 104 bytes above S7, and advances one record per
        // outer pass.
        c.S2 = (uint)(c.V0 - 26592);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(18,2,-26592,c.S2,_a);}
    }
    do {
        // Polled at the top of each loop pass so pending interrupts are serviced during long runs.
        Interrupts.Poll(c, m);
        c.S0 = 0; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(16,0,c.S0);}
        c.V0 = __mem.ReadU16((uint)(c.S2 + 4));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S2+4,c.V0);}
        c.V1 = (uint)((short)__mem.ReadU16((uint)(c.S2 + 6)));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(3,c.S2+6,c.V1);}
        {
            var _a = c.V0;
            // Shifting left 16 and then arithmetic right 16 sign-extends the offset-4 halfword
            // into S4; the logical shift by 31 below extracts its sign bit.
            c.V0 <<= 16;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(2,2,16,c.V0,_a);}
        }
        {
            var _a = c.V0;
            c.S4 = (uint)((int)c.V0 >> 16);
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sra(20,2,16,c.S4,_a);}
        }
        c.V1 = c.S6;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(3,22,c.V1);}
        {
            var _a = c.V0;
            c.V0 >>= 31;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Srl(2,2,31,c.V0,_a);}
        }
        {
            var _a = c.V0;
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero.
            c.V0 = (uint)((int)(uint)((int)c.S4 + (int)c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(2,20,2,c.V0,c.S4,_a);}
        }
        {
            var _a = c.V0;
            // For example, span 7 gives (7+0)>>1 = 3 swaps, while span -5 gives (-5+1)>>1 = -2, so
            // the inner loop is skipped.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sra(2,2,1,c.V0,_a);}
        }
        if ((int)c.V0 <= 0) { c.S1 = c.V1 + c.S7;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(17,3,23,c.S1,c.V1,c.S7);}}
        else {
        // S1 is the byte run's start: S7 plus the count held in S6.
        c.S1 = c.V1 + c.S7;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(17,3,23,c.S1,c.V1,c.S7);}
        c.S3 = c.V0;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(19,2,c.S3);}
        do {
            Interrupts.Poll(c, m);
            // iSPCH_Rand receives the span in A0, and its V0 result is used unchanged as a byte
            // offset from S1, so its range decides which bytes can be touched.
            c.A0 = c.S4;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(4,20,c.A0);}
            c.RA = 0x80101AF4u;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
            iSPCH_Rand(c, m);
            c.A0 = c.S1 + c.S0;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(4,17,16,c.A0,c.S1,c.S0);}
            {
                var _a = c.S1;
                var _b = c.V0;
                c.V0 = (uint)((int)(uint)((int)c.S1 + (int)c.V0));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(2,17,2,c.V0,_a,_b);}
            }
            // Both bytes are read before either is written, so the swap still holds when the
            // random offset equals S0.
            c.A1 = __mem.ReadU8((uint)(c.A0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Invalidate(5);}
            c.V1 = __mem.ReadU8((uint)(c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
            { var _a = c.S0; c.S0 = (uint)((int)(uint)((int)c.S0 + 1)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(16,16,1,c.S0,_a);} }
            __mem.WriteU8((uint)(c.A0), (byte)(c.V1));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.A0,c.V1);}
            __mem.WriteU8((uint)(c.V0), (byte)(c.A1));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.V0,c.A1);}
            // The inner loop repeats until S0 reaches the swap count in S3.
            c.V0 = (uint)(((int)c.S0 < (int)c.S3) ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Slt(2,16,19,c.V0,c.S0,c.S3);}
        } while (c.V0 != 0);
        }
        // S5 counts records. The loop exits once S5 reaches S6, and S2 advances by 12 bytes only
        // when another pass follows.
        c.S5 = (uint)((int)(uint)((int)c.S5 + 1)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(21,21,1,c.S5,c.S5-1u);}
        c.V0 = (uint)(((int)c.S5 < (int)c.S6) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Slt(2,21,22,c.V0,c.S5,c.S6);}
        if (c.V0 == 0) break;
        c.S2 = c.S2 + 12; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(18,18,12,c.S2,c.S2-12u);}
    } while (true);
    c.S2 = c.S2 + 12; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(18,18,12,c.S2,c.S2-12u);}
    }
    // Restores the saved registers from their frame slots and releases the frame, so the caller's
    // S registers and RA come back as they were.
    c.RA = __mem.ReadU32((uint)(c.SP + 48));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+48,c.RA);}
    c.S7 = __mem.ReadU32((uint)(c.SP + 44));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(23,c.SP+44,c.S7);}
    c.S6 = __mem.ReadU32((uint)(c.SP + 40));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(22,c.SP+40,c.S6);}
    c.S5 = __mem.ReadU32((uint)(c.SP + 36));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(21,c.SP+36,c.S5);}
    c.S4 = __mem.ReadU32((uint)(c.SP + 32));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(20,c.SP+32,c.S4);}
    c.S3 = __mem.ReadU32((uint)(c.SP + 28));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(19,c.SP+28,c.S3);}
    c.S2 = __mem.ReadU32((uint)(c.SP + 24));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(18,c.SP+24,c.S2);}
    c.S1 = __mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+20,c.S1);}
    c.S0 = __mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+16,c.S0);}
    { var _a = c.SP; c.SP = (uint)(c.SP + 56); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(29,29,56,c.SP,_a);} }
    return;
}

/// <summary>
/// Runs the delegate in hook slot 2328 when one is registered; otherwise it runs the built-in body,
/// passing the same context and memory either way.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2328)]
public static void iSPCH_IterateChoice(CpuContext c, IMemory m) { var h = __HookSlots[2328]; if (h != null) { h(c, m); } else { iSPCH_IterateChoice_Orig(c, m); } }

/// <summary>
/// Treats the records as digits of a mixed-radix counter. The offset-8 value of the last record is
/// incremented, and when it reaches start (offset 6) plus span (offset 4), it is reset to start and
/// the carry moves to the previous record. Returns 1 in V0 when a carry runs past the first record,
/// and 0 otherwise.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_IterateChoice_Orig(CpuContext c, IMemory m)
{
    var __mem = (PSMemory)m;
    uint __sp0=c.SP;
    c.SP = (uint)(c.SP - 24);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(29,29,-24,c.SP,__sp0);}
    __mem.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+16,c.S0);}
    __mem.WriteU32(c.SP + 20, c.RA);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+20,c.RA);}
    c.S0 = 0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(16,0,c.S0);}
    c.RA = 0x80101B6Cu;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
    func_801010DC(c, m);
    {
        var _a = c.V0;
        // A1 is the index of the last record, the digit that changes fastest.
        c.A1 = (uint)(c.V0 - 1);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(5,2,-1,c.A1,_a);}
    }
    c.V0 = 0x80150000u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
    {
        var _a = c.V0;
        c.V0 = (uint)(c.V0 - 26592);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(2,2,-26592,c.V0,_a);}
    }
        {
            var _a = c.A1;
            // V1 = base + A1*12, built as ((A1<<1)+A1)<<2; for A1 = 2 that is 24 bytes past the
            // base, the third record.
            c.V1 = c.A1 << 1;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(3,5,1,c.V1,_a);}
        }
        {
            var _a = c.V1;
            {
                var _b = c.A1;
                c.V1 = (uint)((int)(uint)((int)c.V1 + (int)c.A1));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(3,3,5,c.V1,_a,_b);}
            }
        }
        {
            var _a = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(3,3,2,c.V1,_a);}
        }
        {
            var _a = c.V1;
            {
                var _b = c.V0;
                c.V1 = (uint)((int)(uint)((int)c.V1 + (int)c.V0));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(3,3,2,c.V1,_a,_b);}
            }
        }
        c.A0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 4)));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(4,c.V1+4,c.A0);}
        c.V0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 6)));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(2,c.V1+6,c.V0);}
        c.A2 = c.S0;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(6,16,c.A2);}
        {
            var _a = c.V0;
            {
                var _b = c.A0;
                // A0 is the exclusive limit, start plus span; for example, start 2 with span 3
                // gives 5.
                c.A0 = (uint)((int)(uint)((int)c.V0 + (int)c.A0));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(4,2,4,c.A0,_a,_b);}
            }
        }
        while (true) {
            Interrupts.Poll(c, m);
            // The counter is incremented and stored before the limit test. With start 2 and span
            // 3, it steps 2, 3, 4, and the step to 5 triggers a reset.
            c.V0 = __mem.ReadU16((uint)(c.V1 + 8));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(2,c.V1+8,c.V0);}
            c.V0 = (uint)((int)(uint)((int)c.V0 + 1));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(2,2,1,c.V0,c.V0-1u);}
            __mem.WriteU16((uint)(c.V1 + 8), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sh(2,c.V1+8,c.V0);}
            {
                var _a = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(2,2,16,c.V0,_a);}
            }
            {
                var _a = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sra(2,2,16,c.V0,_a);}
            }
            {
                var _a = c.V0;
                // The incremented counter is compared as a signed value after sign extension.
                c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Slt(2,2,4,c.V0,_a,c.A0);}
            }
            if (c.V0 != 0) {
            // No carry: A2 = 1 ends the loop with S0 still 0.
            c.A2 = 1;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(6,c.A2);}
            }
            else {
            // Writing the offset-6 value back to offset 8 resets this digit to its start before
            // the carry moves on.
            c.V0 = __mem.ReadU16((uint)(c.V1 + 6));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(2,c.V1+6,c.V0);}
            { var _a = c.A1; c.A1 = (uint)((int)(uint)((int)c.A1 - 1)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(5,5,-1,c.A1,_a);} }
            __mem.WriteU16((uint)(c.V1 + 8), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sh(2,c.V1+8,c.V0);}
            // While records remain, V1 steps back one record and A2 stays 0, so the loop repeats
            // and increments that record's counter.
            if ((int)c.A1 >= 0) { c.V1 = (uint)((int)(uint)(c.V1 - 12)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(3,3,-12,c.V1,c.V1+12u);}}
            else {
            { var _a = c.V1; c.V1 = (uint)((int)(uint)((int)c.V1 - 12)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(3,3,-12,c.V1,_a);} }
            // The carry has passed the first record, so S0 = 1 becomes the return value and A2 = 1
            // ends the loop.
            c.A2 = 1;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(6,c.A2);}
            c.S0 = c.A2;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(16,6,c.S0);}
            }
            // The limit is recomputed for the record V1 now points at, ready for the next
            // increment.
            c.A0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 4)));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(4,c.V1+4,c.A0);}
            c.V0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 6)));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(2,c.V1+6,c.V0);}
            {
                var _a = c.V0;
                {
                    var _b = c.A0;
                    c.A0 = (uint)((int)(uint)((int)c.V0 + (int)c.A0));
                    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(4,2,4,c.A0,_a,_b);}
                }
            }
            }
            if (c.A2 != 0) break;
            c.V0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(2,16,c.V0);}
        }
    // V0 returns S0: 1 after a carry out of the first record, 0 otherwise.
    c.V0 = c.S0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(2,16,c.V0);}
    c.RA = __mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+20,c.RA);}
    c.S0 = __mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+16,c.S0);}
    { var _a = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(29,29,24,c.SP,_a);} }
    return;
}

/// <summary>
/// Runs the delegate in hook slot 2329 when one is registered; otherwise it calls
/// iSPCH_ChooseShortSentence_Orig.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2329)]
public static void iSPCH_ChooseShortSentence(CpuContext c, IMemory m) { var h = __HookSlots[2329]; if (h != null) { h(c, m); } else { iSPCH_ChooseShortSentence_Orig(c, m); } }

    }
}
