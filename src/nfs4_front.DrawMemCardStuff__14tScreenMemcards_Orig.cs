/*
 * Runs one update step of a memory-card slot listing for the object whose address arrives in A0,
 * and passes A1 on as a 16-bit value to every PlaceIcons__14tScreenMemcardii call. It first asks
 * MCRD_getcard for a card record, whose pointer is stored at +108, and advances two halfword
 * counters. It then branches on the record's first word. A value of -1 makes each active slot's
 * halfword at +1330+2i climb by 8 until it passes 128. A value of -2 only stores code 649. Any
 * other value stores a code, may load or release icons, and moves each slot's halfword up or down
 * depending on the words at +1360 and +1440. Every path ends in a common tail that may store code
 * 704 and, when a global word is zero, calls MCRD_handlecardevents.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void DrawMemCardStuff__14tScreenMemcards_Orig(CpuContext c, IMemory m) {
    // Casts the memory interface once, so every access below calls the PSMemory read and write
    // methods directly.
    PSMemory b = (PSMemory)m;
    // Opens a 48-byte guest stack frame. The saves below use offsets 16 to 40, and the epilogue
    // reads them back from the same offsets before adding 48 again.
    uint _sp0 = c.SP; c.SP = c.SP - 48u;
    // Each Pgxp.CpuTracking line mirrors the operation just before it into the PGXP tracker, using
    // guest register numbers (29 is SP, 17 is S1, 31 is RA). Skipping or reordering one would
    // leave that register's or address's tracked value out of step with the real one.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, _sp0);
    b.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    // S1 keeps the object address for the whole method, and every field access below is an offset
    // from it.
    c.S1 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
    b.WriteU32(c.SP + 40u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
    b.WriteU32(c.SP + 36u, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
    b.WriteU32(c.SP + 32u, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
    b.WriteU32(c.SP + 28u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
    b.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
    b.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    // The word at +104 is passed to MCRD_getcard. The same word is passed again later to
    // MCRD_fileexists and MCRD_handlecardevents.
    c.A0 = b.ReadU32(c.S1 + 104u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104u, c.A0);
    // S5 keeps the caller's A1 across the calls. It is sign-extended from 16 bits with (x<<16)>>16
    // before each PlaceIcons call.
    c.S5 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
    // RA is loaded with this call site's guest return address before each call, as a guest
    // jump-and-link would, so callee code that saves or reads RA sees a consistent value.
    c.RA = 2147774840u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    MCRD_getcard(c, m);
    // The word at +100 is read before the new record pointer is stored at +108. It holds the
    // MCRD_fileexists result from an earlier call, or whatever was there before.
    c.V1 = b.ReadU32(c.S1 + 100u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 100u, c.V1);
    b.WriteU32(c.S1 + 108u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 108u, c.V0);
    // 4294967295 is -1 as a 32-bit word. The tests against it here and later are exact equality.
    c.V0 = 4294967295u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // When +100 is -1, the halfwords at +1416, +1418 and +1420 are all zeroed. Otherwise only
    // +1420 is zeroed and +1418 counts up by one per call.
    if (c.V1 == c.V0) {
        b.WriteU16(c.S1 + 1420u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 1420u, 0u);
        b.WriteU16(c.S1 + 1416u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 1416u, 0u);
        b.WriteU16(c.S1 + 1418u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 1418u, 0u);
    } else {
        b.WriteU16(c.S1 + 1420u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 1420u, 0u);
        c.V0 = b.ReadU16(c.S1 + 1418u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 1418u, c.V0);
        { uint _s = c.V0; c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _s); }
        b.WriteU16(c.S1 + 1418u, (ushort)(c.V0 & 0xffffu));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 1418u, c.V0);
    }
    // +1418 is compared as a signed halfword. On reaching 4 it resets to 0 and +1416 advances, so
    // +1416 moves once every four calls while +100 is not -1.
    c.V1 = (uint)(int)(short)(ushort)b.ReadU16(c.S1 + 1418u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 1418u, c.V1);
    c.V0 = 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 == c.V0) {
        c.V0 = b.ReadU16(c.S1 + 1416u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 1416u, c.V0);
        b.WriteU16(c.S1 + 1418u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 1418u, 0u);
        { uint _s = c.V0; c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _s); }
        b.WriteU16(c.S1 + 1416u, (ushort)(c.V0 & 0xffffu));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 1416u, c.V0);
        { uint _s = c.V0; c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
        { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
        { uint _s = c.V0; c.V0 = (uint)((int)c.V0 < 30 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 30, c.V0, _s); }
        if (c.V0 == 0u) {
            b.WriteU16(c.S1 + 1416u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 1416u, 0u);
        }
    }
    // Reads the first word of the card record that MCRD_getcard returned. The values -1, -2 and,
    // at the tail, -3 select different paths.
    c.V0 = b.ReadU32(c.S1 + 108u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
    c.V1 = b.ReadU32(c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
    c.V0 = 4294967295u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Any value other than -1 skips this block and is then tested against -2. The -1 block always
    // ends at L13.
    if (c.V1 != c.V0) {
        c.V0 = 4294967294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V0 = 4294967294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // +1424 acts as a start mark. When it is zero it is set from the global word at
        // 2148794368-4212. +1428 is set to 1 either way, which makes the main loop of a later call
        // release icons.
        c.V1 = b.ReadU32(c.S1 + 1424u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1424u, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != 0u) {
            b.WriteU32(c.S1 + 1428u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1428u, c.V0);
        } else {
            b.WriteU32(c.S1 + 1428u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1428u, c.V0);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            b.WriteU32(c.S1 + 1424u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1424u, c.V0);
        }
        // Subtracts +1424 from the same global word and compares the difference as a signed value.
        // Under 801 stores code 636 at +1408; otherwise 640 is stored. Example: mark 1000 and
        // global 1900 give 900, so 640 is stored.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        c.V1 = b.ReadU32(c.S1 + 1424u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1424u, c.V1);
        { uint _s = c.V0; c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _s, c.V1); }
        { uint _s = c.V0; c.V0 = (uint)((int)c.V0 < 801 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 801, c.V0, _s); }
        if (c.V0 != 0u) {
            c.A0 = 636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.A0 = 636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A0 = 640u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        c.V0 = b.ReadU32(c.S1 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
        b.WriteU32(c.S1 + 1408u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 1408u, c.A0);
        // The slot count is the word at +8 of the card record. A count of zero or less skips the
        // loop and goes straight to the common tail.
        c.V0 = b.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
        // S3 is zeroed on both paths, so the index always starts at 0.
        if ((int)c.V0 <= 0) {
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            goto L13;
        }
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        { uint _s = c.S3; c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
        while (true) {
            // Polls guest interrupts once per pass, so a long slot loop still lets pending
            // interrupts run.
            Interrupts.Poll(c, m);
            { uint _s = c.V0; c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, _s); }
            { uint _s = c.S1; { uint _t = c.A1; c.V1 = _s + _t;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 5, c.V1, _s, _t); } }
            // The byte at +592+i marks an active slot. Inactive slots fall through to L1 with no
            // call made for them.
            c.V0 = b.ReadU8(c.V1 + 592u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                { uint _s = c.A1; c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, _s); }
            } else {
                { uint _s = c.A1; c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, _s); }
                { uint _s = c.S1; { uint _t = c.V0; c.S0 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, _s, _t); } }
                // An active slot raises its halfword at +1330+2i by 8 on each call. While the
                // signed result stays at or below 128, the slot is drawn with PlaceIcons.
                c.V0 = b.ReadU16(c.S0 + 1330u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 1330u, c.V0);
                { uint _s = c.V0; c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, _s); }
                b.WriteU16(c.S0 + 1330u, (ushort)(c.V0 & 0xffffu));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 1330u, c.V0);
                { uint _s = c.V0; c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
                { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
                { uint _s = c.V0; c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, _s); }
                // The under-129 test is on the sign-extended halfword, so a stored value that
                // wrapped past 32767 would read as negative and still pass.
                if (c.V0 != 0u) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // Past 128 the halfword is clamped to 128 and the slot's bytes at +592, +607
                    // and +622 (15 bytes apart) are cleared. No PlaceIcons call is made for the
                    // slot on this call. Example: 128 becomes 136, fails the under-129 test and is
                    // clamped back to 128.
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.S0 + 1330u, (ushort)(c.V0 & 0xffffu));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 1330u, c.V0);
                    b.WriteU8(c.V1 + 592u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 592u, 0u);
                    b.WriteU8(c.V1 + 607u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 607u, 0u);
                    b.WriteU8(c.V1 + 622u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 622u, 0u);
                    // A nonzero halfword at +1300+2i is sign-extended, passed to
                    // Texture_MenuReleaseClutId__Fs and then zeroed, so each id is released only
                    // once. A zero id skips the call.
                    c.A0 = b.ReadU16(c.S0 + 1300u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 1300u, c.A0);
                    if (c.A0 == 0u) {
                        { uint _s = c.A0; c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _s); }
                        goto L1;
                    }
                    { uint _s = c.A0; c.A0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _s); }
                    { uint _s = c.A0; c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _s); }
                    c.RA = 2147775172u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.Texture_MenuReleaseClutId__Fs(c, m);
                    b.WriteU16(c.S0 + 1300u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 1300u, 0u);
                    goto L1;
                }
                { uint _s = c.S5; c.A2 = c.S5 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 16, c.A2, _s); }
                { uint _s = c.A2; c.A2 = (uint)((int)c.A2 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _s); }
                c.RA = 2147775192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PlaceIcons__14tScreenMemcardii(c, m);
            }
            L1:
            { uint _s = c.S3; c.V0 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _s); }
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.V1 = b.ReadU32(c.S1 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108u, c.V1);
            { uint _s = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
            c.V1 = b.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 8u, c.V1);
            { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
            { uint _s = c.V0; uint _t = c.V1; c.V0 = (uint)((int)_s < (int)_t ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _s, _t); }
            // The exit uses the signed compare set just before, so a count that reads as negative
            // ends the loop after the first pass.
            if (c.V0 == 0u) break;
            { uint _s = c.S3; c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
        }
        { uint _s = c.S3; c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
        goto L13;
    }
    // Reached only when the record's first word is not -1. For -2, +1424 is cleared, code 649 is
    // stored and everything up to the tail is skipped.
    if (c.V1 != c.V0) {
        c.V0 = 649u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V0 = 649u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.S1 + 1424u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1424u, 0u);
        b.WriteU32(c.S1 + 1408u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1408u, c.V0);
        goto L13;
    }
    // For any other first word, +1424 is cleared. The code stored is 638 when the slot count is
    // nonzero and 645 when it is zero.
    c.V0 = b.ReadU32(c.S1 + 108u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
    b.WriteU32(c.S1 + 1424u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1424u, 0u);
    c.V0 = b.ReadU32(c.V0 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
    if (c.V0 != 0u) {
        c.V0 = 638u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V0 = 638u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 645u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    b.WriteU32(c.S1 + 1408u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1408u, c.V0);
    // When +1440 is set, L3 first recomputes +1360. Otherwise +1360 is simply cleared before the
    // main slot loop.
    c.V0 = b.ReadU32(c.S1 + 1440u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1440u, c.V0);
    if (c.V0 != 0u) {
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L3;
    }
    c.V0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    b.WriteU32(c.S1 + 1360u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1360u, 0u);
    goto L4;
    // L2 is entered only from the main loop when +1428 is nonzero. It calls
    // ReleaseIcons__14tScreenMemcard, clears +1428 and +1440, and skips all remaining slots.
    L2:
    Interrupts.Poll(c, m);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    c.RA = 2147775320u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ReleaseIcons__14tScreenMemcard(c, m);
    b.WriteU32(c.S1 + 1428u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1428u, 0u);
    b.WriteU32(c.S1 + 1440u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1440u, 0u);
    goto L12;
    // L3 sets +1360 to 1 and clears it if any slot's signed halfword at +1330+2i is below 128. It
    // therefore ends as 1 only when every slot has reached 128 or more, or when the count is zero
    // or less.
    L3:
    c.V1 = b.ReadU32(c.S1 + 108u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108u, c.V1);
    b.WriteU32(c.S1 + 1360u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1360u, c.V0);
    c.V0 = b.ReadU32(c.V1 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
    if ((int)c.V0 <= 0) {
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        goto L12;
    }
    c.S3 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
    // A0 caches the card record pointer for this loop, but the count at +8 is still re-read on
    // each pass.
    c.A0 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
    { uint _s = c.S3; c.V0 = c.S3 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
    while (true) {
        Interrupts.Poll(c, m);
        { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 15);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, _s); }
        { uint _s = c.S1; { uint _t = c.V0; c.V0 = _s + _t;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _s, _t); } }
        c.V0 = (uint)(int)(short)(ushort)b.ReadU16(c.V0 + 1330u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 1330u, c.V0);
        { uint _s = c.V0; c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, _s); }
        // Both branches compute i+1; only the below-128 case also clears +1360.
        if (c.V0 == 0u) {
            { uint _s = c.S3; c.V0 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _s); }
        } else {
            { uint _s = c.S3; c.V0 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _s); }
            b.WriteU32(c.S1 + 1360u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1360u, 0u);
        }
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        { uint _s = c.V0; c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
        c.V1 = b.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
        { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
        { uint _s = c.V0; uint _t = c.V1; c.V0 = (uint)((int)_s < (int)_t ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _s, _t); }
        if (c.V0 == 0u) break;
        { uint _s = c.S3; c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
    }
    { uint _s = c.S3; c.V0 = c.S3 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
    // L4 is the main slot loop. S4 holds -1, used to test the MCRD_fileexists result below.
    L4:
    c.V0 = b.ReadU32(c.S1 + 108u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
    c.V0 = b.ReadU32(c.V0 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
    // With no slots, the loop is skipped and L12 runs next.
    if ((int)c.V0 <= 0) {
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
    } else {
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.S4 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        do {
            Interrupts.Poll(c, m);
            // A nonzero +1428 at the start of any pass jumps to L2, so the release happens before
            // any further slot is processed.
            c.V0 = b.ReadU32(c.S1 + 1428u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1428u, c.V0);
            if (c.V0 != 0u) {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                goto L2;
            }
            { uint _s = c.S3; c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
            { uint _s = c.V0; c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, _s); }
            { uint _s = c.S1; { uint _t = c.A1; c.V0 = _s + _t;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 5, c.V0, _s, _t); } }
            // For an inactive slot, when the global word at offset 7940 from 2147811328 is zero
            // and +1440 is clear, LoadIcon__14tScreenMemcardi is called with the slot index still
            // in A1.
            c.V0 = b.ReadU8(c.V0 + 592u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u) {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 7940u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7940u, c.V0);
                if (c.V0 == 0u) {
                    c.V0 = b.ReadU32(c.S1 + 1440u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1440u, c.V0);
                    if (c.V0 != 0u) goto L5;
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147775532u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    LoadIcon__14tScreenMemcardi(c, m);
                }
            }
            // Whenever +1440 is nonzero, L5 clears the slot's active byte if +1360 is also
            // nonzero. With +1440 clear, this step is skipped.
            c.V0 = b.ReadU32(c.S1 + 1440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1440u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L6;
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            L5:
            c.V0 = b.ReadU32(c.S1 + 1360u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1360u, c.V0);
            if (c.V0 == 0u) {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
            } else {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
                { uint _s = c.S1; { uint _t = c.V0; c.V0 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _s, _t); } }
                b.WriteU8(c.V0 + 592u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 592u, 0u);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            L6:
            c.V0 = b.ReadU32(c.V0 + 7940u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7940u, c.V0);
            if (c.V0 != 0u) {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
            } else {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                { uint _s = c.V0; c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _s); }
                { uint _s = c.S1; { uint _t = c.V1; c.V0 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 3, c.V0, _s, _t); } }
                c.V0 = b.ReadU8(c.V0 + 592u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u) {
                    { uint _s = c.V1; c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _s); }
                    goto L10;
                }
                { uint _s = c.V1; c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _s); }
                { uint _s = c.S1; { uint _t = c.V0; c.V0 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _s, _t); } }
                c.V0 = (uint)(int)(short)(ushort)b.ReadU16(c.V0 + 1330u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 1330u, c.V0);
                if (c.V0 != 0u) {
                    { uint _s = c.S3; c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                } else {
                    { uint _s = c.S3; c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                    c.A1 = 2147549184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // MCRD_fileexists receives the word at +104 and the fixed guest address
                    // 2147549184 + 8648. Its result is stored at +100, which the next call tests
                    // near its start and the tail tests on this call.
                    c.A0 = b.ReadU32(c.S1 + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104u, c.A0);
                    { uint _s = c.A1; c.A1 = c.A1 + 8648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)8648, c.A1, _s); }
                    c.RA = 2147775656u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    MCRD_fileexists(c, m);
                    // Unless +1408 already holds 640 or 636, +1424 is cleared, so a later -1
                    // branch takes a fresh mark from the global word.
                    c.V1 = b.ReadU32(c.S1 + 1408u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1408u, c.V1);
                    b.WriteU32(c.S1 + 100u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                    c.V0 = 640u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 636u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 636u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            b.WriteU32(c.S1 + 1424u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1424u, 0u);
                        }
                    }
                    // A result of -1, or a result r whose byte at +592+r is zero, leads to code
                    // 645. The result r indexes the active bytes the same way a slot index does.
                    c.V0 = b.ReadU32(c.S1 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                    if (c.V0 == c.S4) {
                        { uint _s = c.S1; { uint _t = c.V0; c.V0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _s, _t); } }
                    } else {
                        { uint _s = c.S1; { uint _t = c.V0; c.V0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _s, _t); } }
                        c.V0 = b.ReadU8(c.V0 + 592u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0u) {
                            { uint _s = c.S1; c.A0 = c.S1 + 1368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1368, c.A0, _s); }
                        } else {
                            { uint _s = c.S1; c.A0 = c.S1 + 1368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1368, c.A0, _s); }
                            c.A1 = b.ReadU32(c.S1 + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100u, c.A1);
                            b.WriteU32(c.S1 + 1408u, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 1408u, c.S4);
                            { uint _s = c.A1; c.A1 = c.A1 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, _s); }
                            { uint _s = c.A1; c.A1 = c.A1 + 112u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)112, c.A1, _s); }
                            { uint _s = c.S1; { uint _t = c.A1; c.A1 = _s + _t;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 5, c.A1, _s, _t); } }
                            c.RA = 2147775744u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.sprintf(c, m);
                            { uint _s = c.S3; c.V0 = c.S3 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                            goto L7;
                        }
                    }
                    c.V0 = 645u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S1 + 1408u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1408u, c.V0);
                    { uint _s = c.S3; c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                }
            }
            // L7 sets S2 to the object address plus the slot index. Inactive slots go to L11 with
            // i+1 and are not drawn.
            L7:
            { uint _s = c.V0; c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _s); }
            { uint _s = c.S1; { uint _t = c.V1; c.S2 = _s + _t;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 17, 3, c.S2, _s, _t); } }
            c.V0 = b.ReadU8(c.S2 + 592u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                { uint _s = c.S3; c.V0 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _s); }
                goto L11;
            }
            { uint _s = c.S3; c.V0 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _s); }
            // Active slots ramp up by 8 only when +1440 is set and +1360 is clear. Every other
            // case falls to the ramp-down step further below.
            c.V0 = b.ReadU32(c.S1 + 1440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1440u, c.V0);
            if (c.V0 == 0u) {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
            } else {
                { uint _s = c.S3; c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                c.V0 = b.ReadU32(c.S1 + 1360u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1360u, c.V0);
                if (c.V0 != 0u) {
                    { uint _s = c.S3; c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                } else {
                    { uint _s = c.S3; c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _s); }
                    { uint _s = c.V1; c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _s); }
                    { uint _s = c.S1; { uint _t = c.V0; c.S0 = _s + _t;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, _s, _t); } }
                    c.V0 = b.ReadU16(c.S0 + 1330u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 1330u, c.V0);
                    { uint _s = c.V0; c.V0 = c.V0 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, _s); }
                    b.WriteU16(c.S0 + 1330u, (ushort)(c.V0 & 0xffffu));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 1330u, c.V0);
                    { uint _s = c.V0; c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
                    { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
                    { uint _s = c.V0; c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, _s); }
                    // Past 128 the halfword is clamped to 128, any nonzero id at +1300+2i is
                    // released and zeroed, and the three slot bytes are cleared. Unlike the -1
                    // branch, PlaceIcons is still called for the slot afterwards.
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        goto L9;
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A0 = b.ReadU16(c.S0 + 1300u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 1300u, c.A0);
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 == 0u) {
                        b.WriteU16(c.S0 + 1330u, (ushort)(c.V0 & 0xffffu));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 1330u, c.V0);
                    } else {
                        b.WriteU16(c.S0 + 1330u, (ushort)(c.V0 & 0xffffu));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 1330u, c.V0);
                        { uint _s = c.A0; c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _s); }
                        { uint _s = c.A0; c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _s); }
                        c.RA = 2147775892u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.Texture_MenuReleaseClutId__Fs(c, m);
                        b.WriteU16(c.S0 + 1300u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 1300u, 0u);
                    }
                    b.WriteU8(c.S2 + 592u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 592u, 0u);
                    b.WriteU8(c.S2 + 607u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 607u, 0u);
                    b.WriteU8(c.S2 + 622u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 622u, 0u);
                    goto L8;
                }
            }
            { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 15);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, _s); }
            { uint _s = c.S1; { uint _t = c.V0; c.V1 = _s + _t;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 2, c.V1, _s, _t); } }
            c.V0 = b.ReadU16(c.V1 + 1330u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 1330u, c.V0);
            { uint _s = c.V0; c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, _s); }
            b.WriteU16(c.V1 + 1330u, (ushort)(c.V0 & 0xffffu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 1330u, c.V0);
            { uint _s = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
            // The sign test on (x<<16) reads bit 15 of the new halfword, so values from 0 to 32767
            // are kept as stored.
            if ((int)c.V0 >= 0) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                goto L9;
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            b.WriteU16(c.V1 + 1330u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 1330u, 0u);
            // L8 and L9 converge on a single PlaceIcons call, with A1 the signed slot index and A2
            // the signed caller value.
            L8:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            L9:
            { uint _s = c.S3; c.A1 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 16, c.A1, _s); }
            { uint _s = c.A1; c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _s); }
            { uint _s = c.S5; c.A2 = c.S5 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 16, c.A2, _s); }
            { uint _s = c.A2; c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _s); }
            c.RA = 2147775976u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PlaceIcons__14tScreenMemcardii(c, m);
            // L10 and L11 advance the index. The loop continues while the signed 16-bit index is
            // below the count re-read from +8 of the card record.
            L10:
            { uint _s = c.S3; c.V0 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _s); }
            L11:
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.V1 = b.ReadU32(c.S1 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108u, c.V1);
            { uint _s = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _s); }
            c.V1 = b.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 8u, c.V1);
            { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
            { uint _s = c.V0; uint _t = c.V1; c.V0 = (uint)((int)_s < (int)_t ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _s, _t); }
        } while (c.V0 != 0u);
    }
    // L12 clears +1440 when both it and +1360 are nonzero. That happens when L3 found every slot's
    // halfword at 128 or more and no release through L2 cleared +1440 first.
    L12:
    c.V0 = b.ReadU32(c.S1 + 1440u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1440u, c.V0);
    if (c.V0 != 0u) {
        c.V0 = b.ReadU32(c.S1 + 1360u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1360u, c.V0);
        if (c.V0 != 0u) {
            b.WriteU32(c.S1 + 1440u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1440u, 0u);
        }
    }
    // Common tail: when the card record's first word is -3 and +100 is -1, code 704 is written to
    // +1408.
    L13:
    c.V0 = b.ReadU32(c.S1 + 108u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
    c.V1 = b.ReadU32(c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
    c.V0 = 4294967293u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = b.ReadU32(c.S1 + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 100u, c.V1);
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 704u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 1408u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1408u, c.V0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
    }
    // MCRD_handlecardevents runs with the word at +104 only while the global word at offset 7940
    // from 2147811328 is zero, the same gate used for icon loading and file lookups.
    c.V0 = b.ReadU32(c.V0 + 7940u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7940u, c.V0);
    if (c.V0 == 0u) {
        c.A0 = b.ReadU32(c.S1 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104u, c.A0);
        c.RA = 2147776128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
    }
    // Every exit path passes through here. It restores RA and S0 through S5 from their frame slots
    // and releases the 48 bytes, matching the prologue.
    c.RA = b.ReadU32(c.SP + 40u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
    c.S5 = b.ReadU32(c.SP + 36u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
    c.S4 = b.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
    c.S3 = b.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
    c.S2 = b.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
    c.S1 = b.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = b.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    { uint _s = c.SP; c.SP = c.SP + 48u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _s); }
}
}
