/*
 * Emulated MIPS routines that manage and draw a table of 68-byte Souffle entries. InitTrackSouffle
 * zeroes the counters at GP+3828 and GP+3836, copies a word into GP+3832, and stores the V0 result
 * of reservememadr as the table base at GP+3824. RestartTrackSouffle repeats those resets without
 * allocating, and KillTrackSouffle passes the base to purgememadr and then clears it. InsertFacet
 * walks the first count entries and keeps those whose coordinate passes CircleClip's approximate
 * distance test against the view. Each survivor goes to Sfx_BuildSouffleFacet. All data moves
 * through CpuContext registers and emulated memory: callers load A0–A2 before a call and read V0
 * after it.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null delegate in slot 1240 replaces the whole body. An override must therefore
        /// leave V0 as the 0/1 flag that InsertFacet branches on.
        /// </summary>
        [HookSlot(1240), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_CircleClip__FP8coorddefT0i(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1240];
            if (hook != null) { hook(c, m); return; }
            Souffle_CircleClip__FP8coorddefT0i_Orig(c, m);
        }
        /// <summary>
        /// Sets V0 to 1 when the coorddef at A0 lies within radius A2 of the one at A1, using the
        /// words at offsets 0 and 8 of each. The distance is estimated as the larger absolute
        /// difference plus a quarter of the smaller. A0, A1, A3 and V1 are overwritten, so callers
        /// must not rely on them afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_CircleClip__FP8coorddefT0i_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0 + 0);
            // Each PgxpCpu call runs only while Pgxp.CpuTracking is on. It mirrors the operation
            // just performed, by register number, so tracked precision stays in step with the
            // integer values.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0, c.V1);
            c.V0 = mem.ReadU32(c.A1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0, c.V0);
            {
                var n = c.V1; var m2 = c.V0;
                c.A3 = n - m2; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, n, m2);
            }
            // A zero or negative difference is recomputed with the operands swapped, leaving A3
            // equal to the absolute difference. Equal words give 0 either way.
            if ((int)(c.A3) <= 0)
            {
                {
                    var n = c.V0; var m2 = c.V1;
                    c.A3 = n - m2; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 3, c.A3, n, m2);
                }
            }
            // The pointer registers are reused to hold the loaded words, which is why the offset-8
            // reads must come after the offset-0 ones.
            c.A0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 8, c.A0);
            c.A1 = mem.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 8, c.A1);
            {
                var n = c.A0; var m2 = c.A1;
                c.V1 = n - m2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 5, c.V1, n, m2);
            }
            // Both branches end with V1 holding the absolute difference of the offset-8 words and
            // V0 set to 1 exactly when that value is smaller than A3.
            if ((int)(c.V1) > 0)
            {
                {
                    var n = c.V1; var m2 = c.A3;
                    c.V0 = (uint)(((int)n < (int)m2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, n, m2);
                }
            }
            else
            {
                {
                    var n = c.V1; var m2 = c.A3;
                    c.V0 = (uint)(((int)n < (int)m2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, n, m2);
                }
                {
                    var n = c.A1; var m2 = c.A0;
                    c.V1 = n - m2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 4, c.V1, n, m2);
                }
                {
                    var n = c.V1; var m2 = c.A3;
                    c.V0 = (uint)(((int)n < (int)m2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, n, m2);
                }
            }
            // The larger difference gets a quarter of the smaller added via an arithmetic shift.
            // For example, differences 30 and 40 give 40 + (30>>2) = 47, against a true length of
            // 50.
            if ((int)(c.V0) != 0)
            {
                {
                    var n = c.V1;
                    c.V0 = (uint)((int)n >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, n);
                }
                {
                    var n = c.A3; var m2 = c.V0;
                    c.V0 = n + m2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, n, m2);
                }
            }
            else
            {
                {
                    var n = c.A3;
                    c.V0 = (uint)((int)n >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, c.V0, n);
                }
                {
                    var n = c.V1; var m2 = c.V0;
                    c.V0 = n + m2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, n, m2);
                }
            }
            {
                // Signed compare against the radius in A2. A distance exactly equal to the radius
                // counts as outside, so the result is 0.
                var n = c.V0; var m2 = c.A2;
                c.V0 = (uint)(((int)n < (int)m2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, n, m2);
            }
        }
        [HookSlot(1241), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_InsertFacet__FP13DRender_tView(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1241];
            if (hook != null) { hook(c, m); return; }
            Souffle_InsertFacet__FP13DRender_tView_Orig(c, m);
        }
        /// <summary>
        /// Iterates entries 0..count-1 of the table at GP+3824, where count is the word at GP+3828.
        /// Each entry passing CircleClip and the visibility checks is handed to
        /// Sfx_BuildSouffleFacet along with the view pointer received in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_InsertFacet__FP13DRender_tView_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                // The 48-byte frame holds saved S0–S5 and RA. All of them are restored on the
                // single exit path inside the loop.
                var n = c.SP; c.SP = n - 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, n);
            }
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            // S5 keeps the view pointer, S4 the view coordinate at view+8, S3 the entry index and
            // S2 its byte offset. These registers survive the inner calls because they are
            // callee-saved.
            c.S5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            {
                var n = c.S5; c.S4 = n + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 21, unchecked((short)8), c.S4, n);
            }
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
            mem.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The loop exits only when the index is no longer below the count. A zero or negative
            // count returns immediately.
            for (; ; )
            {
                // Polling at the top of each pass lets pending interrupts be serviced during a
                // long walk over the table.
                Interrupts.Poll(c, m);
                // The count is re-read every pass rather than cached, so a change made during a
                // callee takes effect on the next comparison.
                c.V0 = mem.ReadU32(c.GP + 3828u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3828u, c.V0);
                {
                    var n = c.S3; var m2 = c.V0;
                    c.V0 = (uint)(((int)n < (int)m2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, n, m2);
                }
                if ((int)(c.V0) == 0)
                {
                    c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.RA = mem.ReadU32(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
                    c.S5 = mem.ReadU32(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
                    c.S4 = mem.ReadU32(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
                    c.S3 = mem.ReadU32(c.SP + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
                    c.S2 = mem.ReadU32(c.SP + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
                    c.S1 = mem.ReadU32(c.SP + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
                    c.S0 = mem.ReadU32(c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
                    {
                        var n = c.SP; c.SP = n + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, n);
                    }
                    return;
                }
                c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.V0 = mem.ReadU32(c.GP + 3824u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3824u, c.V0);
                // The same clip radius is passed to CircleClip for every entry.
                c.A2 = (uint)(3276800); if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                {
                    // Entry address is the base plus the running offset, i.e. base + 68*index. For
                    // example, index 3 is base+204, and its coordinate starts 12 bytes in at
                    // base+216.
                    var n = c.V0; var m2 = c.S2;
                    c.S0 = n + m2; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 18, c.S0, n, m2);
                }
                {
                    var n = c.S0; c.S1 = n + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, unchecked((short)12), c.S1, n);
                }
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x800B8B18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Souffle_CircleClip__FP8coorddefT0i(c, m);
                // A zero from CircleClip skips the entry entirely. The 10 loaded into V0 is the
                // type-byte value compared against in the other arm.
                if ((int)(c.V0) == 0)
                {
                    c.V0 = (uint)(10); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = (uint)(10); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = mem.ReadU8(c.S0 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    bool buildFacet = true;
                    // Entries whose first byte is 10 skip the transform and both visibility tests
                    // and are built directly.
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        {
                            // Sfx_Transform receives A0 = entry+12, A1 = entry+48 and A2 = view+8.
                            // The halfwords at entry+48 and entry+52 are read straight after it
                            // returns.
                            var n = c.S0; c.A1 = n + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)48), c.A1, n);
                        }
                        c.A2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                        c.RA = 0x800B8B3C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Sfx_Transform__FP8coorddefP7SVECTORT0(c, m);
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 48, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 52);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 52, c.V1);
                        // The entry is dropped when the second halfword is below the absolute
                        // value of the first. For example, 50 and -80 gives 50 < 80, so no facet;
                        // 80 and -50 passes.
                        if ((int)((int)(c.V0)) < 0)
                        {
                            {
                                var n = (uint)0; var m2 = c.V0;
                                c.V0 = n - m2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, n, m2);
                            }
                        }
                        {
                            var n = c.V1; var m2 = c.V0;
                            c.V1 = (uint)(((int)n < (int)m2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, n, m2);
                        }
                        if (c.V1 != 0)
                        {
                            buildFacet = false;
                        }
                        else
                        {
                            // The first byte is read again after the transform, and a zero there
                            // also suppresses the facet.
                            c.V0 = mem.ReadU8(c.S0 + 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0) buildFacet = false;
                        }
                    }
                    if (buildFacet)
                    {
                        // Sfx_BuildSouffleFacet is called with the view in A0 and the entry base
                        // in A1.
                        c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                        {
                            var n = c.S0; c.A1 = n; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        }
                        c.RA = 0x800B8B78;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Sfx_BuildSouffleFacet__FP13DRender_tViewP17Souffle_tISouffle(c, m);
                    }
                }
                {
                    // Offset and index advance together on every pass, including passes where the
                    // entry was skipped, so the offset always equals 68 times the index.
                    var n = c.S2; c.S2 = n + 68; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)68), c.S2, n);
                }
                {
                    var n = c.S3; c.S3 = n + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, n);
                }
            }
        }
        [HookSlot(1242), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_InitTrackSouffle__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1242];
            if (hook != null) { hook(c, m); return; }
            Souffle_InitTrackSouffle__Fv_Orig(c, m);
        }
        /// <summary>
        /// Resets the counters, then reserves the table and records its base. The count at GP+3828
        /// is zeroed before reservememadr is called, so InsertFacet run right after this walks no
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_InitTrackSouffle__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                var n = c.SP; c.SP = n - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, n);
            }
            // The absolute upper-half address is used only as a base: the word 3224 bytes below it
            // is copied into GP+3832.
            c.V0 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = (uint)(2148794368); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                var n = c.A0; c.A0 = n - 6364; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-6364)), c.A0, n);
            }
            // reservememadr is called with A0 set to the computed address, A1 = 4080 and A2 = 0.
            // Its V0 result is stored at GP+3824 only after the call returns.
            c.A1 = (uint)(4080); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = mem.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            // RA is spilled because the call below overwrites it. It is reloaded from SP+16 before
            // the return.
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            mem.WriteU32(c.GP + 3836u, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3836u, 0);
            mem.WriteU32(c.GP + 3828u, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3828u, 0);
            mem.WriteU32(c.GP + 3832u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3832u, c.V0);
            c.A2 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x800B8BD8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            mem.WriteU32(c.GP + 3824u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3824u, c.V0);
            {
                var n = c.SP; c.SP = n + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, n);
            }
            return;
        }
        [HookSlot(1243), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_RestartTrackSouffle__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1243];
            if (hook != null) { hook(c, m); return; }
            Souffle_RestartTrackSouffle__Fv_Orig(c, m);
        }
        /// <summary>
        /// Performs the same three resets as InitTrackSouffle but leaves the table base at GP+3824
        /// untouched, so the existing block is reused. No frame is built because nothing is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_RestartTrackSouffle__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            mem.WriteU32(c.GP + 3836u, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3836u, 0);
            mem.WriteU32(c.GP + 3828u, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3828u, 0);
            mem.WriteU32(c.GP + 3832u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3832u, c.V0);
            return;
        }
        [HookSlot(1244), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_KillTrackSouffle__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1244];
            if (hook != null) { hook(c, m); return; }
            Souffle_KillTrackSouffle__Fv_Orig(c, m);
        }
        /// <summary>
        /// A non-zero base at GP+3824 is passed to purgememadr in A0, and the base is then cleared
        /// unconditionally. A second call therefore skips the purge. The counters at
        /// GP+3828–GP+3836 are left as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_KillTrackSouffle__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.GP + 3824u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3824u, c.A0);
            {
                var n = c.SP; c.SP = n - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, n);
            }
            // RA is spilled in both arms so the shared epilogue can reload it; only the non-zero
            // arm actually calls out.
            if (c.A0 == 0)
            {
                mem.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                c.RA = 0x800B8C1C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            // The base is cleared after purgememadr returns, so the callee still sees the original
            // value in A0.
            mem.WriteU32(c.GP + 3824u, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3824u, 0);
            {
                var n = c.SP; c.SP = n + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, n);
            }
            return;
        }
        /// <summary>
        /// A delegate in slot 1245 replaces the body; with none set, Stats_DoPlayerGlue__Fv_Orig
        /// runs with the same context and memory.
        /// </summary>
        [HookSlot(1245), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stats_DoPlayerGlue__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1245];
            if (hook != null) { hook(c, m); return; }
            Stats_DoPlayerGlue__Fv_Orig(c, m);
        }
    }
}
