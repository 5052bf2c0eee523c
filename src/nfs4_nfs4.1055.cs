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
/// Shuffles the pick bytes inside each sentence group. For every 12-byte group record it swaps the
/// first count/2 bytes of that group's slice, each with the byte at the index returned by
/// iSPCH_Rand called with the count. RA and S0–S7 are saved and restored, so the caller sees them
/// unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_RandomizeSentencePicks_Orig(CpuContext c, IMemory m)
{
    var __mem = (PSMemory)m;
    uint __sp0=c.SP;
    // 56-byte frame whose save slots at 16..48 are read back at the same offsets below. Any change
    // here must move both sides together.
    c.SP = (uint)(c.SP - 56);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:29,s:29,i:-56,uv:c.SP,oldS:__sp0);}
    __mem.WriteU32(c.SP + 48, c.RA);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:31,a:c.SP+48,v:c.RA);}
    __mem.WriteU32(c.SP + 44, c.S7);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:23,a:c.SP+44,v:c.S7);}
    __mem.WriteU32(c.SP + 40, c.S6);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:22,a:c.SP+40,v:c.S6);}
    __mem.WriteU32(c.SP + 36, c.S5);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:21,a:c.SP+36,v:c.S5);}
    __mem.WriteU32(c.SP + 32, c.S4);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:20,a:c.SP+32,v:c.S4);}
    __mem.WriteU32(c.SP + 28, c.S3);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:19,a:c.SP+28,v:c.S3);}
    __mem.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:18,a:c.SP+24,v:c.S2);}
    __mem.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:17,a:c.SP+20,v:c.S1);}
    __mem.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:16,a:c.SP+16,v:c.S0);}
    // RA holds the guest return address the callee would see. Keep it in step with the call that
    // follows.
    c.RA = 0x80101AA4u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(u:31,v:c.RA);}
    func_801010DC(c, m);
    c.S6 = c.V0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:22,s:2,v:c.S6);}
    // A zero or negative group count skips all shuffling. Only S5 is cleared on that path.
    if ((int)c.S6 <= 0) { c.S5 = 0; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:21,s:0,v:c.S5);} }
    else {
    c.S5 = 0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:21,s:0,v:c.S5);}
    c.V0 = 0x80150000u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lui(u:2,v:c.V0);}
    {
        var _a = c.V0;
        // S7 is the base of the pick-byte table. S2 walks the 12-byte group records, one per outer
        // pass.
        c.S7 = (uint)(c.V0 - 26696);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:23,s:2,i:-26696,uv:c.S7,oldS:_a);}
    }
    c.V0 = 0x80150000u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lui(u:2,v:c.V0);}
    {
        var _a = c.V0;
        c.S2 = (uint)(c.V0 - 26592);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:18,s:2,i:-26592,uv:c.S2,oldS:_a);}
    }
    do {
        Interrupts.Poll(c, m);
        c.S0 = 0; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:16,s:0,v:c.S0);}
        // Field +4 is the group's pick count and +6 its start offset into the pick table. Both are
        // signed 16-bit.
        c.V0 = __mem.ReadU16((uint)(c.S2 + 4));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:2,a:c.S2+4,v:c.V0);}
        c.V1 = (uint)((short)__mem.ReadU16((uint)(c.S2 + 6)));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:3,a:c.S2+6,v:c.V1);}
        {
            var _a = c.V0;
            c.V0 <<= 16;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(d:2,t:2,shift:16,v:c.V0,oldT:_a);}
        }
        {
            var _a = c.V0;
            c.S4 = (uint)((int)c.V0 >> 16);
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sra(d:20,t:2,shift:16,v:c.S4,oldT:_a);}
        }
        c.V1 = c.S6;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:3,s:22,v:c.V1);}
        {
            // Adding the sign bit before the shift makes the halving round toward zero. A count of
            // 5 gives 2 swaps, and -3 gives -1, so no swaps.
            var _a = c.V0;
            c.V0 >>= 31;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Srl(d:2,t:2,shift:31,v:c.V0,oldT:_a);}
        }
        {
            var _a = c.V0;
            c.V0 = (uint)((int)(uint)((int)c.S4 + (int)c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:2,s:20,t:2,v:c.V0,oldS:c.S4,oldT:_a);}
        }
        {
            var _a = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sra(d:2,t:2,shift:1,v:c.V0,oldT:_a);}
        }
        // Both branches build the slice pointer. Only a positive swap count enters the inner loop.
        if ((int)c.V0 <= 0) { c.S1 = c.V1 + c.S7;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:17,s:3,t:23,v:c.S1,oldS:c.V1,oldT:c.S7);}}
        else {
        c.S1 = c.V1 + c.S7;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:17,s:3,t:23,v:c.S1,oldS:c.V1,oldT:c.S7);}
        c.S3 = c.V0;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:19,s:2,v:c.S3);}
        do {
            Interrupts.Poll(c, m);
            c.A0 = c.S4;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:4,s:20,v:c.A0);}
            c.RA = 0x80101AF4u;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(u:31,v:c.RA);}
            iSPCH_Rand(c, m);
            c.A0 = c.S1 + c.S0;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:4,s:17,t:16,v:c.A0,oldS:c.S1,oldT:c.S0);}
            {
                var _a = c.S1;
                var _b = c.V0;
                c.V0 = (uint)((int)(uint)((int)c.S1 + (int)c.V0));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:2,s:17,t:2,v:c.V0,oldS:_a,oldT:_b);}
            }
            // Both bytes are read before either is written, so the swap still holds when the
            // random index equals S0.
            c.A1 = __mem.ReadU8((uint)(c.A0));
            // Byte loads carry no tracked precision, so the tracker drops these registers.
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Invalidate(i:5);}
            c.V1 = __mem.ReadU8((uint)(c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Invalidate(i:3);}
            { var _a = c.S0; c.S0 = (uint)((int)(uint)((int)c.S0 + 1)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:16,s:16,i:1,uv:c.S0,oldS:_a);} }
            __mem.WriteU8((uint)(c.A0), (byte)(c.V1));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.InvalidateMem(a:c.A0,v:c.V1);}
            __mem.WriteU8((uint)(c.V0), (byte)(c.A1));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.InvalidateMem(a:c.V0,v:c.A1);}
            c.V0 = (uint)(((int)c.S0 < (int)c.S3) ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Slt(d:2,s:16,t:19,v:c.V0,oldS:c.S0,oldT:c.S3);}
        } while (c.V0 != 0);
        }
        // S5 counts finished groups, and the walk stops after S6 of them.
        c.S5 = (uint)((int)(uint)((int)c.S5 + 1)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:21,s:21,i:1,uv:c.S5,oldS:c.S5-1u);}
        c.V0 = (uint)(((int)c.S5 < (int)c.S6) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Slt(d:2,s:21,t:22,v:c.V0,oldS:c.S5,oldT:c.S6);}
        if (c.V0 == 0) break;
        c.S2 = c.S2 + 12; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:18,s:18,i:12,uv:c.S2,oldS:c.S2-12u);}
    } while (true);
    c.S2 = c.S2 + 12; if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:18,s:18,i:12,uv:c.S2,oldS:c.S2-12u);}
    }
    c.RA = __mem.ReadU32((uint)(c.SP + 48));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:31,a:c.SP+48,v:c.RA);}
    c.S7 = __mem.ReadU32((uint)(c.SP + 44));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:23,a:c.SP+44,v:c.S7);}
    c.S6 = __mem.ReadU32((uint)(c.SP + 40));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:22,a:c.SP+40,v:c.S6);}
    c.S5 = __mem.ReadU32((uint)(c.SP + 36));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:21,a:c.SP+36,v:c.S5);}
    c.S4 = __mem.ReadU32((uint)(c.SP + 32));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:20,a:c.SP+32,v:c.S4);}
    c.S3 = __mem.ReadU32((uint)(c.SP + 28));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:19,a:c.SP+28,v:c.S3);}
    c.S2 = __mem.ReadU32((uint)(c.SP + 24));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:18,a:c.SP+24,v:c.S2);}
    c.S1 = __mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:17,a:c.SP+20,v:c.S1);}
    c.S0 = __mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:16,a:c.SP+16,v:c.S0);}
    { var _a = c.SP; c.SP = (uint)(c.SP + 56); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:29,s:29,i:56,uv:c.SP,oldS:_a);} }
    return;
}

/// <summary>
/// Runs the hook installed in slot 2328 when there is one, otherwise the built-in routine.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2328)]
public static void iSPCH_IterateChoice(CpuContext c, IMemory m) { var h = __HookSlots[2328]; if (h != null) { h(c, m); } else { iSPCH_IterateChoice_Orig(c, m); } }

/// <summary>
/// Steps the choice counters like an odometer, starting at the last record. Each record's counter
/// at +8 runs from its start (+6) up to start+count (+4), exclusive. Returns 1 in V0 only when the
/// carry runs past the first record, meaning every counter has wrapped; otherwise it returns 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_IterateChoice_Orig(CpuContext c, IMemory m)
{
    var __mem = (PSMemory)m;
    uint __sp0=c.SP;
    c.SP = (uint)(c.SP - 24);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:29,s:29,i:-24,uv:c.SP,oldS:__sp0);}
    __mem.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:16,a:c.SP+16,v:c.S0);}
    __mem.WriteU32(c.SP + 20, c.RA);
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sw(u:31,a:c.SP+20,v:c.RA);}
    c.S0 = 0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:16,s:0,v:c.S0);}
    c.RA = 0x80101B6Cu;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(u:31,v:c.RA);}
    func_801010DC(c, m);
    {
        var _a = c.V0;
        // A1 is the index of the last record.
        c.A1 = (uint)(c.V0 - 1);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:5,s:2,i:-1,uv:c.A1,oldS:_a);}
    }
    c.V0 = 0x80150000u;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lui(u:2,v:c.V0);}
    {
        var _a = c.V0;
        c.V0 = (uint)(c.V0 - 26592);
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:2,s:2,i:-26592,uv:c.V0,oldS:_a);}
    }
        {
            var _a = c.A1;
            // (A1*2 + A1)*4 = A1*12 gives the record offset. Index 3 gives 36.
            c.V1 = c.A1 << 1;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(d:3,t:5,shift:1,v:c.V1,oldT:_a);}
        }
        {
            var _a = c.V1;
            {
                var _b = c.A1;
                c.V1 = (uint)((int)(uint)((int)c.V1 + (int)c.A1));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:3,s:3,t:5,v:c.V1,oldS:_a,oldT:_b);}
            }
        }
        {
            var _a = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(d:3,t:3,shift:2,v:c.V1,oldT:_a);}
        }
        {
            var _a = c.V1;
            {
                var _b = c.V0;
                c.V1 = (uint)((int)(uint)((int)c.V1 + (int)c.V0));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:3,s:3,t:2,v:c.V1,oldS:_a,oldT:_b);}
            }
        }
        c.A0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 4)));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:4,a:c.V1+4,v:c.A0);}
        c.V0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 6)));
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:2,a:c.V1+6,v:c.V0);}
        c.A2 = c.S0;
        if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:6,s:16,v:c.A2);}
        {
            var _a = c.V0;
            {
                var _b = c.A0;
                // A0 is the exclusive end of this counter's range.
                c.A0 = (uint)((int)(uint)((int)c.V0 + (int)c.A0));
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:4,s:2,t:4,v:c.A0,oldS:_a,oldT:_b);}
            }
        }
        while (true) {
            Interrupts.Poll(c, m);
            // The counter is stored as 16 bits and compared sign-extended.
            c.V0 = __mem.ReadU16((uint)(c.V1 + 8));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:2,a:c.V1+8,v:c.V0);}
            c.V0 = (uint)((int)(uint)((int)c.V0 + 1));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:2,s:2,i:1,uv:c.V0,oldS:c.V0-1u);}
            __mem.WriteU16((uint)(c.V1 + 8), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sh(t:2,a:c.V1+8,v:c.V0);}
            {
                var _a = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sll(d:2,t:2,shift:16,v:c.V0,oldT:_a);}
            }
            {
                var _a = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sra(d:2,t:2,shift:16,v:c.V0,oldT:_a);}
            }
            {
                var _a = c.V0;
                // Example: start 10 and count 3 give 10, 11, 12. Reaching 13 resets the counter to
                // 10 and carries into the previous record.
                c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Slt(d:2,s:2,t:4,v:c.V0,oldS:_a,oldT:c.A0);}
            }
            // No carry, so the loop stops with the result still 0.
            if (c.V0 != 0) {
            c.A2 = 1;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(u:6,v:c.A2);}
            }
            else {
            c.V0 = __mem.ReadU16((uint)(c.V1 + 6));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:2,a:c.V1+6,v:c.V0);}
            { var _a = c.A1; c.A1 = (uint)((int)(uint)((int)c.A1 - 1)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:5,s:5,i:-1,uv:c.A1,oldS:_a);} }
            __mem.WriteU16((uint)(c.V1 + 8), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Sh(t:2,a:c.V1+8,v:c.V0);}
            // The carry moves to the previous record. Once the index drops below 0, every counter
            // has wrapped and the result becomes 1.
            if ((int)c.A1 >= 0) { c.V1 = (uint)((int)(uint)(c.V1 - 12)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:3,s:3,i:-12,uv:c.V1,oldS:c.V1+12u);}}
            else {
            { var _a = c.V1; c.V1 = (uint)((int)(uint)((int)c.V1 - 12)); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:3,s:3,i:-12,uv:c.V1,oldS:_a);} }
            c.A2 = 1;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Const(u:6,v:c.A2);}
            c.S0 = c.A2;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:16,s:6,v:c.S0);}
            }
            // Reloads the range for the record the carry moved to.
            c.A0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 4)));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:4,a:c.V1+4,v:c.A0);}
            c.V0 = (uint)((short)__mem.ReadU16((uint)(c.V1 + 6)));
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lh(u:2,a:c.V1+6,v:c.V0);}
            {
                var _a = c.V0;
                {
                    var _b = c.A0;
                    c.A0 = (uint)((int)(uint)((int)c.V0 + (int)c.A0));
                    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Add(d:4,s:2,t:4,v:c.A0,oldS:_a,oldT:_b);}
                }
            }
            }
            if (c.A2 != 0) break;
            c.V0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:2,s:16,v:c.V0);}
        }
    c.V0 = c.S0;
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Move(d:2,s:16,v:c.V0);}
    c.RA = __mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:31,a:c.SP+20,v:c.RA);}
    c.S0 = __mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Lw(u:16,a:c.SP+16,v:c.S0);}
    { var _a = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.Pgxp.CpuTracking){PgxpCpu.Addi(u:29,s:29,i:24,uv:c.SP,oldS:_a);} }
    return;
}

/// <summary>
/// Runs the hook installed in slot 2329 when there is one, otherwise the built-in routine.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2329)]
public static void iSPCH_ChooseShortSentence(CpuContext c, IMemory m) { var h = __HookSlots[2329]; if (h != null) { h(c, m); } else { iSPCH_ChooseShortSentence_Orig(c, m); } }

    }
}
