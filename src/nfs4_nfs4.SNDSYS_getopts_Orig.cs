/*
 * Recompiled sound-system option routines that share one global options block. SNDSYS_getopts_Orig
 * calls iSNDplatformoutputcaps the first time it runs, guarded by a flag word. It then replaces a
 * zero halfword at block offset 12 with 16 and copies 60 bytes of the block into the caller's
 * buffer at A0. It returns the capability result in V0 on that first call and 0 afterwards.
 * SNDSYS_setopts_Orig copies caller offsets 12 through 59 into the same block offsets, calls
 * iSNDplatformoutputset, and returns 0. The hooked entry points run a registered delegate instead
 * of the original when one is present, and register and memory steps are mirrored to the PGXP
 * tracker while CPU tracking is on.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    // Parent: SNDSYS_getopts  Cluster: SNDSYS_getopts
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSYS_getopts_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        {
            // Opens a 32-byte frame. Offsets 16, 20 and 24 hold S0, S1 and RA, which are reloaded
            // before the frame is released at the end.
            uint t0 = c.SP;
            c.SP = c.SP + unchecked((uint)(-32));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, t0);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 keeps the caller's destination pointer across the capability call, because argument
        // registers such as A0 are not preserved across calls in this convention. It is copied
        // back into A0 before the copy loop.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 holds the upper half of the address of a once-per-run flag word at S0+19164. Because
        // S0 is callee-saved, it survives the call, so the flag can still be set afterwards.
        c.S0 = unchecked((uint)(2148663296));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = mem.ReadU32(c.S0 + 19164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 19164u, c.V0);
        // Default result: any call that finds the flag already nonzero returns 0.
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // RA is saved on both arms, so the restore at the end is valid whichever path is taken.
        if (c.V0 != 0u) {
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        } else {
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // RA is loaded with the emulated return address before the call, as a jump-and-link
            // would do.
            c.RA = 2148469636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDplatformoutputcaps(c, m);
            // The call's V0 result is parked in A1, which nothing later overwrites, and becomes
            // the return value. The flag is then set to 1 so the call is not repeated on later
            // runs.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 19164u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 19164u, c.V0);
        }
        // V1 becomes the options block base: the upper constant plus -29796. SNDSYS_setopts_Orig
        // forms the same base, so both routines work on one block.
        c.V0 = unchecked((uint)(2148859904));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint t0 = c.V0;
            c.V1 = c.V0 + unchecked((uint)(-29796));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-29796)), c.V1, t0);
        }
        // Halfword at block offset 12. When it is zero it is rewritten as 16 before the copy, so a
        // zero stored there by setopts is read back as 16. V0 gets 16 on both arms, but only the
        // zero arm stores it.
        c.V0 = mem.ReadU16(c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 12u, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 + 12u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 12u, c.V0);
        }
        // A0 is the destination, V0 the source cursor starting at the block base, and V1 the end
        // marker at base+48.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        {
            uint t0 = c.V0;
            c.V1 = c.V0 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)48), c.V1, t0);
        }
        // Each pass reads four words before writing them, moving 16 bytes. Passes run at offsets
        // 0, 16 and 32. After the third pass V0 equals the marker and the loop exits before
        // A0advances, so the increment after the loop supplies that last step.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A2 = mem.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0u, c.A2);
            c.A3 = mem.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 4u, c.A3);
            c.T0 = mem.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8u, c.T0);
            c.T1 = mem.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 12u, c.T1);
            mem.WriteU32(c.A0 + 0u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0u, c.A2);
            mem.WriteU32(c.A0 + 4u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 4u, c.A3);
            mem.WriteU32(c.A0 + 8u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 8u, c.T0);
            mem.WriteU32(c.A0 + 12u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 12u, c.T1);
            {
                uint t0 = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, t0);
            }
            if (c.V0 == c.V1) break;
            {
                uint t0 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t0);
            }
        }
        {
            // Brings A0 to destination+48, matching V0 at source+48.
            uint t0 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t0);
        }
        // Tail of three words (offsets 48–59), giving 60 bytes copied in total.
        c.A2 = mem.ReadU32(c.V0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0u, c.A2);
        c.A3 = mem.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 4u, c.A3);
        c.T0 = mem.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8u, c.T0);
        mem.WriteU32(c.A0 + 0u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0u, c.A2);
        mem.WriteU32(c.A0 + 4u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 4u, c.A3);
        mem.WriteU32(c.A0 + 8u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 8u, c.T0);
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // Return value is the capability result on the first call and 0 on any later call.
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        {
            uint t0 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, t0);
        }
        return;
    }

    // Parent: SNDSYS_setopts  Cluster: SNDSYS_setopts
    [HookSlot(1985)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSYS_setopts(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 1985 fully replaces the original: it gets the same context
        // and memory, and SNDSYS_setopts_Orig is not run after it.
        Action<CpuContext, IMemory> __hook = __HookSlots[1985];
        if (__hook != null) { __hook(c, m); return; }
        SNDSYS_setopts_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSYS_setopts_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        {
            uint t0 = c.SP;
            // 24-byte frame. Only RA is saved, at offset 16, because the call below overwrites it.
            c.SP = c.SP + unchecked((uint)(-24));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);
        }
        // Same options block base as getopts. A1 = block+12 becomes the destination and V1 =
        // caller pointer+12 the source.
        c.V0 = unchecked((uint)(2148859904));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint t0 = c.V0;
            c.V0 = c.V0 + unchecked((uint)(-29796));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-29796)), c.V0, t0);
        }
        {
            uint t0 = c.V0;
            c.A1 = c.V0 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)12), c.A1, t0);
        }
        {
            uint t0 = c.A0;
            c.V1 = c.A0 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)12), c.V1, t0);
        }
        { uint x0 = c.V1, x1 = c.A1; c.V0 = x0 | x1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 5, c.V0, x0, x1); }
        { uint t0 = c.V0; c.V0 = c.V0 & 3u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, t0); }
        // OR-ing the two addresses and masking with 3 tests whether either one is not word
        // aligned. Since 29796 is a multiple of 4, the block side is aligned, so the caller's
        // pointer decides the path. For example, A0 ending in 0x2 gives V1 ending in 0xE, and (0xE
        // | aligned) & 3 = 2, which takes this unaligned branch.
        if (c.V0 != 0u) {
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            uint t0 = c.A0;
            // End marker is A0+44, so the loop copies caller offsets 12–43 in two 16-byte passes.
            c.V0 = c.A0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)44), c.V0, t0);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each word is assembled from a left partial load at +3 and a right partial load
                // at +0. The register's old value is passed in because each half replaces only
                // some of its bytes. The tracker cannot follow these loads, so the register is
                // invalidated instead.
                c.A2 = mem.ReadWordLeft(c.A2, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A2 = mem.ReadWordRight(c.A2, c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = mem.ReadWordLeft(c.A3, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A3 = mem.ReadWordRight(c.A3, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = mem.ReadWordRight(c.T0, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = mem.ReadWordRight(c.T1, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                // Stores mirror the loads, writing each word as two partial stores. The tracker's
                // record of each touched address is invalidated.
                mem.WriteWordLeft(c.A1 + 3u, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.A2);
                mem.WriteWordRight(c.A1 + 0u, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0u, c.A2);
                mem.WriteWordLeft(c.A1 + 7u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 7u, c.A3);
                mem.WriteWordRight(c.A1 + 4u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.A3);
                mem.WriteWordLeft(c.A1 + 11u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11u, c.T0);
                mem.WriteWordRight(c.A1 + 8u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8u, c.T0);
                mem.WriteWordLeft(c.A1 + 15u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15u, c.T1);
                mem.WriteWordRight(c.A1 + 12u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 12u, c.T1);
                {
                    uint t10 = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t10);
                }
                // The exit test is on the source cursor. A1 advances only when another pass
                // follows, hence the separate increment after the loop.
                if (c.V1 == c.V0) break;
                {
                    uint t10 = c.A1;
                    c.A1 = c.A1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, t10);
                }
            }
            {
                uint t10 = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, t10);
            }
            // Tail of 12 bytes: caller offsets 44–55 go to block offsets 44–55. That makes 44
            // bytes in all, and block offsets 0–11 are never written here.
            c.A2 = mem.ReadWordLeft(c.A2, c.V1 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = mem.ReadWordRight(c.A2, c.V1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = mem.ReadWordLeft(c.A3, c.V1 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = mem.ReadWordRight(c.A3, c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            mem.WriteWordLeft(c.A1 + 3u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.A2);
            mem.WriteWordRight(c.A1 + 0u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0u, c.A2);
            mem.WriteWordLeft(c.A1 + 7u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 7u, c.A3);
            mem.WriteWordRight(c.A1 + 4u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.A3);
            mem.WriteWordLeft(c.A1 + 11u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11u, c.T0);
            mem.WriteWordRight(c.A1 + 8u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8u, c.T0);
            // The word at caller offset 56 is copied with a plain word load into block offset 56.
            // The block address is formed directly as the upper constant minus 29740, that is
            // -29796 + 56.
            c.V1 = mem.ReadU32(c.A0 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 56u, c.V1);
            c.V0 = unchecked((uint)(2148859904));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 + unchecked((uint)(-29740)), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + unchecked((uint)(-29740)), c.V1);
            c.RA = 2148470016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 is unchanged since entry, so the call receives the caller's options pointer.
            iSNDplatformoutputset(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // V0 is set to 0 after the call, so this routine always returns 0 and the call's own
            // result is dropped.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            {
                uint t10 = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t10);
            }
            return;
        }
        // Aligned path: the same layout as above, but the 16-byte passes use whole-word loads and
        // stores that the tracker can follow.
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        {
            uint t0 = c.A0;
            c.V0 = c.A0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)44), c.V0, t0);
        }
        // Two passes over caller offsets 12–43, ending when the source cursor reaches A0+44.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A2 = mem.ReadU32(c.V1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0u, c.A2);
            c.A3 = mem.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 4u, c.A3);
            c.T0 = mem.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 8u, c.T0);
            c.T1 = mem.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 12u, c.T1);
            mem.WriteU32(c.A1 + 0u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A1 + 0u, c.A2);
            mem.WriteU32(c.A1 + 4u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A1 + 4u, c.A3);
            mem.WriteU32(c.A1 + 8u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 + 8u, c.T0);
            mem.WriteU32(c.A1 + 12u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 12u, c.T1);
            {
                uint t10 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t10);
            }
            if (c.V1 == c.V0) break;
            {
                uint t10 = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, t10);
            }
        }
        {
            // The 12-byte tail uses the partial-word accessors here as well, even though both
            // addresses are aligned on this path.
            uint t10 = c.A1;
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, t10);
        }
        c.A2 = mem.ReadWordLeft(c.A2, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A2 = mem.ReadWordRight(c.A2, c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A3 = mem.ReadWordLeft(c.A3, c.V1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = mem.ReadWordRight(c.A3, c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        mem.WriteWordLeft(c.A1 + 3u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.A2);
        mem.WriteWordRight(c.A1 + 0u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0u, c.A2);
        mem.WriteWordLeft(c.A1 + 7u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 7u, c.A3);
        mem.WriteWordRight(c.A1 + 4u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.A3);
        mem.WriteWordLeft(c.A1 + 11u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11u, c.T0);
        mem.WriteWordRight(c.A1 + 8u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8u, c.T0);
        // As on the other path, the offset-56 word goes to block offset 56, the output-set call
        // sees the caller's pointer in A0, and 0 is returned.
        c.V1 = mem.ReadU32(c.A0 + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 56u, c.V1);
        c.V0 = unchecked((uint)(2148859904));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 + unchecked((uint)(-29740)), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + unchecked((uint)(-29740)), c.V1);
        c.RA = 2148470016u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDplatformoutputset(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        {
            uint t10 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t10);
        }
        return;
    }

    // Parent: SNDSYS_init  Cluster: SNDSYS_init
    [HookSlot(1986)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSYS_init(CpuContext c, IMemory m)
    {
        // Slot 1986 follows the setopts pattern: a registered delegate runs instead of
        // SNDSYS_init_Orig.
        Action<CpuContext, IMemory> __hook = __HookSlots[1986];
        if (__hook != null) { __hook(c, m); return; }
        SNDSYS_init_Orig(c, m);
    }
}
}
