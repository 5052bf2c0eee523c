/*
 * Releases memory blocks listed in fixed RAM tables by passing each non-null pointer to
 * purgememadr and zeroing the slot it came from, and also dispatches a hooked reader through a
 * slot table. The cleanup walks two parallel 50-entry word tables with matching 50-entry byte flag
 * arrays, then several single pointers at GP offsets and in a fixed record. Two of those record
 * pointers are freed only when a GP flag is set or a global word equals 1. Callee-saved S
 * registers hold the cursors across each purgememadr call and are restored from the stack frame at
 * the end.
 */
#pragma warning disable CS1591
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs on the emulated CPU context: cursors and arguments live in c's registers, and all data
    /// goes through b, the PSMemory view of m.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_CleanUp__Fv_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        // Opens a 32-byte frame and stores S0, S1, S2 and RA at SP+16..28, because the loop keeps
        // its cursors in them across calls; the epilogue reloads the same slots.
        uint t = c.SP;
        c.SP = c.SP - 32u;
        // Each Pgxp line repeats the preceding register or memory step for the tracker, only when
        // CpuTracking is on, passing MIPS register numbers and the old value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, t);
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        t = c.V0;
        // S1 starts at the flag byte array at 2148597760+32080, and S2 counts entries from 0.
        c.S1 = c.V0 + 32080u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 32080, c.S1, t);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        t = c.V0;
        // S0 points at the first pointer table at 2148597760+31680; the second table sits 200
        // bytes (50 words) further on.
        c.S0 = c.V0 + 31680u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 31680, c.S0, t);
        b.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        while (true)
        {
            // Polls emulated interrupts once per pass of the 50-pass loop.
            Interrupts.Poll(c, m);
            // For entry i, S0 is base+31680+4i. A non-null pointer goes in A0 to purgememadr, then
            // the slot and the flag byte at S1 (base+32080+i) are cleared; a null slot leaves its
            // flag byte untouched.
            c.A0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            if ((c.A0) != 0u)
            {
                // RA is loaded with a fixed value before each call, as a jump-and-link would do,
                // so the callee sees a return address.
                c.RA = 2148199448u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                b.WriteU32(c.S0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
                b.WriteU8(c.S1, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, 0u);
            }
            // Same treatment for the second table, using the word at S0+200 and the flag byte at
            // S1+50; for example, entry 3 uses word base+31892 and byte base+32133.
            c.A0 = b.ReadU32(c.S0 + 200u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 200u, c.A0);
            if ((c.A0) != 0u)
            {
                c.RA = 2148199480u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                b.WriteU32(c.S0 + 200u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 200u, 0u);
                b.WriteU8(c.S1 + 50u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 50u, 0u);
            }
            t = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t);
            t = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, t);
            uint d;
            // Signed compare: the loop exits once S2 reaches 50, so entries 0 through 49 are
            // processed, and S0 only advances when another pass follows.
            c.V0 = (unchecked((int)c.S2) < 50 ? 1u : 0u);
            d = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 50, c.V0, d);
            if ((c.V0) == 0u) break;
            t = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t);
        }
        t = c.S0;
        c.S0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t);
        // Three single pointers at GP+3632, GP+3636 and GP+3676 are released in turn if non-null.
        c.A0 = b.ReadU32(c.GP + 3632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3632u, c.A0);
        if ((c.A0) != 0u)
        {
            c.RA = 2148199532u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        // The next pointer is loaded before the previous slot is zeroed, and each slot is cleared
        // whether or not it held a pointer.
        c.A0 = b.ReadU32(c.GP + 3636u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3636u, c.A0);
        b.WriteU32(c.GP + 3632u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3632u, 0u);
        if ((c.A0) != 0u)
        {
            c.RA = 2148199556u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        c.A0 = b.ReadU32(c.GP + 3676u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3676u, c.A0);
        b.WriteU32(c.GP + 3636u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3636u, 0u);
        if ((c.A0) == 0u)
        {
            // S0 is set on both branches, before the call in the non-null case, so it survives the
            // call as a callee-saved base.
            c.S0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        }
        else
        {
            c.S0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.RA = 2148199580u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        // S1 becomes the record at S0-32668; its words at +0 and +8 are purged when non-null and
        // then zeroed.
        c.A0 = b.ReadU32(c.S0 - 32668u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 32668u, c.A0);
        b.WriteU32(c.GP + 3676u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3676u, 0u);
        uint f, e;
        if ((c.A0) == 0u)
        {
            f = c.S0;
            c.S1 = c.S0 - 32668u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -32668, c.S1, f);
        }
        else
        {
            e = c.S0;
            c.S1 = c.S0 - 32668u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -32668, c.S1, e);
            c.RA = 2148199604u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        c.A0 = b.ReadU32(c.S1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
        if ((c.A0) != 0u)
        {
            c.RA = 2148199628u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        // The flag at GP+3532 is read before the +8 slot is cleared, and it decides whether the +4
        // and +12 words are released.
        c.V0 = b.ReadU32(c.GP + 3532u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3532u, c.V0);
        b.WriteU32(c.S1 + 8u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 8u, 0u);
        // release stays true if the GP flag is non-zero; otherwise it holds only when the word at
        // 2148597760+17584 equals 1. The +0 word is zeroed on both paths.
        bool release = true;
        if ((c.V0) != 0u)
        {
            b.WriteU32(c.S0 - 32668u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 32668u, 0u);
        }
        else
        {
            b.WriteU32(c.S0 - 32668u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 32668u, 0u);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if ((c.V1) != (c.V0)) release = false;
        }
        if (release)
        {
            // When release is false, the +4 and +12 pointers and their slots are left as they are.
            c.A0 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            if ((c.A0) != 0u)
            {
                c.RA = 2148199688u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.A0 = b.ReadU32(c.S1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12u, c.A0);
            if ((c.A0) != 0u)
            {
                c.RA = 2148199712u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            // Both slots are zeroed after the purges, whether they held pointers or not.
            b.WriteU32(c.S1 + 12u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 12u, 0u);
            b.WriteU32(c.S1 + 4u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 4u, 0u);
        }
        // Restores the saved registers and pops the frame, so the caller gets back its S0–S2, RA
        // and SP.
        c.RA = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        t = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t);
    }

    /// <summary>
    /// Dispatches through hook slot 1139: an installed delegate replaces the original entirely and
    /// the original is not called afterwards; with no hook, the _Orig routine runs with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1139)]
    public static void R3DCar_ReadInCarData__FPcP8Car_tObj(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1139];
        if (__h != null) { __h(c, m); return; }
        R3DCar_ReadInCarData__FPcP8Car_tObj_Orig(c, m);
    }
}
