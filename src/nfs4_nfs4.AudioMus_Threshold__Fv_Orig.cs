/*
 * Reads and updates a state block whose address is held in the word at GP+472. The code works on
 * emulated CPU registers in CpuContext and on memory through PSMemory, and each routine returns
 * its result in V0. A null pointer at GP+472 makes each routine return 0 or skip its writes.
 * SwitchSong advances the counter at block+12 and raises the flag at block+24, which
 * GetCurrentSong later consumes into the record it builds at block+264; Buffered and Threshold
 * read fields at +132, +160 and +164. Each public wrapper checks __HookSlots first, and a
 * registered hook runs in place of the _Orig body. When Pgxp.CpuTracking is on, loads, stores and
 * constants are mirrored into PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 29 =
 * SP, 31 = RA).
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
    /// <summary>
    /// Returns in V0 either the word at block+132 or 0. The nonzero result comes only when [+136]
    /// is set, [+28] is zero, and either [+20] equals 2 or [+140] is set and the signed word at
    /// +164 is below the one at +160. Every other path returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_Threshold__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.A0 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.GP + 472), c.A0);
        if (c.A0 != 0)
        {
            // A zero at +136 skips every other check and goes to the shared tail at the end, which
            // polls interrupts and returns 0.
            c.V0 = ps.ReadU32(c.A0 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 136), c.V0);
            if (c.V0 != 0)
            {
                // A nonzero word at +28 also leads to the shared tail, so this path returns 0 as
                // well.
                c.V0 = ps.ReadU32(c.A0 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 28), c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // V0 holds 2 so the next load can be compared with it. A value of 2 at +20
                    // goes straight to the +132 result.
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = ps.ReadU32(c.A0 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 20), c.V1);
                    bool reached = c.V1 == c.V0;
                    if (!reached)
                    {
                        // With [+140] zero, reached stays false and control falls to the shared
                        // tail, which returns 0 after the poll.
                        c.V0 = ps.ReadU32(c.A0 + 140);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 140), c.V0);
                        if (c.V0 != 0)
                        {
                            c.V1 = ps.ReadU32(c.A0 + 160);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 160), c.V1);
                            c.V0 = ps.ReadU32(c.A0 + 164);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 164), c.V0);
                            uint lhs = c.V0;
                            uint rhs = c.V1;
                            // Signed compare: [+164]=10 with [+160]=20 gives 1 and leads to the
                            // +132 result, while 20 with 20 gives 0.
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                            reached = c.V0 != 0;
                            // V0 is cleared before the branch, so this early return reports 0.
                            // Unlike the other exits, it returns without polling interrupts.
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            if (!reached)
                            {
                                return;
                            }
                        }
                    }
                    if (reached)
                    {
                        // Both this exit and the shared tail poll interrupts before returning.
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32(c.A0 + 132);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 132), c.V0);
                        return;
                    }
                }
            }
        }
        Interrupts.Poll(c, m);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
    /// <summary>
    /// Dispatches through hook slot 544. A registered hook replaces the body entirely, so V0 and
    /// memory hold whatever the hook leaves.
    /// </summary>
    [HookSlot(544)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_Buffered__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[544];
        if (hook != null) { hook(c, m); return; }
        AudioMus_Buffered__Fv_Orig(c, m);
    }
    /// <summary>
    /// Returns in V0 the word at block+164 when the block pointer, [+136] and [+140] are all
    /// nonzero, and 0 otherwise. It writes nothing and does not poll interrupts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_Buffered__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V1 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 472), c.V1);
        if (c.V1 != 0)
        {
            c.V0 = ps.ReadU32(c.V1 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 136), c.V0);
            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU32(c.V1 + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 140), c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = ps.ReadU32(c.V1 + 164);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 164), c.V0);
                    return;
                }
            }
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
    /// <summary>
    /// Hook slot 545 wrapper; with no hook registered it runs the body below.
    /// </summary>
    [HookSlot(545)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_GetCurrentSong__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[545];
        if (hook != null) { hook(c, m); return; }
        AudioMus_GetCurrentSong__Fv_Orig(c, m);
    }
    /// <summary>
    /// Fills a record at block+264 and returns its address in V0; with a null block it returns 0
    /// and writes nothing. Record word +0 gets 1 if the flag at block+24 was set, and that flag is
    /// then cleared; otherwise +0 gets 0. Word +4 gets [block+28], or [block+12]+1 when that is 0.
    /// Word +8 gets a copy of [block+160].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_GetCurrentSong__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V1 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 472), c.V1);
        uint before;
        if (c.V1 == 0)
        {
            // On this path A0 is left as 264 and V0 carries the 0 result.
            before = c.V1;
            c.A0 = c.V1 + 264;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 264, c.A0, before);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        before = c.V1;
        c.A0 = c.V1 + 264;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 264, c.A0, before);
        c.V0 = ps.ReadU32(c.V1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 160), c.V0);
        ps.WriteU32(c.A0 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 8), c.V0);
        c.V0 = ps.ReadU32(c.V1 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 28), c.V0);
        // Example: [+28]=0 with [+12]=3 stores 4 at record+4, while [+28]=7 stores 7 unchanged.
        if (c.V0 == 0)
        {
            c.V0 = ps.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 12), c.V0);
            before = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, before);
        }
        ps.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);
        // [block+28] is tested again, against -4 and -3. A0 moves to record+12, so the stores
        // below land at record+16, which is block+280.
        c.V0 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP + 472), c.V0);
        c.V1 = ps.ReadU32(c.V0 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 28), c.V1);
        c.V0 = 0xFFFFFFFCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        before = c.A0;
        c.A0 = c.A0 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, before);
        // -4 selects one fixed address and -3 another, both built from 0x80050000 plus an offset.
        // Any other value leaves record+16 holding whatever was last stored there, such as the
        // zero SwitchSong writes.
        if (c.V1 == c.V0)
        {
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            before = c.V0;
            c.V0 = c.V0 + 24360;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24360, c.V0, before);
            ps.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);
        }
        else
        {
            c.V0 = 0xFFFFFFFDu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                before = c.V0;
                c.V0 = c.V0 + 24384;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24384, c.V0, before);
                ps.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);
            }
            else
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        c.V1 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 472), c.V1);
        c.V0 = ps.ReadU32(c.V1 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 24), c.V0);
        // The flag at block+24 is one-shot: it is copied into record+0 as 1 and cleared, so a
        // later call reports 0 unless something sets the flag again.
        if (c.V0 != 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.V1 + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 24), 0);
            ps.WriteU32(c.V1 + 264, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 264), c.V0);
        }
        else
        {
            ps.WriteU32(c.V1 + 264, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 264), 0);
        }
        // V0 ends as block+264, the record address the caller receives.
        c.V0 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP + 472), c.V0);
        before = c.V0;
        c.V0 = c.V0 + 264;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 264, c.V0, before);
    }
    /// <summary>
    /// Hook slot 546 wrapper; a registered hook replaces the body below.
    /// </summary>
    [HookSlot(546)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_SwitchSong__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[546];
        if (hook != null) { hook(c, m); return; }
        AudioMus_SwitchSong__Fv_Orig(c, m);
    }
    /// <summary>
    /// Resets state in the block when the block pointer is nonzero, [+8] is nonzero and the signed
    /// word at +0 is positive; otherwise it only pushes and pops its frame. In the reset case it
    /// then increments the counter at +12 and either sets [+20]=1 or resets +12, +16, +20 and a
    /// global word at 0x80140000-5088.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioMus_SwitchSong__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V1 = ps.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 472), c.V1);
        // A 24-byte frame is pushed and RA saved at SP+16 because the SNDSTRM_autovol call below
        // overwrites RA. The epilogue restores both on every path.
        uint before = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, before);
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
        if (c.V1 != 0)
        {
            c.V0 = ps.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 8), c.V0);
            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1), c.V0);
                if ((int)(c.V0) <= 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Setting [+24]=1 raises the flag GetCurrentSong later consumes. The stores
                    // that follow zero +28, +40, +272 and, with V0 = block+276, the words at +276,
                    // +280, +284, +288, +296 and +300, including the address slot GetCurrentSong
                    // fills.
                    ps.WriteU32(c.V1 + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 24), c.V0);
                    before = c.V1;
                    c.V0 = c.V1 + 276;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 276, c.V0, before);
                    ps.WriteU32(c.V1 + 40, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 40), 0);
                    ps.WriteU32(c.V1 + 28, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 28), 0);
                    ps.WriteU32(c.V1 + 272, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 272), 0);
                    ps.WriteU32(c.V0 + 24, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 24), 0);
                    ps.WriteU32(c.V1 + 276, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 276), 0);
                    ps.WriteU32(c.V0 + 4, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 4), 0);
                    ps.WriteU32(c.V0 + 8, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 8), 0);
                    ps.WriteU32(c.V0 + 12, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 12), 0);
                    ps.WriteU32(c.V0 + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 20), 0);
                    c.V0 = ps.ReadU32(c.V1 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 20), c.V0);
                    // SNDSTRM_autovol is called only when [+20] is zero and [+12] is non-negative,
                    // with A0=[block+112], A1=2000 and A2=0. A1 is also set to 2000 on the path
                    // that skips the call.
                    if (c.V0 == 0)
                    {
                        c.V0 = ps.ReadU32(c.V1 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 12), c.V0);
                        if ((int)(c.V0) < 0)
                        {
                            c.A1 = 2000;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            c.A1 = 2000;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = ps.ReadU32(c.V1 + 112);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 112), c.A0);
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            c.RA = 0x8007ABD8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SNDSTRM_autovol(c, m);
                            // The block pointer is reloaded from GP+472 because the call may
                            // change V1. [+32] is then set to 1000.
                            c.V1 = ps.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 472), c.V1);
                            c.V0 = 1000;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32(c.V1 + 32, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 32), c.V0);
                        }
                    }
                    c.A0 = ps.ReadU32(c.GP + 472);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.GP + 472), c.A0);
                    c.V0 = ps.ReadU32(c.A0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 12), c.V0);
                    c.V1 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // When the global word at 0x80140000-5088 is nonzero, the incremented counter
                    // is still stored, but the reset path follows and overwrites it with -1.
                    c.V1 = ps.ReadU32(c.V1 - 5088);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 5088), c.V1);
                    before = c.V0;
                    c.A1 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 1, c.A1, before);
                    bool below = false;
                    if (c.V1 != 0)
                    {
                        ps.WriteU32(c.A0 + 12, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.A0 + 12), c.A1);
                    }
                    else
                    {
                        ps.WriteU32(c.A0 + 12, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.A0 + 12), c.A1);
                        c.V0 = ps.ReadU32(c.A0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 8), c.V0);
                        uint lhs = c.A1;
                        uint rhs = c.V0;
                        // With the global word zero, the incremented counter is compared signed
                        // with [+8]. For example, [+12]=2 and [+8]=5 gives 3<5, so [+12] becomes 3
                        // and [+20] becomes 1; [+12]=4 gives 5, which is not below 5, so the reset
                        // runs.
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                        below = c.V0 != 0;
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    if (below)
                    {
                        ps.WriteU32(c.A0 + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 20), c.V0);
                    }
                    else
                    {
                        // Reset: clears the global word and [+16], and sets [+20] and [+12] to -1,
                        // so the next increment starts the counter at 0.
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ps.WriteU32(c.At - 5088, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 5088), 0);
                        ps.WriteU32(c.A0 + 16, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A0 + 16), 0);
                        ps.WriteU32(c.A0 + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 20), c.V0);
                        ps.WriteU32(c.A0 + 12, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 12), c.V0);
                    }
                }
            }
        }
        // The epilogue restores RA and pops the 24-byte frame pushed at entry.
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        before = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, before);
    }
    /// <summary>
    /// Hook slot 547 wrapper; with no hook registered it calls func_8007AC48_Orig.
    /// </summary>
    [HookSlot(547)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007AC48(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[547];
        if (hook != null) { hook(c, m); return; }
        func_8007AC48_Orig(c, m);
    }
}
