/*
 * Emulates a group of memory-card routines that share one state area in emulated RAM. Each public
 * method is a hook shim: it runs a registered replacement if there is one, or else its _Orig body.
 * Each _Orig body replays MIPS instructions on the CpuContext registers and PSMemory, taking
 * arguments in A0–A3 and returning a result in V0. MCRD_getcard maps a card number to a 616-byte
 * card block and stores a port value at base+60. MCRD_fileexists and bravelixMemCardGrabBlocks
 * both start from that block and work on its fifteen 40-byte directory entries, while
 * iMCRD_timersub counts down eight words in the same area.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Hook-friendly shim for <c>MCRD_fileexists</c>.
    /// Set slot 903 to replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(903)]
    public static void MCRD_fileexists(CpuContext c, IMemory m)
    {
        // A non-null delegate in the slot runs instead of MCRD_fileexists_Orig, and the original
        // body does not run at all. A replacement therefore has to leave V0 and the callee-saved
        // registers as the original would.
        var slot = __HookSlots[903];
        if (slot != null) { slot(c, m); return; }
        MCRD_fileexists_Orig(c, m);
    }

    /// <summary>
    /// Original body of <c>MCRD_fileexists</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MCRD_fileexists_Orig(CpuContext c, IMemory m)
    {
        // The cast has no check, so these bodies only work with a PSMemory; any other IMemory
        // throws InvalidCastException here.
        var em = (PSMemory)m;
        // unchecked lets the 32-bit arithmetic wrap the way the MIPS registers do, so subtracting
        // 1 from 0 gives 0xFFFFFFFF instead of throwing.
        unchecked
        {
            uint z0 = c.SP;
            // Opens a 56-byte frame. SP+16..39 holds the name buffer built below, and SP+40, 44
            // and 48 save S0, S1 and RA so they can be restored before the return.
            c.SP = c.SP - 56u;
            // Each PgxpCpu call repeats the operation just done, using MIPS register numbers (29
            // SP, 31 RA, 16/17 S0/S1, 4/5 A0/A1, 2 V0). This keeps the tracker's shadow registers
            // in step, and changing a register without its matching call would put them out of
            // step.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, z0); }
            em.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // The second argument is kept in S0 because A1 is overwritten before that argument is
            // needed. A0 still holds the card number, which goes straight into MCRD_getcard.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            em.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
            em.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
            // RA gets the value the native jump-and-link would have stored, so any code that reads
            // RA sees the same return address.
            c.RA = 2147813068u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            MCRD_getcard(c, m);
            uint z12 = c.V0;
            // S1 points at directory entry 0, which is 16 bytes into the card block returned in
            // V0.
            c.S1 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, 16, c.S1, z12); }
            uint z14 = c.SP;
            // A0 is the local buffer at SP+16 and A1 is a fixed address; func_800E6714 receives
            // them in that order.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, z14); }
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint z15 = c.A1;
            c.A1 = c.A1 + 12796u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 12796, c.A1, z15); }
            c.RA = 2147813088u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800E6714(c, m);
            uint z17 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, z17); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2147813100u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // strcat appends the caller's second argument, kept in S0, to whatever func_800E6714
            // left in the buffer. The result is the name that each entry is tested against.
            nfs4_nfs4.strcat(c, m);
            // S0 is now reused as the entry index, running from 0 to 14.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            bool found = false;
            while (true)
            {
                // Polled on every pass so that emulated interrupts can run during the scan.
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                uint z20 = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, z20); }
                c.RA = 2147813116u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Called with the current entry in A0 and the built name in A1. A V0 of 0 ends the
                // scan at that entry.
                nfs4_nfs4.func_800E6968(c, m);
                if (c.V0 == 0)
                {
                    // The matching entry's index is returned in V0; for example, a hit on the
                    // third entry returns 2.
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    found = true;
                    break;
                }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                uint z24 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, z24); }
                uint z26 = c.S0;
                // Fifteen entries are tested. When index 14 fails, S0 becomes 15, this test yields
                // 0, and the loop ends with no match.
                c.V0 = ((int)c.S0 < 15) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 15, c.V0, z26); }
                if (c.V0 == 0)
                    break;
                uint z27 = c.S1;
                // Entries are 40 bytes apart, so entry i sits at block+16+40*i. Fifteen of them
                // end exactly at the 616-byte block size that MCRD_getcard uses.
                c.S1 = c.S1 + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 40, c.S1, z27); }
            }
            if (!found)
            {
                uint z28 = c.S1;
                c.S1 = c.S1 + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 40, c.S1, z28); }
                // With no entry matched, the function returns -1 (0xFFFFFFFF).
                c.V0 = unchecked((uint)-1);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // Restores the saved registers and releases the frame. V0 is not touched here, so the
            // index or -1 reaches the caller.
            c.RA = em.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
            c.S1 = em.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
            c.S0 = em.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            uint z30 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, z30); }
        }
    }

    /// <summary>
    /// Hook-friendly shim for <c>MCRD_getcard</c>.
    /// Set slot 904 to replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(904)]
    public static void MCRD_getcard(CpuContext c, IMemory m)
    {
        // Both callers read V0 as the card's state block, and bravelixMemCardGrabBlocks reads the
        // word at base+60 right after the call, so a replacement must produce both.
        var slot = __HookSlots[904];
        // When slot 904 is empty, control falls through to the original body.
        if (slot != null) { slot(c, m); return; }
        MCRD_getcard_Orig(c, m);
    }

    /// <summary>
    /// Original body of <c>MCRD_getcard</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MCRD_getcard_Orig(CpuContext c, IMemory m)
    {
        var em = (PSMemory)m;
        unchecked
        {
            uint z0 = c.A0;
            // The card number is 1-based, and subtracting 1 gives n, which drives both results. A
            // card number of 0 wraps n to 0xFFFFFFFF, which produces a port value of 19 and a
            // block 616 bytes before the first one.
            c.A0 = c.A0 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -1, c.A0, z0); }
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint z12 = c.A1;
            // A1 is the base of the state area; bravelixMemCardGrabBlocks and iMCRD_timersub reach
            // the same words through the same high half.
            c.A1 = c.A1 + 12792u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 12792, c.A1, z12); }
            uint z14 = c.A0;
            c.V0 = c.A0 & 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 4, c.V0, z14); }
            uint z15 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, z15); }
            uint z17 = c.A0;
            c.V1 = c.A0 & 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, 3, c.V1, z17); }
            uint z19 = c.V0;
            uint z20 = c.V1;
            // The port value is ((n & 4) << 2) | (n & 3): bit 2 of n moves to bit 4 and the low
            // two bits stay where they are. So n=0 gives 0, n=1 gives 1, and n=5 gives 16|1=17.
            c.V0 = z19 | z20;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, z19, z20); }
            // The port value is kept at base+60, and bravelixMemCardGrabBlocks reads it back from
            // there.
            em.WriteU32(c.A1 + 60u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 60u, c.V0); }
            uint z22 = c.A0;
            // This shift, add and subtract chain multiplies n by 616 with no multiply instruction.
            // The steps are 4n, 5n, 20n, 19n, 76n and 77n, then 616n after the final shift by 3.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, z22); }
            uint z24 = c.V0;
            uint z25 = c.A0;
            c.V0 = z24 + z25;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, z24, z25); }
            uint z27 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, z27); }
            uint z29 = c.V0;
            uint z30 = c.A0;
            c.V0 = z29 - z30;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, z29, z30); }
            uint z32 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, z32); }
            uint z34 = c.V0;
            uint z35 = c.A0;
            c.V0 = z34 + z35;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, z34, z35); }
            uint z37 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, z37); }
            uint z39 = c.A1;
            // Blocks start 1180 bytes past the base, so V0 = base+1180+616n; card 1 gets base+1180
            // and card 2 gets base+1796. On return, A1 holds base+1180 and A0 holds n.
            c.A1 = c.A1 + 1180u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1180, c.A1, z39); }
            uint z40 = c.V0;
            uint z41 = c.A1;
            c.V0 = z40 + z41;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, z40, z41); }
        }
    }

    /// <summary>
    /// Hook-friendly shim for <c>iMCRD_timersub</c>.
    /// Set slot 905 to replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(905)]
    public static void iMCRD_timersub(CpuContext c, IMemory m)
    {
        // A registered delegate in slot 905 replaces the whole countdown; otherwise the original
        // body runs.
        var slot = __HookSlots[905];
        if (slot != null) { slot(c, m); return; }
        iMCRD_timersub_Orig(c, m);
    }

    /// <summary>
    /// Original body of <c>iMCRD_timersub</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iMCRD_timersub_Orig(CpuContext c, IMemory m)
    {
        var em = (PSMemory)m;
        unchecked
        {
            // A0 counts how many words have been handled. V1 walks forward from the state base,
            // and the counters sit at +64 through +92.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint z0 = c.V0;
            c.V1 = c.V0 + 12792u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 12792, c.V1, z0); }
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each counter at V1+64 is read, lowered by 1 and written back. There is no lower
                // bound, so a counter at 0 wraps to 0xFFFFFFFF.
                c.V0 = em.ReadU32(c.V1 + 64u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 64u, c.V0); }
                uint z3 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, z3); }
                uint z5 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, z5); }
                em.WriteU32(c.V1 + 64u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 64u, c.V0); }
                uint z9 = c.A0;
                // The loop stops when A0 reaches 8, right after the eighth decrement, so exactly
                // eight consecutive words change on each call.
                c.V0 = ((int)c.A0 < 8) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 8, c.V0, z9); }
                if (c.V0 == 0)
                    break;
                uint z10 = c.V1;
                // Moves to the next 4-byte counter.
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, z10); }
            }
            uint z11 = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, z11); }
        }
    }

    /// <summary>
    /// Hook-friendly shim for <c>bravelixMemCardGrabBlocks</c>.
    /// Set slot 906 to replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(906)]
    public static void bravelixMemCardGrabBlocks(CpuContext c, IMemory m)
    {
        // A delegate in slot 906 replaces the whole lookup; otherwise the original body runs.
        var slot = __HookSlots[906];
        if (slot != null) { slot(c, m); return; }
        bravelixMemCardGrabBlocks_Orig(c, m);
    }

    /// <summary>
    /// Original body of <c>bravelixMemCardGrabBlocks</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void bravelixMemCardGrabBlocks_Orig(CpuContext c, IMemory m)
    {
        var em = (PSMemory)m;
        unchecked
        {
            uint z0 = c.SP;
            // Opens a 40-byte frame. SP+16 and SP+20 carry the fifth and sixth call arguments
            // under the MIPS calling convention, and SP+24, 28 and 32 save S0, S1 and RA.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, z0); }
            em.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
            // S1 keeps the entry index passed in A1, and A0 passes the card number through to
            // MCRD_getcard.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            em.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            em.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            c.RA = 2147813308u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            MCRD_getcard(c, m);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint z23 = c.V0;
            // S0 starts at directory entry 0 of the block that was returned.
            c.S0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 16, c.S0, z23); }
            // 12792+60 is 12852 past the same high half, so this reloads the port value
            // MCRD_getcard just stored and passes it as the first argument.
            c.A0 = em.ReadU32(c.V1 + 12852u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 12852u, c.A0); }
            c.V1 = 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // MemCardGetDirentry receives the port value, a fixed address, the entry array and
            // block+8, plus 0 and 15 on the stack. The 15 matches the entry count.
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint z27 = c.A1;
            c.A1 = c.A1 + 10292u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 10292, c.A1, z27); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            uint z29 = c.V0;
            c.A3 = c.V0 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, 8, c.A3, z29); }
            em.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
            em.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
            c.RA = 2147813352u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.MemCardGetDirentry(c, m);
            // Chooses entry S1; an index of zero or below leaves S0 on entry 0.
            if ((int)c.S1 <= 0)
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            }
            else
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                while (true) {
                    Interrupts.Poll(c, m);
                    uint z33 = c.V1;
                    // V1 counts up, and S0 advances 40 bytes for as long as V1 < S1. The step
                    // after the loop makes the final advance, so index 1 lands on entry 1, and
                    // index 3 takes two steps inside the loop plus one after it.
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, z33); }
                    uint z35 = c.V1;
                    uint z36 = c.S1;
                    c.V0 = ((int)z35 < (int)z36) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 17, c.V0, z35, z36); }
                    if (c.V0 == 0)
                        break;
                    uint z37 = c.S0;
                    c.S0 = c.S0 + 40u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 40, c.S0, z37); }
                }
                uint z38 = c.S0;
                c.S0 = c.S0 + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 40, c.S0, z38); }
            }
            // Reads the word at offset 24 of the chosen entry.
            c.V0 = em.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 24u, c.V0); }
            // Adding 8191 to a negative value before the arithmetic shift by 13 makes it divide by
            // 8192 rounding toward zero. So 16384 gives 2, 8191 gives 0, -1 gives 0, and -8192
            // gives -1.
            if ((int)c.V0 < 0)
            {
                uint z40 = c.V0;
                c.V0 = c.V0 + 8191u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8191, c.V0, z40); }
            }
            // The registers are restored before the shift; this order is harmless because the
            // shift reads only V0.
            c.RA = em.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S1 = em.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
            c.S0 = em.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
            uint z41 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 13));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 13, c.V0, z41); }
            uint z42 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, z42); }
        }
    }

    /// <summary>
    /// Hook-friendly shim for <c>iMCRD_LoadCard</c>.
    /// Set slot 907 to replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(907)]
    public static void iMCRD_LoadCard(CpuContext c, IMemory m)
    {
        // A delegate in slot 907 takes over this call entirely; when the slot is empty,
        // iMCRD_LoadCard_Orig runs.
        var slot = __HookSlots[907];
        if (slot != null) { slot(c, m); return; }
        iMCRD_LoadCard_Orig(c, m);
    }

}
