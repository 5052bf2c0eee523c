/*
 * Three routines work on one structure passed in A0, and each has a wrapper that lets a delegate
 * in __HookSlots replace it. _padSetActAlign calls a function whose address is loaded from a fixed
 * global word. When that call returns zero, it fills in the structure (byte 1 at offset 70, the A1
 * pointer at offset 32, two fixed addresses at offsets 20 and 24) and returns 1; otherwise it
 * returns 0. _padSetActAlign_snd copies the offset-32 word to offset 44 and sets the bytes at 53
 * and 54, while _padSetActAlign_rcv reads six bytes through the offset-32 pointer, fills six bytes
 * from offset 93 and sets offset 70 to 254. Each register and memory step is mirrored to PgxpCpu
 * while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using IMemory = RecompOne.Runtime.Memory.IMemory;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2411)]
    public static void _padSetActAlign(CpuContext c, IMemory m)
    {
        // Slot 2411 is read on every call, so installing or clearing a delegate takes effect on
        // the next call; a non-null delegate runs instead of the original body, which then does
        // not run at all.
        var target = __HookSlots[2411];
        if (target != null)
        {
            target(c, m);
            return;
        }

        _padSetActAlign_Orig(c, m);
    }

    /// <summary>
    /// Original body of <see cref="_padSetActAlign"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padSetActAlign_Orig(CpuContext c, IMemory m)
    {
        // The cast to PSMemory throws InvalidCastException if the IMemory passed in is of any
        // other type.
        var memory = (PSMemory)m;
        uint sp = c.SP;
        // Opens a 32-byte stack frame. S0, S1 and RA are saved at SP+16, +20 and +24 because S0
        // and S1 are overwritten below and RA is overwritten for the indirect call; all three are
        // restored from the same slots before SP is raised by 32 again.
        c.SP = c.SP - (uint)(short)32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-32, c.SP, (uint)sp); }
        memory.WriteU32(c.SP + (uint)(short)16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + (uint)(short)16, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); } // move $s0, $a0
        memory.WriteU32(c.SP + (uint)(short)20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)(short)20, c.S1); }
        // V0 is built from an upper half and a signed 16-bit offset, then replaced by the word
        // stored at that address, which becomes the call target.
        c.V0 = ((uint)32788 << 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = memory.ReadU32(c.V0 - (uint)(short)28796);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - (uint)(short)28796, c.V0); }
        memory.WriteU32(c.SP + (uint)(short)24, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)(short)24, c.RA); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); } // move $s1, $a1
        // RA is set to a fixed return address before Dispatcher.Call transfers control to the
        // address in V0; the branch below tests V0 as the call leaves it.
        c.RA = 2148558276;
        Dispatcher.Call(c, m, c.V0);
        // A nonzero V0 from the call leaves the structure untouched and returns 0.
        if (c.V0 != 0)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } // move $v0, $zero
        }
        else
        {
            // When the call returns zero, the result ends as 1 (the clear just before is
            // overwritten at once) and the structure at S0 is filled in.
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } // move $v0, $zero
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } // set $v0, 1
            c.V1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); } // set $v1, 1
            // Byte 1 at offset 70; _padSetActAlign_rcv writes 254 into this same field when it
            // finishes.
            memory.WriteU8(c.S0 + (uint)(short)70, (byte)(uint)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(uint)c.S0 + (uint)(short)70, c.V1); }
            // Both stored addresses share the upper half 32784<<16 and differ by 28 (26148 -
            // 26120); the first goes to offset 20 and the second to offset 24.
            c.V1 = ((uint)32784 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            var temp_s1_2 = c.V1;
            c.V1 = c.V1 + (uint)(short)26120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)26120, c.V1, (uint)temp_s1_2); }
            memory.WriteU32(c.S0 + (uint)(short)20, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + (uint)(short)20, c.V1); }
            c.V1 = ((uint)32784 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            var temp_s1_3 = c.V1;
            c.V1 = c.V1 + (uint)(short)26148;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)26148, c.V1, (uint)temp_s1_3); }
            // The caller's A1, kept in S1 since entry, is stored at offset 32; _snd and _rcv read
            // this word back when they are given the same structure, _rcv using it as a
            // byte-buffer pointer.
            memory.WriteU32(c.S0 + (uint)(short)32, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S0 + (uint)(short)32, c.S1); }
            memory.WriteU32(c.S0 + (uint)(short)24, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + (uint)(short)24, c.V1); }
        }
        // Restores RA, S1 and S0 from the slots written at entry, then releases the frame.
        c.RA = memory.ReadU32(c.SP + (uint)(short)24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (uint)(short)24, c.RA); }
        c.S1 = memory.ReadU32(c.SP + (uint)(short)20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + (uint)(short)20, c.S1); }
        c.S0 = memory.ReadU32(c.SP + (uint)(short)16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + (uint)(short)16, c.S0); }
        uint temp_sp;
        temp_sp = c.SP;
        c.SP = c.SP + (uint)(short)32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, (uint)temp_sp); }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2412)]
    public static void _padSetActAlign_snd(CpuContext c, IMemory m)
    {
        // Same hook check as above, for slot 2412.
        var target = __HookSlots[2412];
        if (target != null)
        {
            target(c, m);
            return;
        }

        _padSetActAlign_snd_Orig(c, m);
    }

    /// <summary>
    /// Original body of <see cref="_padSetActAlign_snd"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padSetActAlign_snd_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The offset-32 word is read before V0 is reused and is copied to offset 44 after the two
        // byte writes. No result is set explicitly, so V0 holds 6 on return.
        c.V1 = memory.ReadU32(c.A0 + (uint)(short)32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + (uint)(short)32, c.V1); }
        c.V0 = 77;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } // set $v0, 77
        memory.WriteU8(c.A0 + (uint)(short)54, (byte)(uint)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(uint)c.A0 + (uint)(short)54, c.V0); }
        c.V0 = 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } // set $v0, 6
        memory.WriteU8(c.A0 + (uint)(short)53, (byte)(uint)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(uint)c.A0 + (uint)(short)53, c.V0); }
        memory.WriteU32(c.A0 + (uint)(short)44, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + (uint)(short)44, c.V1); }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2413)]
    public static void _padSetActAlign_rcv(CpuContext c, IMemory m)
    {
        // Same hook check as above, for slot 2413.
        var target = __HookSlots[2413];
        if (target != null)
        {
            target(c, m);
            return;
        }

        _padSetActAlign_rcv_Orig(c, m);
    }

    /// <summary>
    /// Original body of <see cref="_padSetActAlign_rcv"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padSetActAlign_rcv_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The byte at offset 233 is the number of indices to process; zero skips both loops and
        // goes straight to writing 254 at offset 70.
        c.V0 = memory.ReadU8(c.A0 + (uint)(short)233);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == (uint)(uint)0)
        {
            c.T0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); } // move $t0, $zero
        }
        else
        {
            // T0 is the index being matched (0, 1, ...), T3 holds the 255 marker, and T2 advances
            // by 5 per index to reach a 5-byte record in the table whose pointer is at offset 4.
            c.T0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); } // move $t0, $zero
            c.T3 = 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); } // set $t3, 255
            c.T2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); } // move $t2, $zero
            while (true)
            {
                // Interrupts.Poll runs at the top of every loop iteration so pending interrupts
                // are serviced while these loops run.
                Interrupts.Poll(c, m);
                c.A1 = memory.ReadU32(c.A0 + (uint)(short)32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + (uint)(short)32, c.A1); }
                c.A3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); } // move $a3, $zero
                c.V1 = 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); } // set $v1, 5
                // Counts into A3 how many of the six buffer bytes equal the current index T0; V1
                // runs 5 down to 0, giving six passes.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 != (uint)(uint)c.T0)
                    {
                        var temp_a1_1 = c.A1;
                        c.A1 = c.A1 + (uint)(short)1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, (uint)temp_a1_1); }
                    }
                    else
                    {
                        var temp_a1_2 = c.A1;
                        c.A1 = c.A1 + (uint)(short)1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, (uint)temp_a1_2); }
                        var temp_a3 = c.A3;
                        c.A3 = c.A3 + (uint)(short)1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, (uint)temp_a3); }
                    }
                    var temp_v1_1 = c.V1;
                    c.V1 = c.V1 - (uint)(short)1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-1, c.V1, (uint)temp_v1_1); }
                } while ((int)c.V1 >= (int)0);
                // T1 is byte 2 of record T0 (table base + T0*5 + 2), and a zero there is raised to
                // 1, so the limit is at least 1. Example: T0=2 reads table+12.
                c.V0 = memory.ReadU32(c.A0 + (uint)(short)4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + (uint)(short)4, c.V0); }
                var temp_t2 = c.T2;
                var temp_v0 = c.V0;
                c.V0 = temp_t2 + temp_v0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 10, 2, c.V0, (uint)temp_t2, (uint)temp_v0); }
                c.T1 = memory.ReadU8(c.V0 + (uint)(short)2);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                // A1 is reset to the buffer start for the second pass over the same six bytes.
                c.A1 = memory.ReadU32(c.A0 + (uint)(short)32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + (uint)(short)32, c.A1); }
                if (c.T1 != (uint)(uint)0)
                {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); } // move $v1, $zero
                }
                else
                {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); } // move $v1, $zero
                    c.T1 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); } // set $t1, 1
                }
                // A2 walks from A0 in step with V1, so output slot i is A0+93+i, paired with
                // buffer byte i.
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); } // move $a2, $a0
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 != (uint)(uint)c.T0)
                    {
                        var temp_a1_3 = c.A1;
                        c.A1 = c.A1 + (uint)(short)1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, (uint)temp_a1_3); }
                    }
                    else
                    {
                        var temp_a1_4 = c.A1;
                        c.A1 = c.A1 + (uint)(short)1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, (uint)temp_a1_4); }
                        var temp_a3_1 = c.A3;
                        var temp_t1 = c.T1;
                        c.V0 = (int)temp_a3_1 < (int)temp_t1 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 9, c.V0, (uint)temp_a3_1, (uint)temp_t1); }
                        // A3 only drops inside the 255 branch, so the first match decides the
                        // outcome. If the match count is below T1, every matching slot gets 255;
                        // otherwise every matching slot gets T0. Example: T1=2 with index 0 at
                        // buffer bytes 1 and 4 gives A3=2, so slots 1 and 4 get 0; with a single
                        // match A3=1<2 and that slot gets 255. Slots whose byte matches no index
                        // keep their value.
                        if (c.V0 != (uint)(uint)0)
                        {
                            memory.WriteU8(c.A2 + (uint)(short)93, (byte)(uint)c.T3);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(uint)c.A2 + (uint)(short)93, c.T3); }
                            var temp_a3_2 = c.A3;
                            c.A3 = c.A3 - (uint)(short)1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)-1, c.A3, (uint)temp_a3_2); }
                        }
                        else
                        {
                            memory.WriteU8(c.A2 + (uint)(short)93, (byte)(uint)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(uint)c.A2 + (uint)(short)93, c.T0); }
                        }
                    }
                    var temp_v1_2 = c.V1;
                    c.V1 = c.V1 + (uint)(short)1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, (uint)temp_v1_2); }
                    // Stops once V1 reaches 6, after six bytes; A2 advances only when the loop
                    // continues, so it stays at A0+V1.
                    c.V0 = (int)c.V1 < (int)6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)6, c.V0, (uint)c.V1); }
                    if (c.V0 == (uint)(uint)0)
                    {
                        break;
                    }
                    var temp_a2 = c.A2;
                    c.A2 = c.A2 + (uint)(short)1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, (uint)temp_a2); }
                }
                var temp_a2_1 = c.A2;
                c.A2 = c.A2 + (uint)(short)1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, (uint)temp_a2_1); }
                // The count at offset 233 is re-read on every pass and compared as signed; the
                // outer loop ends once T0 is no longer below it.
                c.V0 = memory.ReadU8(c.A0 + (uint)(short)233);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                var temp_t0 = c.T0;
                c.T0 = c.T0 + (uint)(short)1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, (uint)temp_t0); }
                var temp_v0_1 = c.V0;
                c.V0 = (int)c.T0 < (int)temp_v0_1 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 2, c.V0, (uint)c.T0, (uint)temp_v0_1); }
                if (c.V0 == (uint)(uint)0)
                {
                    break;
                }
                var temp_t2_1 = c.T2;
                c.T2 = c.T2 + (uint)(short)5;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)5, c.T2, (uint)temp_t2_1); }
            }
            var temp_t2_2 = c.T2;
            c.T2 = c.T2 + (uint)(short)5;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)5, c.T2, (uint)temp_t2_2); }
        }
        // Offset 70 is set to 254 on both paths, and the routine returns 0 in V0.
        c.V0 = 254;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } // set $v0, 254
        memory.WriteU8(c.A0 + (uint)(short)70, (byte)(uint)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(uint)c.A0 + (uint)(short)70, c.V0); }
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } // move $v0, $zero
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2414)]
    public static void _padSetMainMode(CpuContext c, IMemory m)
    {
        // Runs the delegate in slot 2414 when one is installed, otherwise _padSetMainMode_Orig
        // with the same context and memory.
        var target = __HookSlots[2414];
        if (target != null)
        {
            target(c, m);
            return;
        }

        _padSetMainMode_Orig(c, m);
    }
}
