/*
 * Builds file-operation request blocks in emulated memory and runs them through iFILE_ExecCommand.
 * FILE_open_Orig and FILE_close_Orig each get a block pointer from reserveop. Each writes the
 * caller's arguments and a handle into fixed offsets of the block, and stores a code in bits 20–23
 * of its first word: 2 for open, 3 for close. Each returns that first word in V0 once the command
 * has run. FILE_close and FILE_read first check __HookSlots, so a registered hook can replace the
 * original body. When Pgxp.Pgxp.CpuTracking is on, each register or memory change is also reported
 * to PgxpCpu, which keeps that tracker in step with CpuContext.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    // void FILE_open(...)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_open_Orig(CpuContext c, IMemory m)
    {
        var ps1m = (PSMemory)m;
        // Opens a 40-byte frame. S0–S4 and RA are saved at SP+16..SP+36 and restored at the end
        // before SP moves back by 40, so callers get their callee-saved registers back unchanged.
        var __s = c.SP; c.SP -= 40; if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi((byte)29, (byte)29, -40, c.SP, __s); }
        ps1m.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)20, c.SP + 32, c.S4); }
        // The four arguments move into callee-saved registers (A0→S4, A1→S1, A2→S2, A3→S0) because
        // the calls below may overwrite A0–A3.
        c.S4 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)20, (byte)4, c.S4); }
        ps1m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)17, c.SP + 20, c.S1); }
        c.S1 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)17, (byte)5, c.S1); }
        ps1m.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)18, c.SP + 24, c.S2); }
        c.S2 = c.A2;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)18, (byte)6, c.S2); }
        ps1m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)16, c.SP + 16, c.S0); }
        c.S0 = c.A3;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)16, (byte)7, c.S0); }
        ps1m.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)31, c.SP + 36, c.RA); }
        ps1m.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)19, c.SP + 28, c.S3); }
        // RA is set to a fixed code address before each call, so the callee sees the link value
        // that call site would give it.
        c.RA = 0x800eccf8;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        reserveop(c, m);
        c.A0 = 0xff0f0000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui((byte)4, c.A0); }
        // S3 keeps the block pointer from reserveop for the rest of the method. Every later field
        // write and the final result read go through it.
        c.S3 = c.V0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)19, (byte)2, c.S3); }
        var __op = c.A0;
        // The mask 0xff0fffff clears only bits 20–23. ORed with 0x00200000 below, a word
        // 0x12345678 becomes 0x12045678 and then 0x12245678, so only that field changes, to 2.
        c.A0 = c.A0 | 0xffff;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori((byte)4, (byte)4, 0xffff, c.A0, __op); }
        c.V1 = ps1m.ReadU32(c.S3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)3, c.S3, c.V1); }
        c.V0 = 0x00200000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui((byte)2, c.V0); }
        // Arguments are stored in the block: A3 at +20, A1 at +24 and A2 at +16.
        ps1m.WriteU32(c.S3 + 20, c.S0);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)16, c.S3 + 20, c.S0); }
        ps1m.WriteU32(c.S3 + 24, c.S1);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)17, c.S3 + 24, c.S1); }
        ps1m.WriteU32(c.S3 + 16, c.S2);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)18, c.S3 + 16, c.S2); }
        var __r1056 = c.V1;
        var __r1057 = c.A0;
        c.V1 = __r1056 & __r1057;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise((byte)3, (byte)3, (byte)4, c.V1, __r1056, __r1057); }
        var __r1058 = c.V1;
        var __r1059 = c.V0;
        c.V1 = __r1058 | __r1059;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise((byte)3, (byte)3, (byte)2, c.V1, __r1058, __r1059); }
        ps1m.WriteU32(c.S3, c.V1);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)3, c.S3, c.V1); }
        c.RA = 0x800ecd28;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        // The result of reservehandle is stored at +36 on both branches. When it is zero, the
        // block also gets 2 at +12 and is passed to func_800EDA30 before the method goes on.
        reservehandle(c, m);
        if (c.V0 != 0)
        {
            ps1m.WriteU32(c.S3 + 36, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)2, c.S3 + 36, c.V0); }
        }
        else
        {
            ps1m.WriteU32(c.S3 + 36, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)2, c.S3 + 36, c.V0); }
            c.V0 = 0x00000002;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)2, c.V0); }
            ps1m.WriteU32(c.S3 + 12, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)2, c.S3 + 12, c.V0); }
            c.A0 = c.S3;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)4, (byte)19, c.A0); }
            c.RA = 0x800ecd40;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
            func_800EDA30(c, m);
        }
        c.A0 = c.S4;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)4, (byte)20, c.A0); }
        c.RA = 0x800ecd48;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        // strlen is called on the first argument, kept in S4. The length argument set below is the
        // fixed value 64.
        strlen(c, m);
        c.A1 = c.S4;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)5, (byte)20, c.A1); }
        // The handle is read back from +36 rather than taken from V0, because the calls since
        // reservehandle have overwritten V0.
        c.A0 = ps1m.ReadU32(c.S3 + 36);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)4, c.S3 + 36, c.A0); }
        c.A2 = 0x00000040;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)6, c.A2); }
        var __r1060 = c.A0;
        // func_800F6A60 is called with the handle plus 12 in A0, the first argument in A1 and 64
        // in A2.
        c.A0 = c.A0 + 12;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi((byte)4, (byte)4, 12, c.A0, __r1060); }
        c.RA = 0x800ecd5c;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        func_800F6A60(c, m);
        c.A0 = c.S3;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)4, (byte)19, c.A0); }
        c.RA = 0x800ecd64;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        iFILE_ExecCommand(c, m);
        // The result in V0 is the block's first word as it stands after iFILE_ExecCommand, so the
        // caller sees any change that command made there.
        c.V0 = ps1m.ReadU32(c.S3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)2, c.S3, c.V0); }
        c.RA = ps1m.ReadU32(c.SP + 36);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)31, c.SP + 36, c.RA); }
        c.S4 = ps1m.ReadU32(c.SP + 32);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)20, c.SP + 32, c.S4); }
        c.S3 = ps1m.ReadU32(c.SP + 28);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)19, c.SP + 28, c.S3); }
        c.S2 = ps1m.ReadU32(c.SP + 24);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)18, c.SP + 24, c.S2); }
        c.S1 = ps1m.ReadU32(c.SP + 20);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)17, c.SP + 20, c.S1); }
        c.S0 = ps1m.ReadU32(c.SP + 16);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)16, c.SP + 16, c.S0); }
        var __s1 = c.SP; c.SP += 40; if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi((byte)29, (byte)29, 40, c.SP, __s1); }
    }

    // void FILE_close(...)
    [HookSlot(1911)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_close(CpuContext c, IMemory m)
    {
        // A non-null entry in slot 1911 replaces the whole call and FILE_close_Orig does not run.
        // Otherwise the original body runs with the same context and memory.
        var __hook = nfs4_nfs4.__HookSlots[1911];
        if (__hook != null) { __hook(c, m); return; }
        FILE_close_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_close_Orig(CpuContext c, IMemory m)
    {
        var ps1m = (PSMemory)m;
        var __s = c.SP; c.SP -= 40; if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi((byte)29, (byte)29, -40, c.SP, __s); }
        ps1m.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)19, c.SP + 28, c.S3); }
        // A0, the handle, goes to S3, A1 to S0 and A2 to S1. This frame saves only S0–S3 and RA,
        // at SP+16..SP+32.
        c.S3 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)19, (byte)4, c.S3); }
        ps1m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)16, c.SP + 16, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)16, (byte)5, c.S0); }
        ps1m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)17, c.SP + 20, c.S1); }
        c.S1 = c.A2;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)17, (byte)6, c.S1); }
        ps1m.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)31, c.SP + 32, c.RA); }
        ps1m.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)18, c.SP + 24, c.S2); }
        c.RA = 0x800ecdb0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        reserveop(c, m);
        c.A0 = 0xff0f0000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui((byte)4, c.A0); }
        c.V1 = 0x80140000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui((byte)3, c.V1); }
        c.S2 = c.V0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)18, (byte)2, c.S2); }
        var __op = c.A0;
        c.A0 = c.A0 | 0xffff;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori((byte)4, (byte)4, 0xffff, c.A0, __op); }
        // A1 is loaded from the global word at 0x80140000 − 536 and is used below as the head of a
        // linked list of nodes. Zero means the list is empty and the search is skipped.
        c.A1 = ps1m.ReadU32(c.V1 - 536);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)5, c.V1 - 536, c.A1); }
        c.V1 = ps1m.ReadU32(c.S2);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)3, c.S2, c.V1); }
        c.V0 = 0x00300000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui((byte)2, c.V0); }
        // The block gets A1 at +16, A2 at +20 and the handle at +36.
        ps1m.WriteU32(c.S2 + 16, c.S0);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)16, c.S2 + 16, c.S0); }
        ps1m.WriteU32(c.S2 + 20, c.S1);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)17, c.S2 + 20, c.S1); }
        ps1m.WriteU32(c.S2 + 36, c.S3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)19, c.S2 + 36, c.S3); }
        var __r1061 = c.V1;
        var __r1062 = c.A0;
        c.V1 = __r1061 & __r1062;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise((byte)3, (byte)3, (byte)4, c.V1, __r1061, __r1062); }
        var __r1063 = c.V1;
        var __r1064 = c.V0;
        // The same bits 20–23 mask is applied as in open, but the field is set to 3.
        c.V1 = __r1063 | __r1064;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise((byte)3, (byte)3, (byte)2, c.V1, __r1063, __r1064); }
        // The updated first word is written on both branches before any call is made, so
        // func_800EDA30 and iFILE_ExecCommand see the code 3.
        if (c.A1 == 0)
        {
            ps1m.WriteU32(c.S2, c.V1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)3, c.S2, c.V1); }
        }
        else
        {
            ps1m.WriteU32(c.S2, c.V1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)3, c.S2, c.V1); }
            c.V1 = 0x00000003;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)3, c.V1); }
            do
            {
                // Interrupts are polled on every node, so pending interrupts can run during a long
                // list walk.
                Interrupts.Poll(c, m);
                c.V0 = ps1m.ReadU32(c.A1 + 4);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)2, c.A1 + 4, c.V0); }
                // A node matches when its word at +4 equals the handle. On a match the block gets
                // 3 at +12, func_800EDA30 is called with it, and the walk stops. Only the first
                // match is handled.
                if (c.V0 == c.S3)
                {
                    ps1m.WriteU32(c.S2 + 12, c.V1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw((byte)3, c.S2 + 12, c.V1); }
                    c.A0 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)4, (byte)18, c.A0); }
                    c.RA = 0x800ece08;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
                    func_800EDA30(c, m); break;
                }
                // The next node pointer is at +12. The walk ends when it reads zero.
                c.A1 = ps1m.ReadU32(c.A1 + 12);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)5, c.A1 + 12, c.A1); }
            } while (c.A1 != 0);
        }
        c.A0 = c.S2;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move((byte)4, (byte)18, c.A0); }
        c.RA = 0x800ece28;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const((byte)31, c.RA); }
        // iFILE_ExecCommand runs whether the list was empty, had no match, or matched.
        iFILE_ExecCommand(c, m);
        c.V0 = ps1m.ReadU32(c.S2);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)2, c.S2, c.V0); }
        c.RA = ps1m.ReadU32(c.SP + 32);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)31, c.SP + 32, c.RA); }
        c.S3 = ps1m.ReadU32(c.SP + 28);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)19, c.SP + 28, c.S3); }
        c.S2 = ps1m.ReadU32(c.SP + 24);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)18, c.SP + 24, c.S2); }
        c.S1 = ps1m.ReadU32(c.SP + 20);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)17, c.SP + 20, c.S1); }
        c.S0 = ps1m.ReadU32(c.SP + 16);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw((byte)16, c.SP + 16, c.S0); }
        var __s1 = c.SP; c.SP += 40; if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi((byte)29, (byte)29, 40, c.SP, __s1); }
    }

    // void FILE_read(...)
    [HookSlot(1912)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_read(CpuContext c, IMemory m)
    {
        // Dispatches through slot 1912 the same way: a registered hook replaces FILE_read_Orig
        // entirely.
        var __hook = nfs4_nfs4.__HookSlots[1912];
        if (__hook != null) { __hook(c, m); return; }
        FILE_read_Orig(c, m);
    }
}
