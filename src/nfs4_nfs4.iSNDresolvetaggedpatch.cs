using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry point for hook slot 2347. A hook stored in __HookSlots[2347] replaces the call
    /// completely. Only when that slot is empty does iSNDresolvetaggedpatch_Orig run. Both get the
    /// same CPU context and memory, so arguments and results travel in registers either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2347)]
    public static void iSNDresolvetaggedpatch(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2347];
        if (hook != null) { hook(c, m); return; }
        iSNDresolvetaggedpatch_Orig(c, m);
    }
    /// <summary>
    /// Walks a patch's tag list and resolves each entry tagged 253. A0 is the patch pointer and is
    /// kept in S1. A1 and A2 are kept in S3 and S4 and passed unchanged to every
    /// iSNDplatformresolve call. V0 returns the last resolve result, or -1 if no resolve ran. A
    /// non-negative result also sets bit 0 of the patch's byte at offset 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDresolvetaggedpatch_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        unchecked
        {
            // Opens a 56-byte frame. S0 to S4 and RA are saved at offsets 32 to 52. SP+16 holds
            // the tag cursor, and SP+20, +24 and +28 are the three slots whose addresses go to
            // iSNDgettag. Each step is mirrored by a CpuTracking call using register numbers, such
            // as 29 for SP and 17 for S1.
            var _t0 = c.SP; c.SP = (uint)(c.SP + (-56));
            if (CpuTracking) Addi(29, 29, -56, c.SP, _t0);
            mem.WriteU32((uint)(c.SP + 36), c.S1);
            if (CpuTracking) Sw(17, (uint)(c.SP + 36), c.S1);
            c.S1 = c.A0;
            if (CpuTracking) Move(17, 4, c.S1);
            mem.WriteU32((uint)(c.SP + 44), c.S3);
            if (CpuTracking) Sw(19, (uint)(c.SP + 44), c.S3);
            c.S3 = c.A1;
            if (CpuTracking) Move(19, 5, c.S3);
            mem.WriteU32((uint)(c.SP + 48), c.S4);
            if (CpuTracking) Sw(20, (uint)(c.SP + 48), c.S4);
            c.S4 = c.A2;
            if (CpuTracking) Move(20, 6, c.S4);
            mem.WriteU32((uint)(c.SP + 52), c.RA);
            if (CpuTracking) Sw(31, (uint)(c.SP + 52), c.RA);
            mem.WriteU32((uint)(c.SP + 40), c.S2);
            if (CpuTracking) Sw(18, (uint)(c.SP + 40), c.S2);
            mem.WriteU32((uint)(c.SP + 32), c.S0);
            if (CpuTracking) Sw(16, (uint)(c.SP + 32), c.S0);
            mem.WriteU32((uint)(c.SP + 16), c.S1);
            if (CpuTracking) Sw(17, (uint)(c.SP + 16), c.S1);
            // Bit 1 (value 2) of the byte at patch+3 sets where the tag data starts. The cursor
            // begins 4 bytes past the patch pointer when the bit is clear, or 8 when it is set.
            // For example, a patch at 0x1000 with that byte equal to 0x02 starts its cursor at
            // 0x1008.
            c.V0 = mem.ReadU8((uint)(c.S1 + 3));
            if (CpuTracking) Invalidate(2);
            var _t1 = c.V0; c.V0 = (uint)(c.V0 & (uint)((ushort)2));
            if (CpuTracking) Andi(2, 2, (ushort)2, c.V0, _t1);
            var _t2 = c.S1;
            if (c.V0 == 0u)
            {
                // S0 starts at -1 (0xFFFFFFFF), so a patch with no 253 tag takes the negative
                // branch after the loop and leaves the flag byte unchanged.
                c.S0 = 4294967295u;
                if (CpuTracking) Const(16, c.S0);
                c.V0 = (uint)(c.S1 + (uint)(short)4);
                if (CpuTracking) Addi(2, 17, 4, c.V0, _t2);
            }
            else
            {
                c.S0 = 4294967295u;
                if (CpuTracking) Const(16, c.S0);
                c.V0 = (uint)(c.S1 + (uint)(short)8);
                if (CpuTracking) Addi(2, 17, 8, c.V0, _t2);
            }
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            if (CpuTracking) Sw(2, (uint)(c.SP + 16), c.V0);
            c.S2 = 253u;
            if (CpuTracking) Const(18, c.S2);
            // The outer loop does one resolve per 253 tag, and the inner loop skips every other
            // tag. Poll runs on every pass of both loops, so the interrupt layer gets a turn
            // during a long tag list.
            while (true)
            {
                Poll(c, m);
                var _t3 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
                if (CpuTracking) Addi(4, 29, 16, c.A0, _t3);
                while (true)
                {
                    Poll(c, m);
                    var _t4 = c.SP; c.A1 = (uint)(c.SP + (uint)(short)20);
                    if (CpuTracking) Addi(5, 29, 20, c.A1, _t4);
                    var _t5 = c.SP; c.A2 = (uint)(c.SP + (uint)(short)24);
                    if (CpuTracking) Addi(6, 29, 24, c.A2, _t5);
                    var _t6 = c.SP; c.A3 = (uint)(c.SP + (uint)(short)28);
                    if (CpuTracking) Addi(7, 29, 28, c.A3, _t6);
                    c.RA = 2148544256u;
                    if (CpuTracking) Const(31, c.RA);
                    // iSNDgettag receives the cursor's address and the three slot addresses. A
                    // zero V0 ends the walk. Otherwise the tag value is read back from SP+20.
                    iSNDgettag(c, m);
                    if (c.V0 == 0u) break;
                    c.V0 = mem.ReadU32((uint)(c.SP + 20));
                    if (CpuTracking) Lw(2, (uint)(c.SP + 20), c.V0);
                    if (c.V0 == c.S2) break;
                    var _t7 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
                    if (CpuTracking) Addi(4, 29, 16, c.A0, _t7);
                }
                // A zero from iSNDgettag ends both loops. A non-zero V0 at this point means the
                // tag in SP+20 was 253.
                if (c.V0 == 0u) break;
                var _t8 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
                if (CpuTracking) Addi(4, 29, 16, c.A0, _t8);
                // The cursor word is read back from SP+16, so iSNDplatformresolve gets the value
                // iSNDgettag left there, along with the caller's original A1 and A2.
                c.A0 = mem.ReadU32((uint)(c.SP + 16));
                if (CpuTracking) Lw(4, (uint)(c.SP + 16), c.A0);
                c.A1 = c.S3;
                if (CpuTracking) Move(5, 19, c.A1);
                c.A2 = c.S4;
                if (CpuTracking) Move(6, 20, c.A2);
                c.RA = 2148544296u;
                if (CpuTracking) Const(31, c.RA);
                iSNDplatformresolve(c, m);
                // S0 is overwritten by every resolve, so only the last result counts. With two 253
                // tags resolving to 5 and then -1, the function returns -1 and bit 0 stays clear.
                c.S0 = c.V0;
                if (CpuTracking) Move(16, 2, c.S0);
            }
            // This is a signed test. The starting -1, or any negative result from the last
            // resolve, is returned as is.
            if ((int)c.S0 < 0)
            {
                c.V0 = c.S0;
                if (CpuTracking) Move(2, 16, c.V0);
            }
            else
            {
                c.V0 = c.S0;
                if (CpuTracking) Move(2, 16, c.V0);
                // On success, bit 0 of the byte at patch+3 is set with an OR, which keeps bit 1
                // (the start-offset choice) and all other bits. iSNDremovetaggedpatch clears this
                // same bit.
                c.V0 = mem.ReadU8((uint)(c.S1 + 3));
                if (CpuTracking) Invalidate(2);
                var _t9 = c.V0; c.V0 = (uint)(c.V0 | (uint)((ushort)1));
                if (CpuTracking) Ori(2, 2, 1, c.V0, _t9);
                mem.WriteU8((uint)(c.S1 + 3), (byte)c.V0);
                if (CpuTracking) InvalidateMem((uint)(c.S1 + 3), c.V0);
                c.V0 = c.S0;
                if (CpuTracking) Move(2, 16, c.V0);
            }
            // Restores the saved registers and RA from the frame and releases the 56 bytes. V0
            // already holds the result.
            c.RA = mem.ReadU32((uint)(c.SP + 52));
            if (CpuTracking) Lw(31, (uint)(c.SP + 52), c.RA);
            c.S4 = mem.ReadU32((uint)(c.SP + 48));
            if (CpuTracking) Lw(20, (uint)(c.SP + 48), c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 44));
            if (CpuTracking) Lw(19, (uint)(c.SP + 44), c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 40));
            if (CpuTracking) Lw(18, (uint)(c.SP + 40), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 36));
            if (CpuTracking) Lw(17, (uint)(c.SP + 36), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 32));
            if (CpuTracking) Lw(16, (uint)(c.SP + 32), c.S0);
            var _t10 = c.SP; c.SP = (uint)(c.SP + (uint)(short)56);
            if (CpuTracking) Addi(29, 29, 56, c.SP, _t10);
            return;
        }
    }
    /// <summary>
    /// Entry point for hook slot 2348. It runs an installed hook if there is one, otherwise
    /// iSNDremovetaggedpatch_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2348)]
    public static void iSNDremovetaggedpatch(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2348];
        if (hook != null) { hook(c, m); return; }
        iSNDremovetaggedpatch_Orig(c, m);
    }
    /// <summary>
    /// Same tag walk as the resolve path. A0 is the patch pointer, kept in S0, and A1, kept in S2,
    /// is passed to iSNDplatformremove for each tag equal to 253. Results of those calls are not
    /// kept. On return V0 is always 0 and bit 0 of the byte at patch+3 is always clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDremovetaggedpatch_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        unchecked
        {
            var _t0 = c.SP; c.SP = (uint)(c.SP + (-48));
            if (CpuTracking) Addi(29, 29, -48, c.SP, _t0);
            mem.WriteU32((uint)(c.SP + 32), c.S0);
            if (CpuTracking) Sw(16, (uint)(c.SP + 32), c.S0);
            c.S0 = c.A0;
            if (CpuTracking) Move(16, 4, c.S0);
            mem.WriteU32((uint)(c.SP + 44), c.RA);
            if (CpuTracking) Sw(31, (uint)(c.SP + 44), c.RA);
            mem.WriteU32((uint)(c.SP + 40), c.S2);
            if (CpuTracking) Sw(18, (uint)(c.SP + 40), c.S2);
            mem.WriteU32((uint)(c.SP + 36), c.S1);
            if (CpuTracking) Sw(17, (uint)(c.SP + 36), c.S1);
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (CpuTracking) Sw(16, (uint)(c.SP + 16), c.S0);
            c.V0 = mem.ReadU8((uint)(c.S0 + 3));
            if (CpuTracking) Invalidate(2);
            var _t1 = c.V0; c.V0 = (uint)(c.V0 & (uint)((ushort)2));
            if (CpuTracking) Andi(2, 2, (ushort)2, c.V0, _t1);
            var _t2 = c.S0;
            // Same start-offset rule as the resolve path: bit 1 of the byte at patch+3 picks
            // offset 8 over 4. S2 is set in both branches, so A1 is kept across the calls.
            if (c.V0 == 0u)
            {
                c.S2 = c.A1;
                if (CpuTracking) Move(18, 5, c.S2);
                c.V0 = (uint)(c.S0 + (uint)(short)4);
                if (CpuTracking) Addi(2, 16, 4, c.V0, _t2);
            }
            else
            {
                c.S2 = c.A1;
                if (CpuTracking) Move(18, 5, c.S2);
                c.V0 = (uint)(c.S0 + (uint)(short)8);
                if (CpuTracking) Addi(2, 16, 8, c.V0, _t2);
            }
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            if (CpuTracking) Sw(2, (uint)(c.SP + 16), c.V0);
            c.S1 = 253u;
            if (CpuTracking) Const(17, c.S1);
            var _t3 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
            if (CpuTracking) Addi(4, 29, 16, c.A0, _t3);
            // A single loop is enough here because no per-tag result is collected. Tags other than
            // 253 are skipped, and the only way out is iSNDgettag returning 0.
            while (true)
            {
                Poll(c, m);
                var _t4 = c.SP; c.A1 = (uint)(c.SP + (uint)(short)20);
                if (CpuTracking) Addi(5, 29, 20, c.A1, _t4);
                var _t5 = c.SP; c.A2 = (uint)(c.SP + (uint)(short)24);
                if (CpuTracking) Addi(6, 29, 24, c.A2, _t5);
                var _t6 = c.SP; c.A3 = (uint)(c.SP + (uint)(short)28);
                if (CpuTracking) Addi(7, 29, 28, c.A3, _t6);
                c.RA = 2148544452u;
                if (CpuTracking) Const(31, c.RA);
                iSNDgettag(c, m);
                if (c.V0 == 0u)
                {
                    // V0 is set to 0 here and not touched again, since the flag update below uses
                    // V1. So the function returns 0.
                    c.V0 = 0u;
                    if (CpuTracking) Move(2, 0, c.V0);
                    break;
                }
                c.V0 = 0u;
                if (CpuTracking) Move(2, 0, c.V0);
                c.V0 = mem.ReadU32((uint)(c.SP + 20));
                if (CpuTracking) Lw(2, (uint)(c.SP + 20), c.V0);
                if (c.V0 != c.S1)
                {
                    var _t7 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
                    if (CpuTracking) Addi(4, 29, 16, c.A0, _t7);
                }
                else
                {
                    var _t8 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
                    if (CpuTracking) Addi(4, 29, 16, c.A0, _t8);
                    // As in the resolve path, the cursor word is read back from SP+16 and passed
                    // with the saved A1, so iSNDplatformremove sees the cursor as iSNDgettag left
                    // it.
                    c.A0 = mem.ReadU32((uint)(c.SP + 16));
                    if (CpuTracking) Lw(4, (uint)(c.SP + 16), c.A0);
                    c.A1 = c.S2;
                    if (CpuTracking) Move(5, 18, c.A1);
                    c.RA = 2148544488u;
                    if (CpuTracking) Const(31, c.RA);
                    iSNDplatformremove(c, m);
                    var _t9 = c.SP; c.A0 = (uint)(c.SP + (uint)(short)16);
                    if (CpuTracking) Addi(4, 29, 16, c.A0, _t9);
                }
            }
            // ANDing with 254 clears only bit 0, undoing the success flag set by
            // iSNDresolvetaggedpatch while keeping bit 1. It runs after the loop, so it happens
            // even when the patch had no 253 tag.
            c.V1 = mem.ReadU8((uint)(c.S0 + 3));
            if (CpuTracking) Invalidate(3);
            var _t10 = c.V1; c.V1 = (uint)(c.V1 & (uint)((ushort)254));
            if (CpuTracking) Andi(3, 3, (ushort)254, c.V1, _t10);
            mem.WriteU8((uint)(c.S0 + 3), (byte)c.V1);
            if (CpuTracking) InvalidateMem((uint)(c.S0 + 3), c.V1);
            // Restores RA and S0 to S2 and releases the 48-byte frame.
            c.RA = mem.ReadU32((uint)(c.SP + 44));
            if (CpuTracking) Lw(31, (uint)(c.SP + 44), c.RA);
            c.S2 = mem.ReadU32((uint)(c.SP + 40));
            if (CpuTracking) Lw(18, (uint)(c.SP + 40), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 36));
            if (CpuTracking) Lw(17, (uint)(c.SP + 36), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 32));
            if (CpuTracking) Lw(16, (uint)(c.SP + 32), c.S0);
            var _t11 = c.SP; c.SP = (uint)(c.SP + (uint)(short)48);
            if (CpuTracking) Addi(29, 29, 48, c.SP, _t11);
            return;
        }
    }
    /// <summary>
    /// Entry point for hook slot 2349. It uses the same hook-or-default dispatch and falls back to
    /// iSNDdownloadbank_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2349)]
    public static void iSNDdownloadbank(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2349];
        if (hook != null) { hook(c, m); return; }
        iSNDdownloadbank_Orig(c, m);
    }
}
