/*
 * Three routines run guest MIPS code against a CpuContext and guest memory. Each is reached
 * through a wrapper that runs a delegate from __HookSlots in place of the body when one is
 * registered. CopSpeak_SilenceCop__FP8Car_tObji_Orig checks A0 and A1 against a fixed memory
 * block; on a match, or when A0 is zero, it calls SNDvol with A1 = 0 and then
 * CopSpeak_RadioStaticSquelch__Fv. func_8009A168_Orig and func_8009A1E8_Orig share halfwords at GP
 * + 2948 to GP + 2954 and a record at A0, whose word at +12 is a size and whose word at +4 is a
 * start position, with -1 meaning none. The first claims a range and stores its start, and the
 * second releases it and sets +4 to -1, so the second expects a record the first has filled.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Silences only when A0 is zero, or when the byte at offset 28 of the block at V1 + 12744
    /// equals A1 and the word at the start of that block equals A0. Silencing skips SNDvol when the
    /// handle at GP + 2920 is -1 but always calls the squelch routine. Every path restores RA and
    /// SP before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CopSpeak_SilenceCop__FP8Car_tObji_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t0; uint t1; uint t2;
        // Starts true so the A0 == 0 path needs no test, and each mismatch below clears it.
        bool silence = true;
        // Reserves a 24-byte frame, which is released at the end on every path; t0 keeps the old
        // SP only so the tracking call can record the source value.
        t0 = c.SP;
        c.SP = c.SP - 24u;
        // When CpuTracking is on, each register change or load and store is reported to PgxpCpu
        // with MIPS register numbers (29 SP, 31 RA, 2 V0, 3 V1) and the value just produced, so
        // keep each pair together when editing.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        if (c.A0 == 0u) {
            // RA is saved in both branches because the calls below overwrite c.RA, and it is
            // reloaded from SP + 16 at the end.
            mem.WriteU32((c.SP + 16u), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 16u), c.RA);
        } else {
            mem.WriteU32((c.SP + 16u), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 16u), c.RA);
            // V1 keeps this base so that the word load at V1 + 12744 in the else branch can reuse
            // it.
            c.V1 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, 2148597760u);
            t1 = c.V1;
            c.V0 = c.V1 + 12744u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 12744, c.V0, t1);
            // Only 8 bits are read, so A1 must lie in 0..255 to match; any larger A1 never matches
            // and nothing is silenced.
            c.V0 = mem.ReadU8((c.V0 + 28u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 != c.A1) {
                silence = false;
            } else {
                // Reached only when the byte matched, and the word at the block's start must equal
                // A0 as well.
                c.V0 = mem.ReadU32((c.V1 + 12744u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.V1 + 12744u), c.V0);
                if (c.A0 != c.V0) { silence = false; }
            }
        }
        if (silence) {
            // Loads the handle passed to SNDvol, reusing A0 because its old value is no longer
            // needed.
            c.A0 = mem.ReadU32((c.GP + 2920u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.GP + 2920u), c.A0);
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
            // A value of -1 marks no handle, so SNDvol is skipped but the squelch call below still
            // runs.
            if (c.A0 != c.V0) {
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                // RA is set to a guest return address before each call, and the value saved at SP
                // + 16 replaces it after both calls.
                c.RA = 2148114768u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 2148114768u);
                SNDvol(c, m);
            }
            c.RA = 2148114776u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 2148114776u);
            CopSpeak_RadioStaticSquelch__Fv(c, m);
        }
        // Restores the caller's RA and pops the frame on both the silencing and non-silencing
        // paths.
        c.RA = mem.ReadU32((c.SP + 16u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 16u), c.RA);
        t2 = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t2);
    }
    /// <summary>
    /// Dispatches through slot 889: a registered delegate gets the same c and m and fully replaces
    /// CopSpeak_SilenceCop__FP8Car_tObji_Orig, which then does not run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(889)]
    public static void CopSpeak_SilenceCop__FP8Car_tObji(CpuContext c, IMemory m) {
        var slot = __HookSlots[889];
        if (slot != null) {
            slot(c, m);
            return;
        }
        CopSpeak_SilenceCop__FP8Car_tObji_Orig(c, m);
    }

    /// <summary>
    /// Takes size N from the word at A0 + 12 and writes a start to A0 + 4, using signed halfwords E
    /// (GP + 2950), L (GP + 2952), F (GP + 2948) and W (GP + 2954). If L - E &gt;= N, the block
    /// goes at E and E grows by N. Otherwise it tries position 0, which needs F &lt; E and F &gt;=
    /// N; W then takes the old E, L takes F, and E becomes N. Every other case writes -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A168_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t0; uint t1; uint t2; uint t3; uint t4; uint t5; uint t6; uint t7; uint t8; uint t9;
        // Halfwords are sign-extended, so the subtraction and comparisons below work on signed
        // 16-bit values widened to 32 bits.
        c.V0 = (uint)(short)mem.ReadU16((c.GP + 2952u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.GP + 2952u), c.V0);
        c.V1 = (uint)(short)mem.ReadU16((c.GP + 2950u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.GP + 2950u), c.V1);
        c.A3 = mem.ReadU32((c.A0 + 12u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.A0 + 12u), c.A3);
        // Holds the same halfword unsigned; only its low 16 bits are stored later, so the sign
        // does not matter there.
        c.A1 = mem.ReadU16((c.GP + 2950u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, (c.GP + 2950u), c.A1);
        t2 = c.V0;
        t3 = c.V1;
        c.V0 = t2 - t3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t2, t3);
        t4 = c.V0;
        t5 = c.A3;
        // For example, L = 1000, E = 200 and N = 300 give 800, which is not less than 300, so the
        // block fits at 200 and E becomes 500.
        c.V0 = ((int)t4 < (int)t5) ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 7, c.V0, t4, t5);
        if (c.V0 == 0) {
            // Only the low halfword of N is added and the sum is stored as 16 bits, so E wraps
            // modulo 65536.
            c.V0 = mem.ReadU16((c.A0 + 12u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.A0 + 12u), c.V0);
            // Stores E, sign-extended, as the start position.
            mem.WriteU32((c.A0 + 4u), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.A0 + 4u), c.V1);
            t6 = c.A1;
            t7 = c.V0;
            c.V0 = t6 + t7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, t6, t7);
            mem.WriteU16((c.GP + 2950u), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.GP + 2950u), c.V0);
            return;
        }
        // Here L - E < N; for example, L = 1000, E = 900 and N = 300 leave only 100.
        c.A2 = (uint)(short)mem.ReadU16((c.GP + 2948u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, (c.GP + 2948u), c.A2);
        t8 = c.A2;
        t9 = c.V1;
        c.V0 = ((int)t8 < (int)t9) ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 3, c.V0, t8, t9);
        c.V1 = mem.ReadU16((c.GP + 2948u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.GP + 2948u), c.V1);
        // F >= E: the slt result is discarded and -1 is written as the start.
        if (c.V0 == 0) {
            t0 = c.A2;
            t1 = c.A3;
            c.V0 = ((int)t0 < (int)t1) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 7, c.V0, t0, t1);
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
        } else {
            t0 = c.A2;
            t1 = c.A3;
            c.V0 = ((int)t0 < (int)t1) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 7, c.V0, t0, t1);
            // F >= N: with F = 400, E = 900 and N = 300, the block goes at 0, W becomes 900, L
            // becomes 400 and E becomes 300.
            if (c.V0 == 0) {
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
                c.V0 = mem.ReadU16((c.A0 + 12u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.A0 + 12u), c.V0);
                // A1 still holds the old E, which W records.
                mem.WriteU16((c.GP + 2954u), (ushort)c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, (c.GP + 2954u), c.A1);
                mem.WriteU16((c.GP + 2952u), (ushort)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, (c.GP + 2952u), c.V1);
                // Start position 0.
                mem.WriteU32((c.A0 + 4u), 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 4u), 0u);
                mem.WriteU16((c.GP + 2950u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.GP + 2950u), c.V0);
                return;
            }
            // F < N: nothing fits before F, so -1 is written.
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
        }
        // Shared exit for the failure paths, each of which leaves V0 = -1.
        mem.WriteU32((c.A0 + 4u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A0 + 4u), c.V0);
    }
    /// <summary>
    /// Dispatches through slot 890, and falls back to func_8009A168_Orig only when no delegate is
    /// registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(890)]
    public static void func_8009A168(CpuContext c, IMemory m) {
        var slot = __HookSlots[890];
        if (slot != null) {
            slot(c, m);
            return;
        }
        func_8009A168_Orig(c, m);
    }

    /// <summary>
    /// Releases the range recorded at A0, using E, L, F and W as in func_8009A168_Orig. It returns
    /// at once if the start is negative or N is not positive. Otherwise it updates F, resets state
    /// when start + N meets W or E, and always sets A0 + 4 to -1, so a second call on the same
    /// record returns early.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A1E8_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t0; uint t1; uint t2; uint t3; uint t4; uint t5; uint t6; uint t7;
        c.V0 = mem.ReadU32((c.A0 + 4u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 4u), c.V0);
        // A start of -1, from a failed claim or an earlier release, returns without touching
        // shared state.
        if ((int)c.V0 < 0) { return; }
        c.A1 = mem.ReadU32((c.A0 + 12u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.A0 + 12u), c.A1);
        if ((int)c.A1 <= 0) { return; }
        c.V1 = (uint)(short)mem.ReadU16((c.GP + 2954u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.GP + 2954u), c.V1);
        // W is set by func_8009A168_Orig when it places a block at 0, and it is cleared here.
        if (c.V1 != 0) {
            t0 = c.V0;
            t1 = c.A1;
            c.V0 = t0 + t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, t0, t1);
            // If the block ends exactly at W (start 600, N = 300, W = 900), the pending state is
            // cleared: L becomes 32764, and W and F become 0.
            if (c.V0 == c.V1) {
                c.V0 = 32764u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 32764u);
                mem.WriteU16((c.GP + 2952u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.GP + 2952u), c.V0);
                mem.WriteU16((c.GP + 2954u), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (c.GP + 2954u), 0);
                mem.WriteU16((c.GP + 2948u), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (c.GP + 2948u), 0);
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
            } else {
                c.V0 = 32764u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 32764u);
                // Otherwise F grows by N modulo 65536, and L is set to the same new value.
                c.V0 = mem.ReadU16((c.GP + 2948u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.GP + 2948u), c.V0);
                c.V1 = mem.ReadU16((c.A0 + 12u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A0 + 12u), c.V1);
                t2 = c.V0;
                t3 = c.V1;
                c.V0 = t2 + t3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t2, t3);
                mem.WriteU16((c.GP + 2948u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.GP + 2948u), c.V0);
                mem.WriteU16((c.GP + 2952u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.GP + 2952u), c.V0);
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
            }
        } else {
            // W is zero, so the block's end is compared with E.
            c.V1 = (uint)(short)mem.ReadU16((c.GP + 2950u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.GP + 2950u), c.V1);
            t4 = c.V0;
            t5 = c.A1;
            c.V0 = t4 + t5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, t4, t5);
            // The block does not end at E, so only F grows by N.
            if (c.V0 != c.V1) {
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
                c.V0 = mem.ReadU16((c.GP + 2948u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.GP + 2948u), c.V0);
                c.V1 = mem.ReadU16((c.A0 + 12u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A0 + 12u), c.V1);
                t6 = c.V0;
                t7 = c.V1;
                c.V0 = t6 + t7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t6, t7);
                mem.WriteU16((c.GP + 2948u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.GP + 2948u), c.V0);
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
            } else {
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
                // The block ends at E (start 200, N = 300, E = 500), so E and F both reset to 0.
                mem.WriteU16((c.GP + 2950u), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (c.GP + 2950u), 0);
                mem.WriteU16((c.GP + 2948u), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (c.GP + 2948u), 0);
            }
        }
        // Every path that reaches here holds V0 = -1, so the record is marked released.
        mem.WriteU32((c.A0 + 4u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A0 + 4u), c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(891)]
    public static void func_8009A1E8(CpuContext c, IMemory m) {
        var slot = __HookSlots[891];
        if (slot != null) {
            slot(c, m);
            return;
        }
        func_8009A1E8_Orig(c, m);
    }

    /// <summary>
    /// Dispatches through slot 892, and falls back to func_8009A29C_Orig only when no delegate is
    /// registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(892)]
    public static void func_8009A29C(CpuContext c, IMemory m) {
        var slot = __HookSlots[892];
        if (slot != null) {
            slot(c, m);
            return;
        }
        func_8009A29C_Orig(c, m);
    }
}
