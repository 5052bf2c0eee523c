/*
 * Translated MIPS routines for the partial class nfs4_nfs4 that work on the CpuContext register
 * file and on memory cast to PSMemory. When Pgxp.CpuTracking is on, each register or memory step
 * is mirrored into PgxpCpu with its MIPS register numbers (29 is SP, 31 is RA, 2 and 3 are V0 and
 * V1). iSNDpsxzerospu_Orig fills memory with 16-byte blocks. iSNDpacketpurgeframes_Orig walks a
 * wrapping position through fixed-size frames, decrements a 16-bit counter per frame, and calls
 * iSNDpacketfreeframes for each frame it touches. Each hooked entry point runs a registered
 * replacement from __HookSlots first and otherwise falls back to its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a start address in A0 and a byte count in A1, and writes 16-byte blocks whose first
    /// word is 512 and whose other three words are zero. The count is rounded up to whole blocks,
    /// and V1, V0, A0 and A2 are left changed for the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpsxzerospu_Orig(CpuContext c, IMemory m)
    {
        // The memory must be a PSMemory for this cast to succeed, so any other IMemory throws
        // here.
        var ms = (PSMemory)m;
            {
                // The arithmetic shift turns the byte count into a signed word count. For example,
                // 40 becomes 10, and a negative count stays negative.
                var old = c.A1; c.A1 = (uint)((int)c.A1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 2, c.A1, old); }
            }
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            // A word count of zero or less writes nothing and leaves A0 where it was.
            if ((int)c.A1 <= 0) return;
            // A2 holds the constant first word of every block for the whole loop.
            c.A2 = 512;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            do
            {
                // Interrupts.Poll is called once on each pass through the loop.
                Interrupts.Poll(c, m);
                ms.WriteU32(c.A0, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0, c.A2); }
                ms.WriteU32(c.A0 + 4, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 4, 0); }
                ms.WriteU32(c.A0 + 8, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 8, 0); }
                ms.WriteU32(c.A0 + 12, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12, 0); }
                {
                    // V1 counts words written so far and grows by four per 16-byte block. With a
                    // word count of 10 the loop stops after V1 reaches 12, having written three
                    // blocks, or 48 bytes.
                    var old = c.V1; c.V1 = c.V1 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4, c.V1, old); }
                }
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1); }
                {
                    // When the loop ends, A0 points just past the last block written.
                    var old = c.A0; c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, old); }
                }
            } while (c.V0 != 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2377)]
    public static void iSNDpacketpurgeframes(CpuContext c, IMemory m)
    {
        // If a replacement is registered in slot 2377, it runs in place of the translated body and
        // the body is skipped entirely.
        var s = __HookSlots[2377];
        if (s != null) { s(c, m); return; }
        iSNDpacketpurgeframes_Orig(c, m);
    }

    /// <summary>
    /// Purges an amount A2 starting at position A1 for the entry selected by index A0, walking one
    /// frame at a time until the remaining amount is no longer positive. It saves RA and S0–S7 in a
    /// 56-byte stack frame and restores them before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpacketpurgeframes_Orig(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
            {
                // The 56-byte frame holds the saved registers at offsets 16 to 48, and these must
                // be read back from the same offsets at the end.
                var old = c.SP; c.SP = c.SP - 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-56, c.SP, old); }
            }
            ms.WriteU32(c.SP + 44, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 44, c.S7); }
            // S7 keeps the index argument, because A0 is reused at once as a table address and is
            // needed again for every iSNDpacketfreeframes call.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
            ms.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            // S3 is the current position and S4 is the amount still to purge, and both change on
            // every pass of the main loop.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            {
                var old = c.A0; c.A0 = c.A0 - 29612;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-29612, c.A0, old); }
            }
            {
                // The index is scaled by 4 to select one word of a pointer table at base + 1272.
                // S5 then holds the entry pointer that every later field read goes through.
                var old = c.V0; c.V0 = c.S7 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 2, c.V0, old); }
            }
            {
                var l = c.V0; var r = c.A0;
                c.V0 = l + r;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, l, r); }
            }
            ms.WriteU32(c.SP + 48, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48, c.RA); }
            ms.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40, c.S6); }
            ms.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36, c.S5); }
            ms.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
            ms.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            ms.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            ms.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S5 = ms.ReadU32(c.V0 + 1272);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.V0 + 1272, c.S5); }
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 6, c.S4); }
            // A signed byte at entry offset 66 selects a 44-byte record, and a negative byte gives
            // a negative offset.
            c.V1 = (uint)(sbyte)ms.ReadU8(c.S5 + 66);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            {
                var old = c.A0; c.A0 = c.A0 + 216;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)216, c.A0, old); }
            }
            {
                // The multiply by 44 is built from shifts and adds: v·2 + v = 3v, then ·4 = 12v,
                // minus v = 11v, then ·4 = 44v. For v = 2 that gives 88, which is added to base +
                // 216 to form S6.
                var old = c.V0; c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, old); }
            }
            {
                var l = c.V0; var r = c.V1;
                c.V0 = l + r;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l, r); }
            }
            {
                var old = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old); }
            }
            {
                var l = c.V0; var r = c.V1;
                c.V0 = l - r;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, l, r); }
            }
            {
                var old = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old); }
            }
            {
                var l = c.V0; var r = c.A0;
                c.S6 = l + r;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(22, 2, 4, c.S6, l, r); }
            }
            // The body of this loop runs at least once, even when the amount in S4 is already zero
            // or negative.
            do
            {
                Interrupts.Poll(c, m);
                // The 16-bit field at entry offset 70 is the frame size, and it is read
                // zero-extended.
                c.V0 = ms.ReadU16(c.S5 + 70);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S5 + 70, c.V0); }
                {
                    var hi = c.S3; var lo = c.V0;
                    // The division is unsigned. When the size is zero the division is skipped,
                    // Bios.Break is called, and LO and HI keep their earlier values.
                    if (lo != 0) { c.LO = hi / lo; c.HI = hi % lo; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Div(19, 2, c.HI, c.LO, hi, lo, false); }
                }
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                // The quotient is the index of the frame that contains the current position.
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                {
                    var old = c.V1; c.V1 = c.A0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, (short)1, c.V1, old); }
                }
                {
                    // The signed (index + 1) × size product gives the end of that frame, and only
                    // its low word is used. For position 1000 and size 256, the index is 3, the
                    // end is 1024, and S2 becomes 24.
                    var hi = c.V1; var lo = c.V0;
                    {
                                    long p = (long)(int)hi * (long)(int)lo;
                                    c.LO = (uint)p; c.HI = (uint)(p >> 32);
                                }
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, hi, lo, true); }
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                {
                    var l = c.V0; var r = c.S3;
                    c.S2 = l - r;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 2, 19, c.S2, l, r); }
                }
                // S2 is clamped to the remaining amount, so the last pass never purges past the
                // request.
                c.V0 = (uint)((int)c.S4 < (int)c.S2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 18, c.V0, c.S4, c.S2); }
                if (c.V0 != 0)
                {
                    c.S2 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
                }
                // The word at entry offset 44 points to an array of 16-bit counters with one per
                // frame, and V1 becomes the address of this frame's counter.
                c.V0 = ms.ReadU32(c.S5 + 44);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S5 + 44, c.V0); }
                {
                    var old = c.V1; c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, old); }
                }
                {
                    var l = c.V1; var r = c.V0;
                    c.V1 = l + r;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, l, r); }
                }
                c.A0 = ms.ReadU16(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1, c.A0); }
                // S1 is the smaller of the counter and S2, both compared as signed values, so the
                // amount subtracted next cannot exceed the counter.
                c.V0 = (uint)((int)c.A0 < (int)c.S2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 18, c.V0, c.A0, c.S2); }
                if (c.V0 == 0)
                {
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
                }
                else
                {
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
                    c.S1 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
                }
                {
                    var l = c.A0; var r = c.S1;
                    c.V0 = l - r;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 17, c.V0, l, r); }
                }
                // The reduced counter is written back in both branches, but frames are only freed
                // when S1 is nonzero.
                if (c.S1 == 0)
                {
                    ms.WriteU16(c.V1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1, c.V0); }
                }
                else
                {
                    ms.WriteU16(c.V1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1, c.V0); }
                    // The byte at record offset 31 is a count, and zero skips the freeing loop
                    // altogether.
                    c.V0 = ms.ReadU8(c.S6 + 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    }
                    else
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
                        // iSNDpacketfreeframes is called with the entry index, the loop counter
                        // from zero upward, and the amount S1. The count is read again after each
                        // call, so a call that changes it changes how many calls follow.
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                            // RA is loaded with a fixed return address before the call, as the
                            // translated call sequence does.
                            c.RA = 2148549776;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            iSNDpacketfreeframes(c, m);
                            c.V0 = ms.ReadU8(c.S6 + 31);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            {
                                var old = c.S0; c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, old); }
                            }
                            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, c.V0); }
                            c.A0 = c.S7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
                        } while (c.V0 != 0);
                    }
                }
                // The word at entry offset 44 is not the limit here; the word at offset 12 is, and
                // it bounds the position with an unsigned comparison.
                c.V0 = ms.ReadU32(c.S5 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S5 + 12, c.V0); }
                {
                    // The position advances by the amount just handled. For example, 1000 plus 24
                    // gives 1024, which is the start of the next frame.
                    var l = c.S3; var r = c.S2;
                    c.S3 = l + r;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 19, 18, c.S3, l, r); }
                }
                {
                    var l = c.S3; var r = c.V0;
                    c.V0 = (uint)(l < r ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 19, 2, c.V0, l, r); }
                }
                if (c.V0 != 0)
                {
                    {
                        var l = c.S4; var r = c.S2;
                        c.S4 = l - r;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 20, 18, c.S4, l, r); }
                    }
                }
                else
                {
                    {
                        var l = c.S4; var r = c.S2;
                        c.S4 = l - r;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 20, 18, c.S4, l, r); }
                    }
                    // When the advanced position reaches or passes the limit, it restarts at zero
                    // rather than carrying over the excess.
                    c.S3 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                }
            } while ((int)c.S4 > 0);
            // The saved registers are restored from the same frame offsets they were stored at, so
            // the caller sees RA and S0–S7 unchanged.
            c.RA = ms.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48, c.RA); }
            c.S7 = ms.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44, c.S7); }
            c.S6 = ms.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40, c.S6); }
            c.S5 = ms.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = ms.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = ms.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = ms.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = ms.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = ms.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            {
                var old = c.SP; c.SP = c.SP + 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, old); }
            }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2378)]
    public static void iSNDfillspuwithpackets(CpuContext c, IMemory m)
    {
        // If a replacement is registered in slot 2378 it runs instead; otherwise control goes to
        // iSNDfillspuwithpackets_Orig.
        var s = __HookSlots[2378];
        if (s != null) { s(c, m); return; }
        iSNDfillspuwithpackets_Orig(c, m);
    }
}
