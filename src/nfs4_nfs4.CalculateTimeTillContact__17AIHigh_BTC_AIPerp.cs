/*
 * Two routines work on an object passed in A0 and share its words at offsets 164 and 168. The
 * closest-cop search walks a counted table of entry pointers and measures each flagged entry with
 * AIWorld_ApxSplineDistance. It records the nearest entry's signed distance at 168 and a pointer
 * looked up from a second table at 164, or writes zero at 164 when no entry qualifies. The
 * time-till-contact routine then reads 164 and 168, takes the difference of the words at offset
 * 1380 in two related objects, and stores a non-negative result at offset 148, falling back to
 * 64000. Each public entry runs its hook-slot delegate when one is set and otherwise runs the
 * _Orig body, and every register and memory step is mirrored to PgxpCpu under the emulated
 * register numbers when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(165)]
    public static void CalculateTimeTillContact__17AIHigh_BTC_AIPerp(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 165 replaces the body entirely: it gets the same context and
        // memory, and the _Orig body does not run after it.
        var __hook = __HookSlots[165];
        if (__hook is not null) { __hook(c, m); return; }
        CalculateTimeTillContact__17AIHigh_BTC_AIPerp_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculateTimeTillContact__17AIHigh_BTC_AIPerp_Orig(CpuContext c, IMemory m)
    {
        // This is an explicit cast to a class, so it throws if m is some other IMemory
        // implementation.
        var psm = (PSMemory)m;
        uint sp = c.SP;
        // The 24-byte frame holds S0 at SP+16 and RA at SP+20, and both are reloaded at the end so
        // the caller sees them unchanged.
        c.SP = c.SP - 24U;
        if(CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
        psm.WriteU32(c.SP + 16U, c.S0);
        if(CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        c.S0 = c.A0;
        if(CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        psm.WriteU32(c.SP + 20U, c.RA);
        if(CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        // The word at 164 is the target pointer that FindClosestCop writes. When it is zero, the
        // result stored at 148 is 64000.
        c.A0 = psm.ReadU32(c.S0 + 164U);
        if(CpuTracking) PgxpCpu.Lw(4, c.S0 + 164U, c.A0);
        uint t_0, t_1, t_2, t_3, t_4, t_5, t_6, t_7, t_8, t_9, t_10, t_11, t_12, t_13, t_14;
        // skipStore lets the branch that has already left a non-negative result at 148 bypass the
        // shared final store, which would otherwise overwrite that result with 64000.
        bool skipStore = false;
        if (c.A0 == 0U) {
            t_0 = 0U;
            c.V0 = 64000U;
            if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(64000), c.V0, t_0);
        } else {
            t_1 = 0U;
            c.V0 = 64000U;
            if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(64000), c.V0, t_1);
            // Only the values 0 and 1 at offset 136 go on to the computation. The test is
            // unsigned, so any larger word, including a negative one, gives 64000.
            c.V0 = psm.ReadU32(c.S0 + 136U);
            if(CpuTracking) PgxpCpu.Lw(2, c.S0 + 136U, c.V0);
            t_2 = c.V0;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if(CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(2), c.V0, t_2);
            if (c.V0 == 0U) {
                t_3 = 0U;
                c.V0 = 64000U;
                if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(64000), c.V0, t_3);
            } else {
                t_4 = 0U;
                c.V0 = 64000U;
                if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(64000), c.V0, t_4);
                c.V0 = psm.ReadU32(c.S0);
                if(CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                // V1 takes the word at 1380 of the object whose pointer is this object's first
                // word, and V0 takes the word at 1380 of the target. A1 becomes V1 minus V0.
                c.V1 = psm.ReadU32(c.V0 + 1380U);
                if(CpuTracking) PgxpCpu.Lw(3, c.V0 + 1380U, c.V1);
                c.V0 = psm.ReadU32(c.A0 + 1380U);
                if(CpuTracking) PgxpCpu.Lw(2, c.A0 + 1380U, c.V0);
                // A0 takes the signed spline distance that FindClosestCop stored at 168, and rdiv
                // receives it together with the difference.
                c.A0 = psm.ReadU32(c.S0 + 168U);
                if(CpuTracking) PgxpCpu.Lw(4, c.S0 + 168U, c.A0);
                t_5 = c.V1;
                t_6 = c.V0;
                c.A1 = t_5 - t_6;
                if(CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, t_5, t_6);
                t_7 = c.A1;
                // Adding 32767 and comparing unsigned against 65534 checks in one step whether the
                // difference lies outside -32767..32767. For example, 40000 gives 72767, which is
                // greater than 65534, so the divide runs; -100 gives 32667, so it does not; -32768
                // wraps to 4294967295, so it divides.
                c.V1 = c.A1 + 32767U;
                if(CpuTracking) PgxpCpu.Addi(3, 5, (short)(32767), c.V1, t_7);
                t_8 = 0U;
                c.V0 = 65534U;
                if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(65534), c.V0, t_8);
                t_9 = c.V0;
                t_10 = c.V1;
                c.V0 = (uint)(t_9 < t_10 ? 1 : 0);
                if(CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t_9, t_10);
                if (c.V0 == 0U) {
                    // When the difference is in range, 65536000 is stored unchanged, and because
                    // it is non-negative it survives the sign check below.
                    c.V0 = 65536000U;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 65536000U;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // rdiv is entered with V0 preloaded to 65536000, A0 holding the stored
                    // distance, A1 the difference, and RA set to the address that follows this
                    // call.
                    c.RA = 0x80060F68;
                    if(CpuTracking) PgxpCpu.Const(31, c.RA);
                    rdiv(c, m);
                    // Adding 1023 to a negative quotient before the arithmetic shift makes the
                    // divide by 1024 round toward zero. For example, -5000 becomes -3977, and
                    // -3977 >> 10 gives -4, where a bare shift of -5000 would give -5.
                    if ((int)c.V0 < 0) {
                        t_11 = c.V0;
                        c.V0 = c.V0 + 1023U;
                        if(CpuTracking) PgxpCpu.Addi(2, 2, (short)(1023), c.V0, t_11);
                    }
                    t_12 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 10);
                    if(CpuTracking) PgxpCpu.Sra(2, 2, (byte)(10), c.V0, t_12);
                    t_13 = 0U;
                    t_14 = c.V0;
                    // The scaled quotient is negated. A positive rdiv result therefore becomes
                    // negative and is later replaced by 64000; for example, 5120 scales to 5 and
                    // then becomes -5.
                    c.V0 = t_13 - t_14;
                    if(CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t_13, t_14);
                }
                // The value is written and then read back so that the sign test uses the stored
                // word. A non-negative value stays in place, and a negative one falls through to
                // the final store of 64000.
                psm.WriteU32(c.S0 + 148U, c.V0);
                if(CpuTracking) PgxpCpu.Sw(2, c.S0 + 148U, c.V0);
                c.V0 = psm.ReadU32(c.S0 + 148U);
                if(CpuTracking) PgxpCpu.Lw(2, c.S0 + 148U, c.V0);
                if ((int)c.V0 >= 0) {
                    t_0 = 0U;
                    c.V0 = 64000U;
                    if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(64000), c.V0, t_0);
                    skipStore = true;
                } else {
                    t_1 = 0U;
                    c.V0 = 64000U;
                    if(CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(64000), c.V0, t_1);
                }
            }
        }
        if (!skipStore) {
            psm.WriteU32(c.S0 + 148U, c.V0);
            if(CpuTracking) PgxpCpu.Sw(2, c.S0 + 148U, c.V0);
        }
        c.RA = psm.ReadU32(c.SP + 20U);
        if(CpuTracking) PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        c.S0 = psm.ReadU32(c.SP + 16U);
        if(CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint t_15 = c.SP;
        c.SP = c.SP + 24U;
        if(CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, t_15);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(166)]
    public static void FindClosestCop__17AIHigh_BTC_AIPerp(CpuContext c, IMemory m)
    {
        // Slot 166 works the same way: a set delegate fully replaces the _Orig body.
        var __hook = __HookSlots[166];
        if (__hook is not null) { __hook(c, m); return; }
        FindClosestCop__17AIHigh_BTC_AIPerp_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FindClosestCop__17AIHigh_BTC_AIPerp_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        uint sp = c.SP;
        // The 48-byte frame saves S0 through S5 at SP+16..36 and RA at SP+40, and all of them are
        // restored before return.
        c.SP = c.SP - 48U;
        if(CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, sp);
        psm.WriteU32(c.SP + 36U, c.S5);
        if(CpuTracking) PgxpCpu.Sw(21, c.SP + 36U, c.S5);
        c.S5 = c.A0;
        if(CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        psm.WriteU32(c.SP + 32U, c.S4);
        if(CpuTracking) PgxpCpu.Sw(20, c.SP + 32U, c.S4);
        // S2 holds the smallest absolute distance found so far and starts at the lui constant
        // 655294464. S4 holds the matching signed distance and starts equal to S2. S3 is -1 until
        // an entry is chosen, S1 counts entries, and S0 walks a word table at a fixed base plus
        // 3340.
        c.S4 = 655294464U;
        if(CpuTracking) PgxpCpu.Lui(20, c.S4);
        psm.WriteU32(c.SP + 24U, c.S2);
        if(CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        c.S2 = c.S4;
        if(CpuTracking) PgxpCpu.Move(18, 20, c.S2);
        psm.WriteU32(c.SP + 28U, c.S3);
        if(CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
        c.S3 = 4294967295U;
        if(CpuTracking) PgxpCpu.Const(19, c.S3);
        psm.WriteU32(c.SP + 20U, c.S1);
        if(CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        c.S1 = 0U;
        if(CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if(CpuTracking) PgxpCpu.Lui(2, c.V0);
        psm.WriteU32(c.SP + 16U, c.S0);
        if(CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        uint t_0 = c.V0;
        c.S0 = c.V0 + 3340U;
        if(CpuTracking) PgxpCpu.Addi(16, 2, (short)(3340), c.S0, t_0);
        psm.WriteU32(c.SP + 40U, c.RA);
        if(CpuTracking) PgxpCpu.Sw(31, c.SP + 40U, c.RA);
        uint t_1, t_2, t_3, t_4, t_5, t_6, t_7, t_8, t_9;
        do {
            // Poll runs once on every pass, including the last pass, which only finds that the
            // count has been reached.
            Poll(c, m);
            c.V0 = 2148794368U;
            if(CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The bound is read from memory again on each pass and compared as signed. A zero or
            // negative count therefore ends the search at once and leaves S3 at -1.
            c.V0 = psm.ReadU32(c.V0 - 9484U);
            if(CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484U, c.V0);
            t_1 = c.S1;
            t_2 = c.V0;
            c.V0 = (uint)((int)(t_1) < (int)(t_2) ? 1 : 0);
            if(CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t_1, t_2);
            if (c.V0 == 0U) {
                // V0 leaves the loop holding -1, and this is the sentinel that S3 is compared with
                // after the loop.
                c.V0 = 4294967295U;
                if(CpuTracking) PgxpCpu.Const(2, c.V0);
                break;
            }
            c.V0 = 4294967295U;
            if(CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = psm.ReadU32(c.S0);
            if(CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            c.V0 = psm.ReadU32(c.A1 + 608U);
            if(CpuTracking) PgxpCpu.Lw(2, c.A1 + 608U, c.V0);
            t_3 = c.V0;
            // Only entries whose word at 608 has bit 512 set are measured. The others are skipped
            // but still advance S0 and S1.
            c.V0 = c.V0 & 512U;
            if(CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(512), c.V0, t_3);
            if (c.V0 != 0U) {
                c.A0 = psm.ReadU32(c.S5);
                if(CpuTracking) PgxpCpu.Lw(4, c.S5, c.A0);
                c.RA = 0x80061020;
                if(CpuTracking) PgxpCpu.Const(31, c.RA);
                // The call receives the object's first word in A0 and the entry pointer in A1. Its
                // signed result is kept in V1, while A0 is turned into the absolute value.
                AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                c.V1 = c.V0;
                if(CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                if ((int)c.V0 >= 0) {
                    c.A0 = c.V0;
                    if(CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                } else {
                    c.A0 = c.V0;
                    if(CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    t_4 = 0U;
                    t_5 = c.A0;
                    c.A0 = (uint)(t_4 - t_5);
                    if(CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t_4, t_5);
                }
                t_6 = c.A0;
                t_7 = c.S2;
                // The comparison is a strict signed less-than, so when two distances are equal the
                // earlier entry is kept. A new best records the signed distance, the absolute
                // distance and the entry's word at offset 596.
                c.V0 = (uint)((int)(t_6) < (int)(t_7) ? 1 : 0);
                if(CpuTracking) PgxpCpu.Slt(2, 4, 18, c.V0, t_6, t_7);
                if (c.V0 != 0U) {
                    c.S4 = c.V1;
                    if(CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                    c.V0 = psm.ReadU32(c.S0);
                    if(CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.S2 = c.A0;
                    if(CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                    c.S3 = psm.ReadU32(c.V0 + 596U);
                    if(CpuTracking) PgxpCpu.Lw(19, c.V0 + 596U, c.S3);
                }
            }
            t_8 = c.S0;
            c.S0 = c.S0 + 4U;
            if(CpuTracking) PgxpCpu.Addi(16, 16, (short)(4), c.S0, t_8);
            t_9 = c.S1;
            c.S1 = c.S1 + 1U;
            if(CpuTracking) PgxpCpu.Addi(17, 17, (short)(1), c.S1, t_9);
        } while (true);
        // The recorded index picks a word from a second table at the same base plus 3232, four
        // bytes per index; for example, index 3 reads base plus 3244. That word goes to 164 and
        // the signed distance goes to 168, and CalculateTimeTillContact reads both.
        if (c.S3 != c.V0) {
            c.V0 = 2148597760U;
            if(CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t_10 = c.V0;
            c.V0 = c.V0 + 3232U;
            if(CpuTracking) PgxpCpu.Addi(2, 2, (short)(3232), c.V0, t_10);
            uint t_11 = c.S3;
            c.V1 = c.S3 << 2;
            if(CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, t_11);
            uint t_12 = c.V1;
            uint t_13 = c.V0;
            c.V1 = t_12 + t_13;
            if(CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_12, t_13);
            c.V0 = psm.ReadU32(c.V1);
            if(CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            psm.WriteU32(c.S5 + 168U, c.S4);
            if(CpuTracking) PgxpCpu.Sw(20, c.S5 + 168U, c.S4);
            psm.WriteU32(c.S5 + 164U, c.V0);
            if(CpuTracking) PgxpCpu.Sw(2, c.S5 + 164U, c.V0);
        } else {
            // When nothing matched, only 164 is cleared and 168 keeps whatever it held before.
            // CalculateTimeTillContact treats a zero at 164 as having no target.
            c.V0 = 2148597760U;
            if(CpuTracking) PgxpCpu.Lui(2, c.V0);
            psm.WriteU32(c.S5 + 164U, 0U);
            if(CpuTracking) PgxpCpu.Sw(0, c.S5 + 164U, 0U);
        }
        c.RA = psm.ReadU32(c.SP + 40U);
        if(CpuTracking) PgxpCpu.Lw(31, c.SP + 40U, c.RA);
        c.S5 = psm.ReadU32(c.SP + 36U);
        if(CpuTracking) PgxpCpu.Lw(21, c.SP + 36U, c.S5);
        c.S4 = psm.ReadU32(c.SP + 32U);
        if(CpuTracking) PgxpCpu.Lw(20, c.SP + 32U, c.S4);
        c.S3 = psm.ReadU32(c.SP + 28U);
        if(CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
        c.S2 = psm.ReadU32(c.SP + 24U);
        if(CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = psm.ReadU32(c.SP + 20U);
        if(CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16U);
        if(CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint t_14 = c.SP;
        c.SP = c.SP + 48U;
        if(CpuTracking) PgxpCpu.Addi(29, 29, (short)(48), c.SP, t_14);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(167)]
    public static void HighExecute__17AIHigh_BTC_AIPerp(CpuContext c, IMemory m)
    {
        // Slot 167 is checked first, and only an empty slot lets
        // HighExecute__17AIHigh_BTC_AIPerp_Orig run.
        var __hook = __HookSlots[167];
        if (__hook is not null) { __hook(c, m); return; }
        HighExecute__17AIHigh_BTC_AIPerp_Orig(c, m);
    }

}
