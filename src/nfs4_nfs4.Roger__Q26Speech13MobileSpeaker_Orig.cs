/*
 * Runs the Roger and Bullhorn speaker routines as MIPS-style code over a shared CpuContext
 * register file and PSMemory, and gives Bullhorn and Purge hookable entry points. Each routine
 * builds a stack frame, saves the registers it changes, and restores them before returning. Both
 * routines first copy the word at offset 96 of the object in A0 into offset 908 of the structure
 * whose pointer sits at GP+2108, then make speech calls that end in SPCH_PlaySpeech. Arguments
 * pass in A0–A2 and results come back in V0, and indirect calls go through Dispatcher.Call with a
 * target read from a per-object table. When Pgxp.CpuTracking is on, most steps are mirrored to
 * PgxpCpu using MIPS register numbers, so the tracker follows the same values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Roger__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m)
    {
        // The cast gives typed reads and writes, but callees still receive the original m.
        var mem = (PSMemory)m;
        // The word at GP+2108 is a pointer, and the copy below writes into the structure it points
        // to.
        c.V0 = mem.ReadU32(c.GP + 2108);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 2108, c.V0);
        }
        // ss0 keeps the old SP because the tracker needs both the new and the previous value.
        var ss0 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -32, c.SP, ss0);
        }
        // The 32-byte frame holds S0 at 16, S1 at 20, S2 at 24 and RA at 28, and the epilogue
        // reloads the same slots, so these offsets must stay in step.
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        // S2 keeps the object pointer for the whole routine, because A0 is reused as an argument
        // for each call.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 28, c.RA);
        }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.V1 = mem.ReadU32(c.S2 + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S2 + 96, c.V1);
        }
        mem.WriteU32(c.V0 + 908, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 908, c.V1);
        }
        // A zero word at offset 72 leaves V1 at 0, which sends control to the shorter else branch
        // further down.
        c.V0 = mem.ReadU32(c.S2 + 72);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S2 + 72, c.V0);
        }
        if (c.V0 == 0)
        {
            c.V1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 0, c.V1);
            }
        }
        else
        {
            c.V1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 0, c.V1);
            }
            // RA is loaded with a fixed constant before each call, so any callee that reads RA
            // sees that value.
            c.RA = 2148112524u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A0 still holds the object here, and the V0 that Dispatch__6Speech returns becomes
            // the base for the table call below.
            Dispatch__6Speech(c, m);
            // This is the table call pattern: the word at +76 points to a table, the signed
            // halfword at +176 is added to the object pointer to form A0, and the word at +180 is
            // the target. For example, a halfword of 0xFFF8 sign-extends to -8, so A0 becomes
            // V0-8.
            c.V1 = mem.ReadU32(c.V0 + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V0 + 76, c.V1);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 176);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V1 + 176, c.A0);
            }
            c.V1 = mem.ReadU32(c.V1 + 180);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 + 180, c.V1);
            }
            var s0 = c.V0;
            var s1 = c.A0;
            c.A0 = s0 + s1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 2, 4, c.A0, s0, s1);
            }
            c.RA = 2148112552u;
            Dispatcher.Call(c, m, c.V1);
            c.V1 = mem.ReadU32(c.S2 + 72);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S2 + 72, c.V1);
            }
            // XOR is zero only when the call result equals the word at S2+72, and the unsigned
            // test V0 < 1 holds only for zero. For example, 0x1000 against 0x1000 gives 0, which
            // makes V1 equal 1.
            var s2 = c.V0;
            var s3 = c.V1;
            c.V0 = s2 ^ s3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, s2, s3);
            }
            var s4 = c.V0;
            c.V1 = c.V0 < 1 ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(3, 2, 1, c.V1, s4);
            }
        }
        // A nonzero V1 means the word at +72 was set and matched the result, and only then does
        // the longer sequence run.
        if (c.V1 != 0)
        {
            var s5 = c.S2;
            // S1 keeps S2+80 so that the later calls can take it as their A0.
            c.S1 = c.S2 + 80;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 18, 80, c.S1, s5);
            }
            c.RA = 2148112584u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SPCH_PlaySpeech(c, m);
            // This is the same table pattern on S2 with entries +240 and +244. Its V0 result is
            // used after the next call.
            c.V0 = mem.ReadU32(c.S2 + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 76, c.V0);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 240);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0 + 240, c.A0);
            }
            c.V0 = mem.ReadU32(c.V0 + 244);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 244, c.V0);
            }
            var s6 = c.S2;
            var s7 = c.A0;
            c.A0 = s6 + s7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 18, 4, c.A0, s6, s7);
            }
            c.RA = 2148112612u;
            Dispatcher.Call(c, m, c.V0);
            // A third table call goes through the object at S2+72 with entries +136 and +140. S0
            // keeps the previous call's result as the base of a word array.
            c.V1 = mem.ReadU32(c.S2 + 72);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S2 + 72, c.V1);
            }
            c.A1 = mem.ReadU32(c.V1 + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.V1 + 76, c.A1);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 136);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.A1 + 136, c.A0);
            }
            var s8 = c.V1;
            var s9 = c.A0;
            c.A0 = s8 + s9;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 3, 4, c.A0, s8, s9);
            }
            c.V1 = mem.ReadU32(c.A1 + 140);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A1 + 140, c.V1);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 2148112656u;
            Dispatcher.Call(c, m, c.V1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            var s10 = c.V0;
            // The result is scaled by 4 to index words. A result of 3 moves S0 by 12, and the read
            // at +8 then takes the word at the old S0+20.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, s10);
            }
            var s11 = c.S0;
            var s12 = c.V0;
            c.S0 = s11 + s12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(16, 16, 2, c.S0, s11, s12);
            }
            c.A1 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 8, c.A1);
            }
            var s13 = c.S2;
            c.A2 = c.S2 + 28;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 18, 28, c.A2, s13);
            }
            // The same word goes to S2+60 and is passed as A1 to SPCHNFS_C_A_CONFIRM, with A0 =
            // S2+80 and A2 = S2+28.
            mem.WriteU32(c.S2 + 60, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S2 + 60, c.A1);
            }
            c.RA = 2148112684u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SPCHNFS_C_A_CONFIRM(c, m);
            c.RA = 2148112692u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SPCH_PlaySpeech(c, m);
            c.V0 = mem.ReadU32(c.S2 + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 76, c.V0);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 216);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0 + 216, c.A0);
            }
            c.V0 = mem.ReadU32(c.V0 + 220);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 220, c.V0);
            }
            var s14 = c.S2;
            var s15 = c.A0;
            c.A0 = s14 + s15;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 18, 4, c.A0, s14, s15);
            }
            c.RA = 2148112720u;
            Dispatcher.Call(c, m, c.V0);
            // SetCar__Q26Speech7SpeakerP8Car_tObj receives the object and the result of the
            // +216/+220 table call.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 2, c.A1);
            }
            c.RA = 2148112732u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // SPCHNFS_C_C_IN_PURS_NEAR_PERP receives S2+80, S2+8, and the word at S2+48.
            c.A2 = mem.ReadU32(c.S2 + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.S2 + 48, c.A2);
            }
            var s16 = c.S2;
            c.A1 = c.S2 + 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 18, 8, c.A1, s16);
            }
            c.RA = 2148112748u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SPCHNFS_C_C_IN_PURS_NEAR_PERP(c, m);
        }
        else
        {
            // Without a match, only the +240/+244 call runs. The second word of the block it
            // returns (V0+4) is both stored at S2+60 and passed to SPCHNFS_C_A_CONFIRM.
            c.V0 = mem.ReadU32(c.S2 + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 76, c.V0);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 240);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0 + 240, c.A0);
            }
            c.V0 = mem.ReadU32(c.V0 + 244);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 244, c.V0);
            }
            var s17 = c.S2;
            var s18 = c.A0;
            c.A0 = s17 + s18;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 18, 4, c.A0, s17, s18);
            }
            c.RA = 2148112784u;
            Dispatcher.Call(c, m, c.V0);
            var s19 = c.S2;
            c.A0 = c.S2 + 80;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 18, 80, c.A0, s19);
            }
            c.A1 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.V0 + 4, c.A1);
            }
            var s20 = c.S2;
            c.A2 = c.S2 + 28;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 18, 28, c.A2, s20);
            }
            mem.WriteU32(c.S2 + 60, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S2 + 60, c.A1);
            }
            c.RA = 2148112804u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SPCHNFS_C_A_CONFIRM(c, m);
        }
        c.RA = 2148112812u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Both branches meet here for a final SPCH_PlaySpeech, and then the saved registers come
        // back from the frame.
        SPCH_PlaySpeech(c, m);
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 28, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        var ss = c.SP;
        // SP is restored last, after every reload that reads through it.
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, ss);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(854)]
    public static void Bullhorn__Q26Speech13MobileSpeaker(CpuContext c, IMemory m)
    {
        // A non-null hook in slot 854 replaces the whole routine and returns without running
        // Bullhorn__Q26Speech13MobileSpeaker_Orig.
        var hook = __HookSlots[854];
        if (hook != null) { hook(c, m); return; }
        Bullhorn__Q26Speech13MobileSpeaker_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Bullhorn__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // V1 takes the pointer here because V0 is about to receive the object's word at +96.
        c.V1 = mem.ReadU32(c.GP + 2108);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.GP + 2108, c.V1);
        }
        var ss0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, ss0);
        }
        // The 24-byte frame saves only RA, at offset 16.
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.V0 = mem.ReadU32(c.A0 + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 96, c.V0);
        }
        var s0 = c.A0;
        // A0 is advanced only after the +96 read, so both offsets are relative to the incoming
        // object pointer.
        c.A0 = c.A0 + 80;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 80, c.A0, s0);
        }
        mem.WriteU32(c.V1 + 908, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 908, c.V0);
        }
        c.RA = 2148112864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80094770 receives object+80, and SPCH_PlaySpeech follows right after it.
        func_80094770(c, m);
        c.RA = 2148112872u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        SPCH_PlaySpeech(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        var ss = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, ss);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(855)]
    public static void Purge__Q26Speech13MobileSpeaker(CpuContext c, IMemory m)
    {
        // A non-null hook in slot 855 takes over Purge. Otherwise
        // Purge__Q26Speech13MobileSpeaker_Orig runs.
        var hook = __HookSlots[855];
        if (hook != null) { hook(c, m); return; }
        Purge__Q26Speech13MobileSpeaker_Orig(c, m);
    }
}
