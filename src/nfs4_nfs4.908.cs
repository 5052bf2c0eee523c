/*
 * Emulates guest file-system routines, keeping each guest register in CpuContext and mirroring
 * every register operation into Pgxp tracking when it is on, using MIPS register numbers (29 is
 * SP, 31 is RA, 16 to 21 are S0 to S5). FILE_delbig_Orig and FILE_atomic_Orig share a table at
 * 0x80140000 - 572 = 0x8013FDC4, reading its words at +4, +8, +28 and +36. FILE_delbig_Orig
 * reserves an op record, flags it, unlinks a matching node from the list headed at +36, purges it,
 * then closes and queues a callback. FILE_atomic_Orig calls a guest function with table word +8
 * swapped, then runs iFILE_ExecCommand. The public entry points hand control to a registered hook
 * when one is set, else to the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a key in A0 plus values in A1 and A2, and returns in V0 the first word of the op
    /// record from reserveop after that word's bits 20 to 23 are set to 0xA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_delbig_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        uint saveSP = c.SP;
        // The 48-byte frame holds S0 to S5 at SP+16 to SP+36 and RA at SP+40; the epilogue reloads
        // them from the same slots.
        c.SP -= 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, saveSP);
        p.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        p.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        p.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        uint lui_v0_at = c.V0;
        // S3 is the table base 0x8013FDC4.
        c.S3 = c.V0 - 572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -572, c.S3, lui_v0_at);
        p.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        p.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        p.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The list head at base+36 is read before reserveop and kept in callee-saved S1 across the
        // call.
        c.S1 = p.ReadU32(c.S3 + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 36u, c.S1);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        // RA is set to a fixed guest address before each direct call, as a jal would leave it.
        c.RA = 0x800ED344u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.reserveop(c, m);
        c.A0 = 0xFF0F0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // S2 holds the record from reserveop; its words at 0, 8, 12, 16 and 20 are written below.
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        uint lui_a0_b4 = c.A0;
        c.A0 = c.A0 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, lui_a0_b4);
        c.A1 = p.ReadU32(c.S3 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 28u, c.A1);
        // The key handling starts only after A2 and A1 are stored at record+20 and record+16.
        c.V1 = p.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
        c.V0 = 0xA00000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.S2 + 20u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 20u, c.S0);
        p.WriteU32(c.S2 + 16u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S2 + 16u, c.S5);
        uint and_3v = c.V1;
        uint and_4b = c.A0;
        // With the mask 0xFF0FFFFF and then OR 0x00A00000, a word 0x12345678 becomes 0x12A45678:
        // only bits 20 to 23 change.
        c.V1 = and_3v & and_4b;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, and_3v, and_4b);
        uint or_3v = c.V1;
        uint or_2b = c.V0;
        c.V1 = or_3v | or_2b;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, or_3v, or_2b);
        p.WriteU32(c.S2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
        c.V0 = p.ReadU32(c.S4 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8u, c.V0);
        // A nonzero word at key+8 sets record+12 to 1; S0 is cleared on both paths because it
        // later marks the previous list node.
        if (c.V0 == 0u)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S2 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12u, c.V0);
        }
        // The entry count comes from base+4, and the signed test 0 < count skips the scan when the
        // count is zero or negative.
        c.A0 = p.ReadU32(c.S3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4u, c.A0);
        uint slt_16 = c.S0;
        uint slt_4 = c.A0;
        c.V0 = (int)slt_16 < (int)slt_4 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, slt_16, slt_4);
        bool openHandle = false;
        if (c.V0 == 0)
        {
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        else
        {
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // Scans entries of 76 bytes starting at the address read from base+28. An entry
            // matches when its address is nonzero, its word +8 is nonzero, and word +4 of the
            // struct its first word points to equals the key. Interrupts are polled each pass.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                if (c.A1 != 0u)
                {
                    c.V0 = p.ReadU32(c.A1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = p.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        c.V0 = p.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                        if (c.V0 == c.S4)
                        {
                            // V0 gets -2 in both arms, so the value is already set when the match
                            // leaves the loop.
                            c.V0 = 0xFFFFFFFEu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            openHandle = true;
                            break;
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFFEu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                uint addiu_3 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, addiu_3);
                uint slt2_3 = c.V1;
                uint slt2_4 = c.A0;
                c.V0 = (int)slt2_3 < (int)slt2_4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, slt2_3, slt2_4);
                // The loop ends after count entries; with count 3 it checks the entries at A1,
                // A1+76 and A1+152.
                if (c.V0 == 0)
                {
                    break;
                }
                uint addiu_5 = c.A1;
                c.A1 = c.A1 + 76u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 76, c.A1, addiu_5);
            }
            // Without a match A1 takes one more 76-byte step, ending at start + count*76, since
            // the exit test runs before the in-loop step.
            if (!openHandle)
            {
                uint addiu_5e = c.A1;
                c.A1 = c.A1 + 76u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 76, c.A1, addiu_5e);
            }
        }
        if (openHandle)
        {
            // A match stores -2 at record+8 and 1 at record+12.
            p.WriteU32(c.S2 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S2 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12u, c.V0);
        }
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // S3 is word +4 of the head node, read before the walk and later passed to FILE_close as
        // A0.
        c.S3 = p.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S1 + 4u, c.S3);
        bool found = false;
        if (c.S1 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Walks the list through the next pointer at +12, with S0 trailing as the previous
            // node, and stops at the first node whose word +4 equals the key.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
                if (c.V0 == c.S4)
                {
                    break;
                }
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                c.S1 = p.ReadU32(c.S1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 + 12u, c.S1);
            } while (c.S1 != 0u);
            if (c.S1 != 0u)
            {
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                found = true;
            }
            else
            {
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        if (!found)
        {
            // Reached only when the walk ends without a matching node, and it then stores 1 at
            // record+12.
            p.WriteU32(c.S2 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12u, c.V0);
        }
        // S0 still being zero means the match was the first node. 0x80140000 - 0x218 is the same
        // word as table base + 36, the head read at entry, and it is set to the matched node's next here.
        if (c.S0 == 0)
        {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = p.ReadU32(c.S1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 12u, c.V1);
            p.WriteU32(c.V0 - 0x218u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 0x218u, c.V1);
        }
        else
        {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU32(c.S1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12u, c.V0);
            // Otherwise the previous node's next pointer at +12 takes the matched node's next,
            // unlinking it from the middle of the list.
            p.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
        }
        // purgememadr is called first with the node's first word and then with the node itself.
        c.A0 = p.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.RA = 0x800ED44Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x800ED454u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.RA = 0x800ED464u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // FILE_close gets the head node's word +4, the caller's A1 saved in S5, and the record.
        nfs4_nfs4.FILE_close(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = 0x800F0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint addiu_a1 = c.A1;
        // 0x800F0000 - 11556 gives 0x800ED2DC, passed as A1 to FILE_callbackop along with
        // FILE_close's result in A0.
        c.A1 = c.A1 - 11556u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -11556, c.A1, addiu_a1);
        c.RA = 0x800ED474u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.FILE_callbackop(c, m);
        // The record's first word, including the 0xA nibble, is the return value.
        c.V0 = p.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        c.RA = p.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = p.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = p.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = p.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = p.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = p.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = p.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint addiu_sp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, addiu_sp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1919)]
    public static void FILE_atomic(CpuContext c, IMemory m)
    {
        // A hook in slot 1919 fully replaces the body; the _Orig routine runs only when the slot
        // is empty.
        var hook = __HookSlots[1919];
        if (hook != null) { hook(c, m); return; }
        FILE_atomic_Orig(c, m);
    }

    /// <summary>
    /// Calls the guest function whose address is in A0, with A2 and A3 as its first two arguments.
    /// During that call table word +8 holds A2. Afterwards it runs iFILE_ExecCommand with A0 = 0
    /// and returns the called function's V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_atomic_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        uint saveSP = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, saveSP);
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        c.A0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        p.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint lui_s0 = c.S0;
        c.S0 = c.S0 - 572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -572, c.S0, lui_s0);
        p.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        p.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The old value of base+8 is kept in callee-saved S1 so it survives the dispatched call.
        c.S1 = p.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 8u, c.S1);
        c.A1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
        p.WriteU32(c.S0 + 8u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 8u, c.A0);
        c.RA = 0x800ED4CCu;
        // Dispatcher.Call resolves the guest address in V0 at run time, since the target is not
        // fixed.
        Dispatcher.Call(c, m, c.V0);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // base+8 is restored right after the call, so the swapped value is seen only by code
        // running inside that call.
        p.WriteU32(c.S0 + 8u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8u, c.S1);
        // The called function's result moves to S0 so iFILE_ExecCommand cannot overwrite it before
        // it is returned.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x800ED4DCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.iFILE_ExecCommand(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = p.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = p.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = p.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint addiu_sp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, addiu_sp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1920)]
    public static void iFILE_ExecCommand(CpuContext c, IMemory m)
    {
        // Slot 1920 works like slot 1919: a registered hook runs instead of
        // iFILE_ExecCommand_Orig.
        var hook = __HookSlots[1920];
        if (hook != null) { hook(c, m); return; }
        iFILE_ExecCommand_Orig(c, m);
    }
}
