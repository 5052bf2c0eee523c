/*
 * Builds one frame of a HUD panel for the record returned by AudioMus_GetCurrentSong__Fv, and
 * draws nothing when that call returns zero. It first decides whether to restart a scroll state
 * held in GP-relative words (5072, 5076, 5160, 5164, 5028), using several global words and bytes
 * and two func_800E4DA4 probes. It then formats up to three strings from the record with sprintf
 * and uppercase__FPc. While the offset in GP+5164 is below its bound, it grows by one for every 4
 * units that the word at 2148794368-4212 has moved past GP+5160. A window of the scrolled text, 76
 * units wide, is then cut into a stack buffer using per-character advances read from a table of
 * 20-byte entries. A zero effective argument selects a layout with the window, an optional second
 * string and an 80-by-18 box, while a nonzero one adds a prefix, a numeric readout and a 102-by-28
 * frame; all exits restore registers from a 200-byte frame at L17.
 */
using u8 = System.Byte;
using s16 = System.Int16;
using s32 = System.Int32;
using u32 = System.UInt32;
using s64 = System.Int64;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_BuildCdPlayer__Fii_Orig(CpuContext c, IMemory m)
    {
        // The IMemory argument is cast to PSMemory so the typed ReadU8, ReadU16, ReadU32 and Write
        // calls can be used; the explicit cast throws InvalidCastException if any other IMemory
        // implementation is passed in.
        PSMemory M = (PSMemory)m;
        // src, lhs and rhs capture operand values before each operation so the Pgxp tracker, when
        // enabled, gets both inputs and the result; product holds the 64-bit signed result of the
        // two multiplies in the numeric readout.
        u32 src, lhs, rhs;
        s64 product;
        // GP+6352 holds a pointer to a structure whose signed halfwords at +60 and +62 position
        // everything drawn here; the pointer is read again before each box call near the end
        // rather than reusing the registers filled from it here.
        c.V0 = M.ReadU32(c.GP + 6352u);
        // Each Pgxp line mirrors the operation just before it into the tracker, and only when
        // Pgxp.CpuTracking is set; the small integers are MIPS register numbers (2 is V0, 4 is A0,
        // 29 is SP, 31 is RA), so any edited operation needs its paired tracking call changed to
        // match.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
        src = c.SP;
        // Allocates a 200-byte frame: offsets 16 to 28 carry outgoing stack arguments, 32, 40, 72,
        // 104 and 136 are string buffers, and 160 to 196 hold the saved S0 to S7, FP and RA.
        c.SP = c.SP - 200u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -200, c.SP, src);
        // RA, FP and S0 to S7 are all spilled because the routine keeps values in them across its
        // many calls; each store has to come before the first write to its register, which is why
        // S6 is saved before it takes A0.
        M.WriteU32(c.SP + 184u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 184u, c.S6);
        // S6 keeps the incoming A0 for the whole call; it picks the layout at L15 and decides
        // whether the second string is uppercased, and it can be forced to zero below when the
        // GP+5028 latch is set.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        M.WriteU32(c.SP + 196u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 196u, c.RA);
        M.WriteU32(c.SP + 192u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 192u, c.FP);
        M.WriteU32(c.SP + 188u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 188u, c.S7);
        M.WriteU32(c.SP + 180u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 180u, c.S5);
        M.WriteU32(c.SP + 176u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 176u, c.S4);
        M.WriteU32(c.SP + 172u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 172u, c.S3);
        M.WriteU32(c.SP + 168u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 168u, c.S2);
        M.WriteU32(c.SP + 164u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 164u, c.S1);
        M.WriteU32(c.SP + 160u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 160u, c.S0);
        // V1 and V0 get the sign-extended halfwords at +60 and +62; S7 and FP become each plus 2
        // and are the base positions that the text calls further down offset from.
        c.V1 = (u32)(s16)M.ReadU16(c.V0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 60u, c.V1);
        c.V0 = (u32)(s16)M.ReadU16(c.V0 + 62u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 62u, c.V0);
        src = c.V1;
        c.S7 = c.V1 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 3, 2, c.S7, src);
        // Both arms set FP in the same way; only the zero-argument arm also writes 1 to the latch
        // at GP+5028. The latch outlives this call, so a later call with a nonzero argument still
        // gets the zero-argument layout until the reset block at L4 or the L14 path clears it.
        if (c.S6 != 0u)
        {
            src = c.V0;
            c.FP = c.V0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 2, c.FP, src);
        }
        else
        {
            src = c.V0;
            c.FP = c.V0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 2, c.FP, src);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.GP + 5028u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5028u, c.V0);
        }
        // S3 starts at 0; the copy loop later adds to it the advance of every character scrolled
        // off the left edge of the window, and that sum shifts the drawn text right so it stays
        // aligned.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        M.WriteU8(c.SP + 153u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 153u, 0u);
        // Before each call, RA is set to the return address a jal at that point would leave, so
        // the callee sees the same RA value the emulated program would give it; the value is not
        // used as a jump target in this method.
        c.RA = 2148364300u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioMus_GetCurrentSong__Fv(c, m);
        // S2 is the record returned by AudioMus_GetCurrentSong__Fv. When it is zero, control falls
        // straight to L17, so beyond the GP+5028 write above nothing is written or drawn. Its
        // words at +4, +8, +16 and +20 feed the text below.
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        if (c.S2 != 0u)
        {
            // A nonzero GP+5072 skips all of the restart checks below and goes straight to L4;
            // only a zero value runs the tests that may set it and GP+5076 to 1.
            c.V0 = M.ReadU32(c.GP + 5072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5072u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // First restart test: the signed word at 2148663296-3224 compared with 576. Below
                // 576 gives S0 = 1 via L0; for example 575 restarts, while 576 moves on to the
                // byte at 2148794368-9936 and the func_800E4DA4 probes.
                c.V0 = M.ReadU32(c.V0 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
                src = c.V0;
                c.V0 = (u32)((s32)c.V0 < 576 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 576, c.V0, src);
                if (c.V0 != 0u)
                {
                    // This arm sets S0 to S3 (still 0) but then falls through to L0, which
                    // overwrites it with 1, so a word below 576 always ends with S0 = 1.
                    c.S0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                }
                else
                {
                    c.S0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A byte below 4 together with a zero GP+5088 jumps straight to L0 (S0 = 1);
                    // any other combination goes on to probe func_800E4DA4.
                    c.V0 = M.ReadU8(c.V0 - 9936u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    src = c.V0;
                    c.V0 = (u32)(c.V0 < 4u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 4, c.V0, src);
                    if (c.V0 != 0u)
                    {
                        c.V0 = M.ReadU32(c.GP + 5088u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                        if (c.V0 == 0u) goto L0;
                    }
                    // func_800E4DA4 is called first with 4 and later with 0, and only bit 1024
                    // (0x400) of each result is tested. With the bit set on this first call, a
                    // nonzero word at 2148597760+14824 reaches L0 at once; a clear bit or a zero
                    // word falls to the second call.
                    c.A0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148364396u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800E4DA4(c, m);
                    src = c.V0;
                    c.V0 = c.V0 & 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, src);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = M.ReadU32(c.V0 + 14824u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14824u, c.V0);
                        if (c.V0 != 0u) goto L0;
                    }
                    // Second probe: bit 1024 clear goes to L1 with S0 still 0. With the bit set,
                    // S0 becomes 1 either when GP+5088 is zero, or when GP+5088 is nonzero and the
                    // word at 2148597760+14824 is nonzero; a nonzero GP+5088 with a zero word goes
                    // to L1.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2148364432u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800E4DA4(c, m);
                    src = c.V0;
                    c.V0 = c.V0 & 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, src);
                    if (c.V0 == 0u) goto L1;
                    c.V0 = M.ReadU32(c.GP + 5088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = M.ReadU32(c.V0 + 14824u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14824u, c.V0);
                        if (c.V0 == 0u) goto L1;
                    }
                }
                L0:
                c.S0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                // L1: a nonzero S0 skips the record checks and reaches L3 with V0 = 1. With S0
                // zero, two records in the table at 2148794368-1116, 32 bytes apart, are checked
                // instead.
                L1:
                if (c.S0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    src = c.V0;
                    c.A0 = c.V0 - 1116u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -1116, c.A0, src);
                    // First record: byte +5 must equal 35 and byte +11 must be at least 192
                    // (unsigned compare). After that, a zero GP+5088 goes to L2, and a nonzero one
                    // needs a nonzero word at 2148597760+14824 to reach L3. Any failed test falls
                    // through to the second record.
                    c.V1 = M.ReadU8(c.A0 + 5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 35u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = M.ReadU8(c.A0 + 11u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        src = c.V0;
                        c.V0 = (u32)(c.V0 < 192u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 192, c.V0, src);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = M.ReadU32(c.GP + 5088u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                goto L2;
                            }
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = M.ReadU32(c.V0 + 14824u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14824u, c.V0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto L3;
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    // Second record, bytes +37 and +43: the same tests against 35 and 192, but
                    // GP+5088 is not consulted and only a nonzero word at 2148597760+14824 reaches
                    // L2. Any failed test jumps to L4 without writing GP+5072 or GP+5076.
                    src = c.V0;
                    c.A0 = c.V0 - 1116u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -1116, c.A0, src);
                    c.V1 = M.ReadU8(c.A0 + 37u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 35u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) goto L4;
                    c.V0 = M.ReadU8(c.A0 + 43u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    src = c.V0;
                    c.V0 = (u32)(c.V0 < 192u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 192, c.V0, src);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L4;
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = M.ReadU32(c.V0 + 14824u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14824u, c.V0);
                    if (c.V0 == 0u) goto L4;
                    L2:
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                L3:
                M.WriteU32(c.GP + 5072u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5072u, c.V0);
                M.WriteU32(c.GP + 5076u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5076u, c.V0);
            }
            L4:
            c.V0 = M.ReadU32(c.GP + 5076u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5076u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = M.ReadU32(c.GP + 5088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    M.WriteU32(c.GP + 5072u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5072u, c.V0);
                }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = M.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                M.WriteU32(c.GP + 5076u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5076u, 0u);
                M.WriteU32(c.GP + 5164u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5164u, c.V1);
                M.WriteU32(c.GP + 5160u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5160u, c.V0);
                // On a reset the GP+5028 latch is rewritten from the argument: 1 when S6 is zero,
                // 0 otherwise. A reset with a nonzero argument therefore releases a latch left set
                // by an earlier call.
                if (c.S6 == 0u)
                {
                    M.WriteU32(c.GP + 5028u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5028u, c.V1);
                }
                else
                {
                    M.WriteU32(c.GP + 5028u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5028u, 0u);
                }
            }
            // A set latch forces S6 to zero for the rest of this call, so the second uppercase
            // test and the layout choice at L15 both take the zero-argument path.
            c.V0 = M.ReadU32(c.GP + 5028u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5028u, c.V0);
            if (c.V0 != 0u)
            {
                c.S6 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            }
            // From the song record: S5 takes the word at +8 (split by 60000 and 1000 in the
            // numeric readout), S4 takes +4 (selects the prefix and may replace the name), and A2
            // takes +16, which is formatted only when nonzero.
            c.S5 = M.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.S2 + 8u, c.S5);
            c.A2 = M.ReadU32(c.S2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 16u, c.A2);
            c.S4 = M.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S2 + 4u, c.S4);
            // Both arms point S0 at SP+104. A nonzero word at +16 is printed there with the format
            // at 2148794368-5148 and S1 points at the result; a zero word leaves S1 = 0, meaning
            // no name. S0 is reused for the second string right after.
            if (c.A2 == 0u)
            {
                src = c.SP;
                c.S0 = c.SP + 104u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 104, c.S0, src);
            }
            else
            {
                src = c.SP;
                c.S0 = c.SP + 104u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 104, c.S0, src);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                src = c.A1;
                c.A1 = c.A1 - 5148u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5148, c.A1, src);
                c.RA = 2148364776u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                goto L5;
            }
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            L5:
            c.A2 = M.ReadU32(c.S2 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 20u, c.A2);
            // Same pattern for the word at +20 into SP+72, using the same format. S0 points at the
            // result when the word is nonzero and is 0 otherwise; a zero S0 later skips the second
            // Hud_BuildString in the zero-argument layout.
            if (c.A2 == 0u)
            {
                src = c.SP;
                c.S0 = c.SP + 72u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 72, c.S0, src);
            }
            else
            {
                src = c.SP;
                c.S0 = c.SP + 72u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 72, c.S0, src);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                src = c.A1;
                c.A1 = c.A1 - 5148u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5148, c.A1, src);
                c.RA = 2148364820u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                goto L6;
            }
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            L6:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148364840u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            uppercase__FPc(c, m);
            if (c.S6 == 0u && c.S0 != 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148364864u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                uppercase__FPc(c, m);
            }
            // A zero GP+5072 ends the call here: GP+5092 is set to 1 and control jumps to L17 with
            // nothing drawn. Only a nonzero value goes on to the prefix and scrolling code.
            c.V0 = M.ReadU32(c.GP + 5072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5072u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                M.WriteU32(c.GP + 5092u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5092u, c.V0);
                goto L17;
            }
            // S4 is tested as a signed word. A positive S4 fills SP+32 using the format at
            // 2148794368-5144 with S4 as its argument. Zero, -2 and every other negative value
            // fill SP+32 from the format at 2148794368-5136 and may swap S1 for a TextSys_Word__Fi
            // result.
            if ((s32)c.S4 <= 0)
            {
                src = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, src);
            }
            else
            {
                src = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, src);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                src = c.A1;
                c.A1 = c.A1 - 5144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5144, c.A1, src);
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                c.RA = 2148364916u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                // Positive S4 with a name goes to L9 to scroll it. With no name, GP+5164 is reset
                // to 1 and GP+5160 to the reference word, and L8 then sends control to L14 because
                // S1 is zero.
                if (c.S1 != 0u)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    goto L9;
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = M.ReadU32(c.V1 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4212u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                M.WriteU32(c.GP + 5164u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5164u, c.V0);
                M.WriteU32(c.GP + 5160u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5160u, c.V1);
                goto L8;
            }
            // S4 == 0 calls TextSys_Word__Fi with 68 and S4 == -2 (4294967294 unsigned) calls it
            // with 69. At L7 the returned pointer replaces S1, so the scrolled text becomes that
            // word instead of the song name.
            if (c.S4 != 0u)
            {
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                src = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, src);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                src = c.A1;
                c.A1 = c.A1 - 5136u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5136, c.A1, src);
                c.RA = 2148364976u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                c.A0 = 68u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                goto L7;
            }
            if (c.S4 != c.V0)
            {
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                src = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, src);
                src = c.A1;
                c.A1 = c.A1 - 5136u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5136, c.A1, src);
                c.RA = 2148365004u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                c.A0 = 69u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                goto L7;
            }
            src = c.SP;
            c.A0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, src);
            src = c.A1;
            c.A1 = c.A1 - 5136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5136, c.A1, src);
            c.RA = 2148365024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            // Any other negative S4 keeps an existing name and jumps to L8 with S0 cleared; with
            // no name it calls TextSys_Word__Fi with 70 instead.
            if (c.S1 != 0u)
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                goto L8;
            }
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.A0 = 70u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // L7 clears S0, so the second string is skipped in these cases, and takes the
            // TextSys_Word__Fi result as the new S1; a zero result still ends at L14 through L8.
            L7:
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.RA = 2148365044u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextSys_Word__Fi(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            L8:
            if (c.S1 == 0u)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                goto L14;
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            L9:
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            M.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 2148365084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_BuildString__FPciiiib(c, m);
            c.V1 = M.ReadU32(c.GP + 5164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5164u, c.V1);
            src = c.V0;
            c.V0 = c.V0 + 76u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 76, c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (u32)((s32)lhs < (s32)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
            // While GP+5164 is below that bound, the loop catches GP+5160 up to the reference word
            // in steps of 4, adding 1 to GP+5164 per step. Example: GP+5160 = 100 and reference
            // 111 give steps to 104, 108 and 112, so GP+5164 grows by 3. The bound is checked only
            // once, before the loop, so one call can carry GP+5164 past it.
            if (c.V1 != 0u)
            {
                while (true)
                {
                    // Interrupts.Poll is called at the top of every pass of this loop and of the
                    // copy loop below.
                    Interrupts.Poll(c, m);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = M.ReadU32(c.V0 - 4212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                    c.A0 = M.ReadU32(c.GP + 5160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5160u, c.A0);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.V0 = (u32)((s32)lhs < (s32)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        src = c.A0;
                        c.V0 = c.A0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 4, c.V0, src);
                        break;
                    }
                    src = c.A0;
                    c.V0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 4, c.V0, src);
                    c.V1 = M.ReadU32(c.GP + 5164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5164u, c.V1);
                    M.WriteU32(c.GP + 5160u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5160u, c.V0);
                    src = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, src);
                    M.WriteU32(c.GP + 5164u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5164u, c.V1);
                }
            }
            else
            {
                // Once GP+5164 has reached the bound, GP+5072 is cleared only when GP+5160 + 128
                // is below the reference word; until then the window keeps being built from the
                // final offset. After the clear, the next call runs the restart checks again and
                // returns early at the GP+5072 test unless they set it.
                c.V0 = M.ReadU32(c.GP + 5160u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5160u, c.V0);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = M.ReadU32(c.V1 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4212u, c.V1);
                src = c.V0;
                c.V0 = c.V0 + 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 128, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (u32)((s32)lhs < (s32)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 == 0u)
                {
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    goto L11;
                }
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                M.WriteU32(c.GP + 5072u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5072u, 0u);
            }
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            L11:
            src = c.SP;
            c.A2 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 40, c.A2, src);
            c.V0 = 76u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = M.ReadU32(c.GP + 5164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5164u, c.V1);
            c.A0 = M.ReadU8(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            if (c.A0 == 0u)
            {
                lhs = c.V0;
                rhs = c.V1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, lhs, rhs);
            }
            else
            {
                lhs = c.V0;
                rhs = c.V1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, lhs, rhs);
                c.T1 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.A3 = c.V0 + 8028u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 8028, c.A3, src);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // T0 = S1 + 63 caps the scan at 63 source bytes, T1 = 32 marks a space, and A3
                // points at a table of 20-byte entries at 2148597760+8028.
                src = c.S1;
                c.T0 = c.S1 + 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 17, 63, c.T0, src);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    lhs = c.A0;
                    rhs = c.T0;
                    c.V0 = (u32)((s32)lhs < (s32)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 8, c.V0, lhs, rhs);
                    if (c.V0 == 0u) goto L13;
                    c.V0 = M.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A space has a fixed advance of 3. Any other byte uses entry byte+110 when it
                    // is '0' to '9' (unsigned byte-48 below 10) and entry byte+67 otherwise. Its
                    // advance is the signed halfword at +16 of that entry, plus 1.
                    if (c.V0 != c.T1)
                    {
                        src = c.V0;
                        c.V0 = c.V0 - 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, src);
                    }
                    else
                    {
                        src = c.V0;
                        c.V0 = c.V0 - 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, src);
                        c.V1 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        goto L12;
                    }
                    src = c.V0;
                    c.V0 = (u32)(c.V0 < 10u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, src);
                    if (c.V0 != 0u)
                    {
                        c.V0 = M.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        src = c.V0;
                        c.V0 = c.V0 + 110u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 110, c.V0, src);
                    }
                    else
                    {
                        c.V0 = M.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        src = c.V0;
                        c.V0 = c.V0 + 67u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 67, c.V0, src);
                    }
                    src = c.V0;
                    // The entry offset is index*20, built as ((index<<2)+index)<<2; for example,
                    // index 4 gives (16+4)<<2 = 80.
                    c.V1 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, src);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    src = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
                    lhs = c.V1;
                    rhs = c.A3;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
                    c.V0 = (u32)(s16)M.ReadU16(c.V1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 16u, c.V0);
                    src = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, src);
                    // L12: the scan stops without copying once a character would end at or beyond
                    // 76 (A1 + V1 >= 76). A character starting at 0 or later is copied to the
                    // output; one starting left of 0 is dropped and its advance added to S3.
                    // Example: GP+5164 = 80 gives A1 = -4; a first character with advance 6 is
                    // dropped (S3 = 6) and the next one, starting at 2, is the first copied.
                    L12:
                    lhs = c.A1;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, lhs, rhs);
                    src = c.V0;
                    c.V0 = (u32)((s32)c.V0 < 76 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 76, c.V0, src);
                    if (c.V0 == 0u) goto L13;
                    if ((s32)c.A1 >= 0)
                    {
                        c.V0 = M.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        M.WriteU8(c.A2, (u8)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
                        src = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, src);
                    }
                    else
                    {
                        lhs = c.S3;
                        rhs = c.V1;
                        c.S3 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 3, c.S3, lhs, rhs);
                    }
                    src = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, src);
                    // The loop also ends at the source terminator. A1 is advanced by the current
                    // character's advance on both the continue path and the exit path.
                    c.V0 = M.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0u) break;
                    lhs = c.A1;
                    rhs = c.V1;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
                }
                lhs = c.A1;
                rhs = c.V1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
            }
            L13:
            M.WriteU8(c.A2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, 0u);
            goto L15;
            L14:
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = M.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            M.WriteU32(c.GP + 5028u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5028u, 0u);
            M.WriteU32(c.GP + 5160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5160u, c.V0);
            L15:
            if (c.S6 != 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S1 == 0u)
                {
                    src = c.SP;
                    c.A0 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, src);
                    goto L17;
                }
                src = c.SP;
                c.A0 = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, src);
                // Window placement in this layout: x = S7 + S3 + 10 - (GP+5164 - 76), y = FP + 10,
                // with fourth argument 48830 and stack words 0, 0. Example: S7 = 50, S3 = 6,
                // GP+5164 = 80 give 66 - 4 = 62, which is S7 + 10 plus the scrolled position 2 of
                // the first copied character. GP+6420 is set to 1 first, as in the other layout.
                src = c.FP;
                c.A2 = c.FP + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 30, 10, c.A2, src);
                src = 0u;
                c.A3 = 48830u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, 48830, c.A3, src);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                M.WriteU32(c.GP + 6420u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6420u, c.V0);
                src = c.S3;
                c.V0 = c.S3 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 10, c.V0, src);
                c.A1 = M.ReadU32(c.GP + 5164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5164u, c.A1);
                lhs = c.S7;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 2, c.V0, lhs, rhs);
                M.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                M.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                src = c.A1;
                c.A1 = c.A1 - 76u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -76, c.A1, src);
                lhs = c.V0;
                rhs = c.A1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                c.RA = 2148365496u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildString__FPciiiib(c, m);
                // The second string in S0 is built only when present, at S7 + 10 and FP + 19 with
                // fourth argument 0x808080 and zero stack words.
                if (c.S0 == 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    src = c.S7;
                    c.A1 = c.S7 + 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, 10, c.A1, src);
                    src = c.FP;
                    c.A2 = c.FP + 19u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 30, 19, c.A2, src);
                    c.A3 = 8388608u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    src = c.A3;
                    c.A3 = c.A3 | 32896u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 32896, c.A3, src);
                    M.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    M.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                    c.RA = 2148365532u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_BuildString__FPciiiib(c, m);
                }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2148365540u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // After Hud_GoTpage__Fi(0), the halfwords at +60 and +62 are read again and each
                // offset by 10. Hud_BlackThinBox__Fiiii gets them with 80 and 18, then L16 calls
                // Hud_FBuildF4__FiiiiiUlcc with 0, the same position, 80, stack 18 and three zero
                // stack words.
                Hud_GoTpage__Fi(c, m);
                c.A2 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = M.ReadU32(c.GP + 6352u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
                c.A3 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A0 = (u32)(s16)M.ReadU16(c.V0 + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 60u, c.A0);
                c.A1 = (u32)(s16)M.ReadU16(c.V0 + 62u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 62u, c.A1);
                src = c.A0;
                c.A0 = c.A0 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 10, c.A0, src);
                src = c.A1;
                c.A1 = c.A1 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 10, c.A1, src);
                c.RA = 2148365572u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BlackThinBox__Fiiii(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = M.ReadU32(c.GP + 6352u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
                c.A3 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A1 = (u32)(s16)M.ReadU16(c.V0 + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 60u, c.A1);
                c.A2 = (u32)(s16)M.ReadU16(c.V0 + 62u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 62u, c.A2);
                c.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                M.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                M.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                M.WriteU32(c.SP + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                M.WriteU32(c.SP + 28u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
                src = c.A1;
                c.A1 = c.A1 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 10, c.A1, src);
                src = c.A2;
                c.A2 = c.A2 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 10, c.A2, src);
                goto L16;
            }
            // Nonzero-S6 layout: Font_TextColor__Fi(4) and the prefix in SP+32 at (S7, FP - 2).
            // Then, only with text, Font_TextColor__Fi(3) and the window, placed like the other
            // layout but with 22 instead of 10 and at FP + 3.
            M.WriteU32(c.GP + 6420u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6420u, c.V0);
            c.A0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148365636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Font_TextColor__Fi(c, m);
            src = c.SP;
            c.A0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, src);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            src = c.FP;
            c.A2 = c.FP - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 30, -2, c.A2, src);
            c.RA = 2148365652u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Font_TextXY__FPcii(c, m);
            if (c.S1 != 0u)
            {
                c.A0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148365668u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextColor__Fi(c, m);
                src = c.SP;
                c.A0 = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, src);
                src = c.FP;
                c.A2 = c.FP + 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 30, 3, c.A2, src);
                src = 0u;
                c.A3 = 48830u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, 48830, c.A3, src);
                src = c.S3;
                c.V0 = c.S3 + 22u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 22, c.V0, src);
                c.A1 = M.ReadU32(c.GP + 5164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5164u, c.A1);
                lhs = c.S7;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 2, c.V0, lhs, rhs);
                M.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                M.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                src = c.A1;
                c.A1 = c.A1 - 76u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -76, c.A1, src);
                lhs = c.V0;
                rhs = c.A1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                c.RA = 2148365712u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildString__FPciiiib(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2148365720u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_GoTpage__Fi(c, m);
                // The numeric readout is drawn only when S4 is nonzero. q = S5 / 60000 is taken
                // from HI of a multiply by 0x45E7B273, shifted right 14, minus the sign word so it
                // truncates toward zero. Then r = S5 - 60000*q, and r / 1000 comes from 0x10624DD3
                // and HI >> 6. Example: S5 = 125500 gives q = 2, r = 5500 and r / 1000 = 5.
                if (c.S4 == 0u)
                {
                    c.V0 = 1172766720u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 1172766720u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    src = c.V0;
                    c.V0 = c.V0 | 45683u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 45683, c.V0, src);
                    lhs = c.S5;
                    rhs = c.V0;
                    product = (s64)(s32)lhs * (s64)(s32)rhs;
                    c.LO = (u32)product;
                    c.HI = (u32)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(21, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A0 = 274857984u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    src = c.A0;
                    c.A0 = c.A0 | 19923u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 19923, c.A0, src);
                    src = c.S5;
                    c.V0 = (u32)((s32)c.S5 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 21, 31, c.V0, src);
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    src = c.T2;
                    c.A2 = (u32)((s32)c.T2 >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 10, 14, c.A2, src);
                    lhs = c.A2;
                    rhs = c.V0;
                    c.A2 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
                    src = c.A2;
                    // 60000*q is built from shifts: (q<<5) - q = 31q, <<2 plus q = 125q, <<4 minus
                    // itself = 1875q, then <<5 = 60000q.
                    c.V0 = c.A2 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, src);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs);
                    src = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                    src = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    src = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, src);
                    lhs = c.S5;
                    rhs = c.V1;
                    c.S5 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 3, c.S5, lhs, rhs);
                    lhs = c.S5;
                    rhs = c.A0;
                    product = (s64)(s32)lhs * (s64)(s32)rhs;
                    c.LO = (u32)product;
                    c.HI = (u32)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(21, 4, c.HI, c.LO, lhs, rhs, true);
                    src = c.SP;
                    c.S0 = c.SP + 136u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 136, c.S0, src);
                    // sprintf writes into SP+136 with the format at 2147811328+28828. It passes q
                    // in A2, a byte from the table at 2148794368-5244 indexed by the word at
                    // 2148597760+17796 in A3, and r / 1000 in the stack word at SP+16.
                    c.A1 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    src = c.A1;
                    c.A1 = c.A1 + 28828u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28828, c.A1, src);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = M.ReadU32(c.V0 + 17796u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17796u, c.V0);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    src = c.V1;
                    c.V1 = c.V1 - 5244u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -5244, c.V1, src);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    src = c.S5;
                    c.V1 = (u32)((s32)c.S5 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 21, 31, c.V1, src);
                    c.A3 = M.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    src = c.T2;
                    c.V0 = (u32)((s32)c.T2 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 6, c.V0, src);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    M.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.RA = 2148365860u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    c.A0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148365868u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Font_TextColor__Fi(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148365876u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The readout is placed at x = S7 + 92 minus the value textpixels returns for
                    // it, and y = FP + 12; for example, S7 = 50 and a result of 30 give x = 112.
                    textpixels(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    lhs = c.S7;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 23, 2, c.V0, lhs, rhs);
                    src = c.V0;
                    c.A1 = c.V0 + 92u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 92, c.A1, src);
                    src = c.FP;
                    c.A2 = c.FP + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 30, 12, c.A2, src);
                    c.RA = 2148365896u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Font_TextXY__FPcii(c, m);
                }
            }
            // Frame for the nonzero-S6 layout, drawn whether or not there was a name.
            // Hud_BlackThinBox__Fiiii gets the raw halfwords with 102 and 28. Three
            // Hud_FBuildF4__FiiiiiUlcc calls follow: first argument 0 with stack 14, first
            // argument 0 at y + 27 with stack 1, and first argument 1 with stack 28 through L16.
            c.V0 = M.ReadU32(c.GP + 6352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
            c.A2 = 102u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = (u32)(s16)M.ReadU16(c.V0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 60u, c.A0);
            c.A1 = (u32)(s16)M.ReadU16(c.V0 + 62u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 62u, c.A1);
            c.A3 = 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148365920u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_BlackThinBox__Fiiii(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = M.ReadU32(c.GP + 6352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
            c.A3 = 102u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A1 = (u32)(s16)M.ReadU16(c.V0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 60u, c.A1);
            c.A2 = (u32)(s16)M.ReadU16(c.V0 + 62u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 62u, c.A2);
            c.V0 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            M.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            M.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            M.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
            c.RA = 2148365964u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = M.ReadU32(c.GP + 6352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
            c.A3 = 102u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A1 = (u32)(s16)M.ReadU16(c.V0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 60u, c.A1);
            c.A2 = (u32)(s16)M.ReadU16(c.V0 + 62u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 62u, c.A2);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            M.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            M.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            M.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
            src = c.A2;
            c.A2 = c.A2 + 27u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 27, c.A2, src);
            c.RA = 2148366012u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = M.ReadU32(c.GP + 6352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
            c.A3 = 102u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A1 = (u32)(s16)M.ReadU16(c.V0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 60u, c.A1);
            c.A2 = (u32)(s16)M.ReadU16(c.V0 + 62u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 62u, c.A2);
            c.V0 = 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            M.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            M.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            M.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
            // L16 is shared by both layouts; the final Hud_FBuildF4__FiiiiiUlcc call uses whatever
            // A0 to A3 and stack words the path that reached it set up.
            L16:
            c.RA = 2148366060u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_FBuildF4__FiiiiiUlcc(c, m);
        }
        L17:
        c.RA = M.ReadU32(c.SP + 196u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 196u, c.RA);
        c.FP = M.ReadU32(c.SP + 192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 192u, c.FP);
        c.S7 = M.ReadU32(c.SP + 188u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 188u, c.S7);
        c.S6 = M.ReadU32(c.SP + 184u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 184u, c.S6);
        c.S5 = M.ReadU32(c.SP + 180u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 180u, c.S5);
        c.S4 = M.ReadU32(c.SP + 176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 176u, c.S4);
        c.S3 = M.ReadU32(c.SP + 172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 172u, c.S3);
        c.S2 = M.ReadU32(c.SP + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 168u, c.S2);
        c.S1 = M.ReadU32(c.SP + 164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 164u, c.S1);
        c.S0 = M.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 160u, c.S0);
        src = c.SP;
        c.SP = c.SP + 200u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 200, c.SP, src);
    }
}
