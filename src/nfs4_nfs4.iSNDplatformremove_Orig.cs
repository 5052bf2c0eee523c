/*
 * Reads tags from a stream through iSNDgettag, keeping the pointer that came with the last tag
 * 138. It then searches a table of 8-byte entries ending in 0xFFFFFFFF for the word at that
 * pointer. If the word is not found, it is written into the terminator slot and passed to
 * iSNDpsxfree when nonzero. Guest registers live in CpuContext and guest RAM in PSMemory, so
 * arguments and results travel in A0–A3 and V0. Each register or memory step is echoed to PgxpCpu
 * while CPU tracking is on. A hook dispatcher for iSNDplatformplay follows.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDplatformremove_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint prev = default(uint);
        uint addend = default(uint);
        bool restart = false;
        bool found = false;
        // Opens a 56-byte frame; S0–S3 and RA are saved at SP+32..48 and restored at the end in
        // the same layout.
        prev = c.SP;
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, prev);
        memory.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // S1 keeps the table base from the second argument for the rest of the call.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        memory.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // S0 stays 0 unless a tag 138 is read.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        memory.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        c.S3 = 254;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        memory.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        c.S2 = 138;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        memory.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        // The first argument is stored in its home slot above the frame, and A0 then points at
        // that slot, so iSNDgettag receives the slot's address rather than the value.
        memory.WriteU32(c.SP + 56, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 56, c.A0);
        prev = c.SP;
        c.A0 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, prev);
        // Both loops just call iSNDgettag again. A tag other than 138 or 254 restarts the outer
        // loop, which reloads only A1, while tag 138 reloads A0 and A1 itself.
        while (true)
        {
            Interrupts.Poll(c, m);
            prev = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, prev);
            restart = false;
            while (true)
            {
                Interrupts.Poll(c, m);
                prev = c.SP;
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, prev);
                prev = c.SP;
                c.A3 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 24, c.A3, prev);
                // Sets RA to the guest return address, as a jump-and-link would.
                c.RA = 2148582900u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDgettag(c, m);
                // A zero result from iSNDgettag ends the scan.
                if (c.V0 == 0) break;
                c.V0 = memory.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                if (c.V0 == c.S3) break;
                if (c.V0 != c.S2)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 56u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, prev);
                    restart = true;
                    break;
                }
                prev = c.SP;
                c.A0 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, prev);
                // Keeps the word iSNDgettag left at SP+24; if tag 138 appears more than once, the
                // last one wins.
                c.S0 = memory.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
                prev = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, prev);
            }
            if (!restart) break;
        }
        // If the first entry is already 0xFFFFFFFF, the search is skipped and the index stays 0.
        c.V1 = memory.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        if (c.V1 != c.V0)
        {
            c.A1 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.V1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
            c.V0 = memory.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // V1 advances 8 bytes before each compare, and A0 counts the entries passed. For
            // entries a, b, then the terminator, with no match, the loop exits with A0 = 1.
            while (true)
            {
                Interrupts.Poll(c, m);
                prev = c.V1;
                c.V1 = c.V1 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, prev);
                if (c.V0 == c.A1)
                {
                    found = true;
                    break;
                }
                c.V0 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                if (c.V0 == c.A2) break;
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
            }
            // Adds the last step, so A0 ends as the terminator's index: 2 in the a, b example.
            if (!found)
            {
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
            }
        }
        if (!found)
        {
            prev = c.A0;
            // Index times 8 plus the table base gives the terminator slot's address, S1+16 for
            // index 2.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, prev);
            c.V1 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            prev = c.V0;
            addend = c.S1;
            c.V0 = prev + addend;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, addend);
            memory.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            c.A0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // iSNDpsxfree is called only when the word is nonzero.
            if (c.A0 != 0)
            {
                c.RA = 2148583044u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDpsxfree(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }
        else
        {
            // On a match, nothing is written or freed. V0 is 0 on every return path.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.RA = memory.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S3 = memory.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = memory.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = memory.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = memory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        prev = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, prev);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2574)]
    public static void iSNDplatformplay(CpuContext c, IMemory m)
    {
        // A handler registered in hook slot 2574 replaces iSNDplatformplay_Orig entirely. If the
        // slot is null, the original runs.
        Action<CpuContext, IMemory> __h = __HookSlots[2574]; if (__h != null) { __h(c, m); return; } iSNDplatformplay_Orig(c, m);
    }
}
