/*
 * Emulated MIPS speech routines, each behind a hook wrapper. The wrapper looks up its hook slot
 * and runs the stored delegate instead of the body when one is set; otherwise it runs the matching
 * _Orig method. Each _Orig body works on the guest register file in CpuContext and on guest memory
 * through PSMemory. Every register or memory step is also reported to PgxpCpu when
 * Pgxp.CpuTracking is on. Deny, Grant and Ready all use the object passed in A0, its pointer at
 * offset 72 and the global structure whose address sits at GP+2108, and they hand speech requests
 * to SPCH_PlaySpeech.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled;
public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(832)]
    public static void func_80097E40(CpuContext c, IMemory m)
    {
        // The hook replaces the body outright, so a delegate here must do the register and stack
        // work itself. No _Orig code runs unless the delegate calls it.
        System.Action<CpuContext, IMemory> hook = __HookSlots[832];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_80097E40_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80097E40_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(833)]
    public static void Deny__Q26Speech15DispatchSpeaker(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory> hook = __HookSlots[833];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Deny__Q26Speech15DispatchSpeaker_Orig(c, m);
    }

    /// <summary>
    /// Builds and queues two speech requests when the object at offset 72 is present, then clears
    /// that object's word at offset 20. With a null pointer at 72 it only sets up and tears down
    /// the stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Deny__Q26Speech15DispatchSpeaker_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint sp = c.SP;
        // Opens a 32-byte frame and saves S0, S1 and RA at offsets 16, 20 and 24. They are
        // restored from the same slots before returning.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        memory.WriteU32(c.SP + 20, c.S1); // sw r17, 0x14(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 holds the incoming object pointer for the whole body, because A0 is overwritten as an
        // argument register before each call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(c.SP + 24, c.RA); // sw r31, 0x18(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0); // sw r16, 0x10(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = memory.ReadU32(c.S1 + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
        if (c.V0 != 0)
        {
            uint lhs, rhs, source;
            // Clears the word at offset 908 of the structure pointed to by GP+2108 before any
            // speech is built. Grant clears the same word.
            c.V0 = memory.ReadU32(c.GP + 2108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108, c.V0);
            memory.WriteU32(c.V0 + 908, 0); // sw r0, 0x38C(r2)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 908, 0u);
            c.V0 = memory.ReadU32(c.S1 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
            // Reads a signed 16-bit adjustment at 240 and a routine address at 244 from the table
            // at offset 76. It calls the routine with the object pointer plus that adjustment as
            // A0, and the result comes back in V0.
            c.A0 = (uint)(short)memory.ReadU16(c.V0 + 240);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
            c.V0 = memory.ReadU32(c.V0 + 244);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
            lhs = c.S1;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, lhs, rhs);
            c.RA = 2148105876; // jalr r2
            Dispatcher.Call(c, m, c.V0);
            // The same table pattern is applied to the object at offset 72, using its table's
            // entries at 136 and 140. The first call's result is kept in S0 because the second
            // call overwrites V0.
            c.V1 = memory.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
            c.A1 = memory.ReadU32(c.V1 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 76, c.A1);
            c.A0 = (uint)(short)memory.ReadU16(c.A1 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 136, c.A0);
            lhs = c.V1;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
            c.V1 = memory.ReadU32(c.A1 + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140, c.V1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148105920; // jalr r3
            Dispatcher.Call(c, m, c.V1);
            source = c.V0;
            // The second result is an index into words starting 8 bytes past the first result. For
            // example, index 3 shifts to 12, so the word is read from S0+12+8.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, source);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            c.A0 = memory.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8, c.A0);
            // Arguments for the intro request: A0 is the chosen word, A1 is the word at offset 56
            // and A2 is the address of offset 24. The chosen word is also stored at offset 60.
            c.A1 = memory.ReadU32(c.S1 + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 56, c.A1);
            source = c.S1;
            c.A2 = c.S1 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, 24, c.A2, source);
            memory.WriteU32(c.S1 + 60, c.A0); // sw r4, 0x3C(r17)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 60, c.A0);
            c.RA = 2148105948;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The intro request is built first and played, before the reply is chosen.
            SPCHNFS_D_C_INTRO_CALL(c, m);
            c.RA = 2148105956;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_PlaySpeech(c, m);
            c.V0 = memory.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
            c.V1 = memory.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 20, c.V1);
            // A zero word at offset 20 of the object at 72 selects the denied-backup reply; any
            // nonzero value goes to func_80093FE0. Both receive the address of that word.
            if (c.V1 == 0)
            {
                source = c.V0;
                c.A0 = c.V0 + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 20, c.A0, source);
                c.RA = 2148106004;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCHNFS_D_C_BKUP_REQUEST_DENIED_REPLY(c, m);
            }
            else
            {
                source = c.V0;
                c.A0 = c.V0 + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 20, c.A0, source);
                c.RA = 2148105988;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80093FE0(c, m);
            }

            c.RA = 2148106012;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_PlaySpeech(c, m);
            // The object pointer at 72 is reloaded, since the calls above may have changed
            // registers. Its word at 20 is then cleared, so the next Deny takes the zero path
            // unless something sets it again.
            c.V0 = memory.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
            memory.WriteU32(c.V0 + 20, 0); // sw r0, 0x14(r2)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20, 0u);
        }

        // Epilogue: restores RA, S1 and S0 from the frame and releases the 32 bytes.
        c.RA = memory.ReadU32(c.SP + 24); // lw r31, 0x18(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20); // lw r17, 0x14(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16); // lw r16, 0x10(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldSp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(834)]
    public static void Grant__Q26Speech15DispatchSpeaker(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory> hook = __HookSlots[834];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Grant__Q26Speech15DispatchSpeaker_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Grant__Q26Speech15DispatchSpeaker_Orig(CpuContext c, IMemory m)
    {
        // Builds and plays the grant reply only when the object at offset 72 exists and the word
        // at offset 904 of the GP+2108 structure is zero. In every other case it returns with only
        // the frame and the V0 changes.
        PSMemory memory = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        // The incoming pointer is copied to A1 so A0 is free for the first argument of the reply
        // call.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        memory.WriteU32(c.SP + 16, c.RA); // sw r31, 0x10(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = memory.ReadU32(c.A1 + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 72, c.V0);
        uint source;
        if (c.V0 == 0)
        {
            source = c.V0;
            c.V0 = c.V0 + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 20, c.V0, source);
        }
        else
        {
            source = c.V0;
            c.V0 = c.V0 + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 20, c.V0, source);
            if (c.V0 != 0)
            {
                // Offset 908 is cleared whether or not 904 is set. The value at 904 only decides
                // whether speech is produced.
                c.V0 = memory.ReadU32(c.GP + 2108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108, c.V0);
                c.V1 = memory.ReadU32(c.V0 + 904);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 904, c.V1);
                if (c.V1 != 0)
                {
                    memory.WriteU32(c.V0 + 908, 0); // sw r0, 0x38C(r2)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 908, 0u);
                }
                else
                {
                    memory.WriteU32(c.V0 + 908, 0); // sw r0, 0x38C(r2)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 908, 0u);
                    // Reply arguments: A0 is the address of offset 20 inside the object at 72, and
                    // A1 is the address of offset 28 in the incoming object.
                    c.A0 = memory.ReadU32(c.A1 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 72, c.A0);
                    source = c.A1;
                    c.A1 = c.A1 + 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, source);
                    source = c.A0;
                    c.A0 = c.A0 + 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, source);
                    c.RA = 2148106120;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCHNFS_D_C_RDBLK_SPBLT_GRANT_REPLY(c, m);
                    c.RA = 2148106128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCH_PlaySpeech(c, m);
                }
            }
        }

        c.RA = memory.ReadU32(c.SP + 16); // lw r31, 0x10(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(835)]
    public static void Ready__Q26Speech15DispatchSpeakerP8Car_tObj(CpuContext c, IMemory m)
    {
        System.Action<CpuContext, IMemory> hook = __HookSlots[835];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Ready__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Ready__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Ties a car to the speaker object in A0. It calls Mobile__6Speech with the car from A1.
        // If the result differs from the current pointer at offset 72, it copies state into the
        // new object and runs two table calls. It always ends by storing the speaker's own address
        // at offset 84 and 128 at offset 80.
        PSMemory memory = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        memory.WriteU32(c.SP + 20, c.S1); // sw r17, 0x14(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        memory.WriteU32(c.SP + 24, c.RA); // sw r31, 0x18(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0); // sw r16, 0x10(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2148106172;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Mobile__6SpeechP8Car_tObj(c, m);
        // A0 starts at 0 and becomes 1 only when the pointer at 72 is nonzero and differs from the
        // Mobile result. XOR gives zero for equal pointers, and the unsigned test 0 < x is true
        // for any nonzero x. For example, 0x1000 XOR 0x1000 gives 0, so A0 stays 0 and the
        // hand-over is skipped.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V1 = memory.ReadU32(c.S1 + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
        uint lhs, rhs;
        if (c.V1 == 0)
        {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        else
        {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            lhs = c.S0;
            rhs = c.V1;
            c.V0 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 16, 3, c.V0, lhs, rhs);
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs < rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 4, 2, c.A0, lhs, rhs);
        }

        if (c.A0 == 0)
        {
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Copies the word at offset 20 from the old object at 72 to the same offset in the new
            // object in S0.
            c.V0 = memory.ReadU32(c.V1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);
            memory.WriteU32(c.S0 + 20, c.V0); // sw r2, 0x14(r16)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
            c.V1 = memory.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
            c.V0 = memory.ReadU32(c.V1 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
            // Calls through the old object's table entries at 216 and 220, passing the old pointer
            // plus the adjustment. The result is then passed as A1 to the new object's entry at
            // 52, adjusted by the halfword at 48.
            c.A0 = (uint)(short)memory.ReadU16(c.V0 + 216);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
            c.V0 = memory.ReadU32(c.V0 + 220);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
            lhs = c.V1;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
            c.RA = 2148106256; // jalr r2
            Dispatcher.Call(c, m, c.V0);
            c.V1 = memory.ReadU32(c.S0 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 76, c.V1);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A0 = (uint)(short)memory.ReadU16(c.V1 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 48, c.A0);
            c.V1 = memory.ReadU32(c.V1 + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 52, c.V1);
            lhs = c.S0;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
            c.RA = 2148106284; // jalr r3
            Dispatcher.Call(c, m, c.V1);
            // V0 is reloaded with 128 after the calls, so offset 80 gets 128 on both paths.
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        memory.WriteU32(c.S1 + 84, c.S1); // sw r17, 0x54(r17)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S1 + 84, c.S1);
        memory.WriteU32(c.S1 + 80, c.V0); // sw r2, 0x50(r17)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 80, c.V0);
        c.RA = memory.ReadU32(c.SP + 24); // lw r31, 0x18(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20); // lw r17, 0x14(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16); // lw r16, 0x10(r29)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldSp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(836)]
    public static void PickVoice__6SpeechP8Car_tObj(CpuContext c, IMemory m)
    {
        // Uses hook slot 836 with the same replace-or-fall-through rule as the wrappers above.
        System.Action<CpuContext, IMemory> hook = __HookSlots[836];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        PickVoice__6SpeechP8Car_tObj_Orig(c, m);
    }
}
