/*
 * Runs one update step for the object passed in A0, which stays in S1 for the whole method. It can
 * first search for a cop and update the contact time. It then makes a two-level branch on the word
 * at S1+8 and, for one entry, on the word at S1+136. Branch values are read from word tables and
 * matched against fixed constants to reach local labels; an unmatched value goes to
 * Dispatcher.Call and the method returns. Two branches replace the word at S1+4 with a new object,
 * and matched paths end by passing S1+4 to StateExecute__12AIState_Base before restoring the saved
 * registers.
 */
#pragma warning disable CS8081

namespace Recompiled
{
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Dispatch;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HighExecute__17AIHigh_BTC_AIPerp_Orig(CpuContext c, IMemory m)
        {
            // The PSMemory view of m supplies the byte, halfword and word accessors used below;
            // the cast throws if m is a different IMemory type.
            var b = (PSMemory)m;
            // Holds the 64-bit signed product formed in the spline branch; only its low half is
            // used after it is split into LO and HI.
            ulong t0=0UL;
            // prev, lhs and rhs capture operand values before a register is overwritten, so the
            // PgxpCpu calls receive both the old inputs and the new result.
            uint prev, lhs, rhs, target;

            // Opens a 48-byte frame: offsets 32 to 44 hold S0, S1, S2 and RA, and offsets 16 to 27
            // form a 12-byte scratch buffer used on the L5 path.
            c.SP -= 48u;
            // Each register or memory change is followed by a matching PgxpCpu call, guarded by
            // Pgxp.CpuTracking, that passes register numbers (29 for SP, 17 for S1, 31 for RA) and
            // the values involved.
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, c.SP + (uint)48);
            b.WriteU32(c.SP + (uint)(36), (c.S1));
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)(36), (c.S1));
            // S1 keeps the incoming A0 object for the whole method, because A0 is overwritten as
            // an argument before every call.
            c.S1 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + (uint)(44), (c.RA));
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)(44), (c.RA));
            b.WriteU32(c.SP + (uint)(40), (c.S2));
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)(40), (c.S2));
            b.WriteU32(c.SP + (uint)(32), (c.S0));
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)(32), (c.S0));
            // The object's first word is a pointer, and the byte at offset 145 behind it is tested
            // only for zero or nonzero; nonzero runs the two calls below.
            c.V0 = b.ReadU32(c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V0 = b.ReadU8(c.V0 + (uint)(145));
            // Byte loads are reported to PgxpCpu with Invalidate rather than Lw, and byte stores
            // with InvalidateMem.
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                // RA is loaded with a fixed value before each direct call and reported to PgxpCpu;
                // the RA saved on entry is restored from the frame at the end.
                c.RA = 2147881180u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FindClosestCop__17AIHigh_BTC_AIPerp(c, m);
                // A0 is set from S1 again because the first call may have changed it.
                c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2147881188u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CalculateTimeTillContact__17AIHigh_BTC_AIPerp(c, m);
            }
            // The word at S1+8 selects the first-level branch. The unsigned compare against 11
            // means values 0 to 10 index the table, while any other value, including a negative
            // one read as a large unsigned number, goes straight to L8.
            c.V1 = b.ReadU32(c.S1 + (uint)(8)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(8), c.V1); }
            prev = c.V1;
            c.V0 = (uint)(c.V1 < 11u ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)11, c.V0, prev);
            if (c.V0 == 0u)
            {
                c.V0 = 2147811328u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 2147811328u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                // The table base is the fixed upper half plus 22544, with 4-byte entries, so index
                // 3 reads the word 12 bytes past the base.
                c.V0 = c.V0 + 22544u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22544, c.V0, prev); }
                prev = c.V1;
                c.V1 = c.V1 << 2; if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                c.V0 = b.ReadU32(c.V1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                target = c.V0;
                // A split on the value narrows which constants are compared. The five matches lead
                // to L0, L5, L6, L7 and L8, and an entry matching L8 only runs the final state
                // call.
                if(target <= 2147881824u) {
                if(target == 2147881236u) goto L0;
                if(target == 2147881824u) goto L5;
                } else {
                if(target == 2147881996u) goto L6;
                if(target == 2147882040u) goto L7;
                if(target == 2147882304u) goto L8;
                }
                // A value matching none of the constants is called through Dispatcher.Call, and
                // the method returns at once without running anything from L8 onward.
                Dispatcher.Call(c, m, c.V0);
                return;
                L0:
                c.V1 = b.ReadU32(c.S1 + (uint)(136)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(136), c.V1); }
                prev = c.V1;
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)6, c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.V0 = 2147811328u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 2147811328u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    prev = c.V0;
                    // The second table starts 22592 past the same upper half, which is 48 bytes
                    // after the first table, and also uses 4-byte entries.
                    c.V0 = c.V0 + 22592u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22592, c.V0, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 << 2; if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                    c.V0 = b.ReadU32(c.V1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    target = c.V0;
                    // The four matching constants lead to L1 through L4. L4 only reloads S1+136,
                    // so an entry pointing there behaves like an out-of-range value.
                    if(target <= 2147881436u) {
                    if(target == 2147881284u) goto L1;
                    if(target == 2147881436u) goto L2;
                    } else {
                    if(target == 2147881448u) goto L3;
                    if(target == 2147881760u) goto L4;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L1:
                    c.V0 = b.ReadU32(c.S1 + (uint)(148)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(148), c.V0); }
                    prev = c.V0;
                    c.V0 = (uint)((int)(c.V0) < 320 ? 1 : 0);
                    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)320, c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148663296u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        goto L4;
                    }
                    c.V0 = 2148663296u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // Copies the global word at the upper half minus 3224 into S1+144. L3 later
                    // subtracts this saved copy from the same global word.
                    c.V0 = b.ReadU32(c.V0 - (uint)(3224)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - (uint)(3224), c.V0); }
                    b.WriteU32(c.S1 + (uint)(144), (c.V0));
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(144), c.V0);
                    c.V0 = b.ReadU32(c.S1 + (uint)(136)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(136), c.V0); }
                    // S0 holds 2 across the call below, so the value can be written to S1+136 and
                    // to the shared block afterwards.
                    c.S0 = 2u; if(Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                    // If S1+136 already equals 2, the call through the Mobile result is skipped;
                    // otherwise it runs before the fields are written.
                    if (c.V0 == c.S0)
                    {
                        c.V1 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    }
                    else
                    {
                        c.V1 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = b.ReadU32(c.S1 + (uint)(132)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(132), c.V0); }
                        // Mobile__6SpeechP8Car_tObj receives the first word of the object whose
                        // pointer is stored at S1+132.
                        c.A0 = b.ReadU32(c.V0); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                        c.RA = 2147881352u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Mobile__6SpeechP8Car_tObj(c, m);
                        // This calls through the returned object. The word at offset 76 points to
                        // a table: its signed halfword at +8 is added to the object to form A0,
                        // and its word at +12 is the call target. A1 carries the first word of
                        // S1's object.
                        c.V1 = b.ReadU32(c.V0 + (uint)(76)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + (uint)(76), c.V1); }
                        c.A1 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
                        c.A0 = (uint)(short)(b.ReadU16(c.V1 + (uint)(8))); if(Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + (uint)(8), c.A0); }
                        c.V1 = b.ReadU32(c.V1 + (uint)(12)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (uint)(12), c.V1); }
                        lhs = c.V0;
                        rhs = c.A0;
                        c.A0 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs); }
                        c.RA = 2147881380u;
                        Dispatcher.Call(c, m, c.V1);
                        // V1 is loaded with the upper half again because the dispatched call may
                        // have changed it.
                        c.V1 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    }
                    prev = c.V1;
                    // V1 now points at the shared block, which is the upper half plus 1392; both
                    // paths arrive here with the same value.
                    c.V1 = c.V1 + 1392u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1392, c.V1, prev); }
                    // Sets S1+136 to 2 and writes 2 to block offsets 128 and 400. It then copies
                    // the byte at offset 596 of S1's first-word object into block offsets 132 and
                    // 404, reading that byte once for each copy.
                    b.WriteU32(c.S1 + (uint)(136), (c.S0));
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + (uint)(136), c.S0);
                    b.WriteU32(c.V1 + (uint)(128), (c.S0));
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + (uint)(128), c.S0);
                    c.V0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                    c.V0 = b.ReadU8(c.V0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    b.WriteU32(c.V1 + (uint)(400), (c.S0));
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + (uint)(400), c.S0);
                    b.WriteU8(c.V1 + (uint)(132), (byte)(c.V0));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + (uint)(132), c.V0);
                    c.V0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                    c.V0 = b.ReadU8(c.V0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    b.WriteU8(c.V1 + (uint)(404), (byte)(c.V0));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + (uint)(404), c.V0);
                    goto L4;
                    L2:
                    c.V0 = 4u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    b.WriteU32(c.S1 + (uint)(136), (c.V0));
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(136), c.V0);
                    goto L4;
                    L3:
                    c.V0 = 2148663296u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    prev = c.V0;
                    c.S0 = c.V0 - (uint)(3228); if(Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)(-3228), c.S0, prev); }
                    c.V1 = b.ReadU32(c.S0 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + (uint)(4), c.V1); }
                    c.A0 = b.ReadU32(c.S1 + (uint)(144)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + (uint)(144), c.A0); }
                    c.V0 = b.ReadU32(c.S1 + (uint)(152)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(152), c.V0); }
                    lhs = c.V1;
                    rhs = c.A0;
                    // Elapsed is the global word minus S1+144, and the signed test is S1+152 <
                    // elapsed. For example, a global of 1000, a saved value of 700 and a limit of
                    // 250 give an elapsed of 300; since 250 < 300, S1+136 becomes 5.
                    c.V1 = lhs - rhs; if(Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = (uint)((int)(lhs) < (int)rhs ? 1 : 0);
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 5u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 5u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // The 5 is stored in S1+136 before ReleaseCops__15AIHigh_BTC_Perp is
                        // called with S1 as A0.
                        b.WriteU32(c.S1 + (uint)(136), (c.V0));
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(136), c.V0);
                        c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 2147881496u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        ReleaseCops__15AIHigh_BTC_Perp(c, m);
                    }
                    // Elapsed is read again after the possible call and compared with S1+152 minus
                    // 64. In the same example, 186 < 300, so the block reset below runs; it begins
                    // 64 units before the switch to 5 would.
                    c.V0 = b.ReadU32(c.S0 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + (uint)(4), c.V0); }
                    c.A0 = b.ReadU32(c.S1 + (uint)(144)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + (uint)(144), c.A0); }
                    c.V1 = b.ReadU32(c.S1 + (uint)(152)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(152), c.V1); }
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs - rhs; if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs); }
                    prev = c.V1;
                    c.V1 = c.V1 - 64u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-64), c.V1, prev); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = (uint)((int)(lhs) < (int)rhs ? 1 : 0);
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                    if (c.V1 == 0u)
                    {
                        c.V0 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        prev = c.V0;
                        // S0 is reused for the shared block base once the global word is no longer
                        // needed.
                        c.S0 = c.V0 + 1392u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)1392, c.S0, prev); }
                        c.V0 = b.ReadU32(c.S0 + (uint)(128)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + (uint)(128), c.V0); }
                        // The call through the Mobile result is made only when block offset 128 is
                        // nonzero, using table entries +48 and +52 this time. It is followed by
                        // Camera_ResetRelPos__Fi with argument 3.
                        if (c.V0 != 0u)
                        {
                            c.V0 = b.ReadU32(c.S1 + (uint)(132)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(132), c.V0); }
                            c.A0 = b.ReadU32(c.V0); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                            c.RA = 2147881568u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Mobile__6SpeechP8Car_tObj(c, m);
                            c.V1 = b.ReadU32(c.V0 + (uint)(76)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + (uint)(76), c.V1); }
                            c.A1 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
                            c.A0 = (uint)(short)(b.ReadU16(c.V1 + (uint)(48))); if(Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + (uint)(48), c.A0); }
                            c.V1 = b.ReadU32(c.V1 + (uint)(52)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (uint)(52), c.V1); }
                            lhs = c.V0;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs); }
                            c.RA = 2147881596u;
                            Dispatcher.Call(c, m, c.V1);
                            c.A0 = 3u; if(Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            c.RA = 2147881604u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Camera_ResetRelPos__Fi(c, m);
                        }
                        // Block offsets 128 and 400 are cleared in either case, replacing the 2
                        // written by L1 or L7, and the byte at offset 596 is copied again into
                        // offsets 132 and 404.
                        b.WriteU32(c.S0 + (uint)(128), (0u)); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)(128), 0u);
                        c.V0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                        c.V0 = b.ReadU8(c.V0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        b.WriteU32(c.S0 + (uint)(400), (0u));
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)(400), 0u);
                        b.WriteU8(c.S0 + (uint)(132), (byte)(c.V0));
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)(132), c.V0);
                        c.V0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                        c.V0 = b.ReadU8(c.V0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        b.WriteU8(c.S0 + (uint)(404), (byte)(c.V0));
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)(404), c.V0);
                    }
                    // Compares the word at offset 1364 of S1's first-word object with the same
                    // offset in the first-word object reached through S1+132. Only when they are
                    // equal is the spline distance computed, with A0 and A1 as the two objects.
                    c.V0 = b.ReadU32(c.S1 + (uint)(132)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(132), c.V0); }
                    c.A0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                    c.A1 = b.ReadU32(c.V0); if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
                    c.V0 = b.ReadU32(c.A0 + (uint)(1364)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + (uint)(1364), c.V0); }
                    c.V1 = b.ReadU32(c.A1 + (uint)(1364)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + (uint)(1364), c.V1); }
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2147881688u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                        c.A0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                        c.V1 = b.ReadU32(c.A0 + (uint)(1364)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + (uint)(1364), c.V1); }
                        // The returned distance is multiplied, signed, by the offset-1364 word,
                        // and only the low 32 bits are kept in T0. For example, a distance of 40
                        // times 1 gives 40, so the branch runs; a distance of -40 gives -40, and a
                        // zero product is also skipped.
                        lhs = c.V0;
                        rhs = c.V1;
                        t0=(ulong)((long)(int)(lhs)*(long)(int)(rhs));c.LO=(uint)t0;c.HI=(uint)(t0>>32);if(Pgxp.CpuTracking) {PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);}
                        c.T0 = c.LO;
                        if(Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        if ((int)c.T0 > 0)
                        {
                            // A0 becomes the word at offset 1380 of S1's first-word object,
                            // negated if it is below zero, so -300 becomes 300.
                            c.A0 = b.ReadU32(c.A0 + (uint)(1380)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + (uint)(1380), c.A0); }
                            if ((int)c.A0 < 0)
                            {
                                lhs = 0u;
                                rhs = c.A0;
                                c.A0 = lhs - rhs; if(Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs); }
                            }
                            prev = 0u;
                            // fixedmult receives that magnitude in A0 and the constant 52428 in
                            // A1. Its V0 result is stored at offset 136 of the object pointed to
                            // by S1+132.
                            c.A1 = 52428u; if(Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)52428, c.A1, prev); }
                            c.RA = 2147881748u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            fixedmult(c, m);
                            c.V1 = b.ReadU32(c.S1 + (uint)(132)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(132), c.V1); }
                            b.WriteU32(c.V1 + (uint)(136), (c.V0));
                            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + (uint)(136), c.V0);
                        }
                    }
                    L4:
                    c.V1 = b.ReadU32(c.S1 + (uint)(136)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(136), c.V1); }
                }
                // Only the value 5 runs the block below; any other value goes to L8.
                c.V0 = 5u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0)
                { goto L8; }
                c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2147881784u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_8005FF68 is called with S1 as A0. AvoidCops__17AIHigh_BTC_AIPerp follows
                // only when S1+24 is not 2.
                func_8005FF68(c, m);
                c.V1 = b.ReadU32(c.S1 + (uint)(24)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(24), c.V1); }
                c.V0 = 2u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    c.RA = 2147881808u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AvoidCops__17AIHigh_BTC_AIPerp(c, m);
                }
                // A zero at S1+124 ends at L8, and a nonzero value falls into L5, the same code
                // the first-level table can reach directly.
                c.V0 = b.ReadU32(c.S1 + (uint)(124)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(124), c.V0); }
                if (c.V0 == 0u)
                { goto L8; }
                L5:
                c.A0 = 8u; if(Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147881832u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800702E4(c, m);
                c.S2 = c.V0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                // S0 keeps S1's first word so that offset 596 can be read after memset returns.
                c.S0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S1, c.S0); }
                c.A0 = c.S2; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.A1 = c.S0; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2147881852u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                __12AIState_BaseP8Car_tObj(c, m);
                prev = c.SP;
                c.A0 = c.SP + (uint)(16); if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); }
                c.A1 = 0u; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 12u; if(Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V0 = 2147811328u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                // S2+4 is set to the upper half plus 22480 after the __12AIState_BaseP8Car_tObj
                // call, so this value replaces whatever that call left in the slot.
                c.V0 = c.V0 + 22480u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22480, c.V0, prev); }
                b.WriteU32(c.S2 + (uint)(4), (c.V0));
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + (uint)(4), c.V0);
                c.RA = 2147881880u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // memset clears the 12-byte buffer at SP+16, with A0 as the buffer, A1 as zero and
                // A2 as the length.
                memset(c, m);
                c.A1 = 0u; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                // Writes the word at offset 596 times 655360 into SP+20, the buffer's second word.
                // The shift-and-add (v<<2)+v gives 5v, and <<17 multiplies by 131072; for example,
                // 3 gives 15<<17 = 1966080.
                c.V1 = b.ReadU32(c.S0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + (uint)(596), c.V1); }
                prev = c.SP;
                c.A2 = c.SP + (uint)(16); if(Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)16, c.A2, prev); }
                prev = c.V1;
                c.V0 = c.V1 << 2; if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, prev); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                prev = c.V0;
                c.V0 = c.V0 << 17; if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 17, c.V0, prev); }
                b.WriteU32(c.SP + (uint)(20), (c.V0));
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)(20), c.V0);
                // Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi
                // receives the first word of S2's object, then 0, then the buffer, then 1.
                c.A0 = b.ReadU32(c.S2); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
                c.A3 = 1u; if(Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.RA = 2147881920u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
                c.V0 = b.ReadU32(c.S2); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                // Clears the byte at offset 145 of S2's first-word object, the same offset the
                // entry test reads through S1's first word.
                b.WriteU8(c.V0 + (uint)(145), (byte)0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (uint)(145), 0u);
                // If S1+4 holds a previous object, it is called through the table at its own
                // offset 4 (halfword adjustment at +16, target at +20) with A1 = 3, before S1+4 is
                // overwritten. A zero pointer skips the call.
                c.V1 = b.ReadU32(c.S1 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(4), c.V1); }
                if (c.V1 == 0u)
                {
                    c.A1 = 3u; if(Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
                else
                {
                    c.A1 = 3u; if(Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.V0 = b.ReadU32(c.V1 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + (uint)(4), c.V0); }
                    c.A0 = (uint)(short)(b.ReadU16(c.V0 + (uint)(16))); if(Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + (uint)(16), c.A0); }
                    c.V0 = b.ReadU32(c.V0 + (uint)(20)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (uint)(20), c.V0); }
                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs); }
                    c.RA = 2147881976u;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = 7u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Installs S2 at S1+4, sets S1+8 to 7 and clears S1+136, so the next pass uses
                // first-level entry 7, and any L0 branch starts from entry 0.
                b.WriteU32(c.S1 + (uint)(4), (c.S2)); if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + (uint)(4), c.S2);
                b.WriteU32(c.S1 + (uint)(8), (c.V0)); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(8), c.V0);
                b.WriteU32(c.S1 + (uint)(136), (0u)); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + (uint)(136), 0u);
                goto L8;
                L6:
                c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2147882004u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // L6 calls CheckForActivation__15AIHigh_BTC_Perp, which leaves a value in V0. Zero
                // sets S1+12 to 1. Nonzero passes that value as A1 to
                // NewStage__17AIHigh_BTC_AIPerpP19AIHigh_BTC_HumanCop and then sets S1+12 to 0.
                CheckForActivation__15AIHigh_BTC_Perp(c, m);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                }
                else
                {
                    c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    c.A1 = c.V0; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                    c.RA = 2147882020u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    NewStage__17AIHigh_BTC_AIPerpP19AIHigh_BTC_HumanCop(c, m);
                    b.WriteU32(c.S1 + (uint)(12), (0u)); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + (uint)(12), 0u);
                    goto L8;
                }
                c.V0 = 1u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.S1 + (uint)(12), (c.V0)); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(12), c.V0);
                goto L8;
                L7:
                c.V0 = b.ReadU32(c.S1 + (uint)(136)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(136), c.V0); }
                if (c.V0 == 0u)
                {
                    c.V0 = b.ReadU32(c.S1 + (uint)(148)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(148), c.V0); }
                    prev = c.V0;
                    c.V0 = (uint)((int)(c.V0) < 320 ? 1 : 0);
                    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)320, c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148663296u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2148663296u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - (uint)(3224)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - (uint)(3224), c.V0); }
                        b.WriteU32(c.S1 + (uint)(144), (c.V0));
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(144), c.V0);
                        c.V0 = b.ReadU32(c.S1 + (uint)(136)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(136), c.V0); }
                        c.S0 = 2u; if(Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                        if (c.V0 == c.S0)
                        {
                            c.V1 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        }
                        else
                        {
                            c.V1 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V0 = b.ReadU32(c.S1 + (uint)(132)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + (uint)(132), c.V0); }
                            c.A0 = b.ReadU32(c.V0); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                            c.RA = 2147882124u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Mobile__6SpeechP8Car_tObj(c, m);
                            c.V1 = b.ReadU32(c.V0 + (uint)(76)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + (uint)(76), c.V1); }
                            c.A1 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
                            c.A0 = (uint)(short)(b.ReadU16(c.V1 + (uint)(8))); if(Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + (uint)(8), c.A0); }
                            c.V1 = b.ReadU32(c.V1 + (uint)(12)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (uint)(12), c.V1); }
                            lhs = c.V0;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs); }
                            c.RA = 2147882152u;
                            Dispatcher.Call(c, m, c.V1);
                            c.V1 = 2148597760u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 1392u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1392, c.V1, prev); }
                        b.WriteU32(c.S1 + (uint)(136), (c.S0));
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + (uint)(136), c.S0);
                        b.WriteU32(c.V1 + (uint)(128), (c.S0));
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + (uint)(128), c.S0);
                        c.V0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                        c.V0 = b.ReadU8(c.V0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        b.WriteU32(c.V1 + (uint)(400), (c.S0));
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + (uint)(400), c.S0);
                        b.WriteU8(c.V1 + (uint)(132), (byte)(c.V0));
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + (uint)(132), c.V0);
                        c.V0 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                        c.V0 = b.ReadU8(c.V0 + (uint)(596)); if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        b.WriteU8(c.V1 + (uint)(404), (byte)(c.V0));
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + (uint)(404), c.V0);
                        goto L8;
                    }
                }
                // S2 holds S1+136 so that, when it equals 2, the same value can later be stored
                // into S1+8.
                c.S2 = b.ReadU32(c.S1 + (uint)(136)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S1 + (uint)(136), c.S2); }
                c.V0 = 2u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.S2 == c.V0)
                {
                    // Builds the replacement as L5 does, but with __14AIState_NormalP8Car_tObj.
                    // Here the value later stored at S1+4 is that call's V0 result, kept in S0.
                    c.A0 = 8u; if(Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2147882232u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800702E4(c, m);
                    c.A1 = b.ReadU32(c.S1); if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
                    c.A0 = c.V0; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    c.RA = 2147882244u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    __14AIState_NormalP8Car_tObj(c, m);
                    // As in L5, the previous object at S1+4, if present, is called through its
                    // table with A1 = 3 before it is replaced.
                    c.V1 = b.ReadU32(c.S1 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + (uint)(4), c.V1); }
                    if (c.V1 == 0u)
                    {
                        c.S0 = c.V0; if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                    }
                    else
                    {
                        c.S0 = c.V0; if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        c.V0 = b.ReadU32(c.V1 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + (uint)(4), c.V0); }
                        c.A1 = 3u; if(Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.A0 = (uint)(short)(b.ReadU16(c.V0 + (uint)(16))); if(Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + (uint)(16), c.A0); }
                        c.V0 = b.ReadU32(c.V0 + (uint)(20)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + (uint)(20), c.V0); }
                        lhs = c.V1;
                        rhs = c.A0;
                        c.A0 = lhs + rhs; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs); }
                        c.RA = 2147882288u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 4u; if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Installs the new object, copies 2 into S1+8 and sets S1+136 to 4.
                    b.WriteU32(c.S1 + (uint)(4), (c.S0)); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + (uint)(4), c.S0);
                    b.WriteU32(c.S1 + (uint)(8), (c.S2)); if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + (uint)(8), c.S2);
                    b.WriteU32(c.S1 + (uint)(136), (c.V0)); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)(136), c.V0);
                }
            }
            L8:
            c.A0 = b.ReadU32(c.S1 + (uint)(4)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + (uint)(4), c.A0); }
            c.RA = 2147882316u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            StateExecute__12AIState_Base(c, m);
            // Restores S0, S1, S2 and RA from the frame and releases the 48 bytes, so the caller
            // gets its saved registers back.
            c.RA = b.ReadU32(c.SP + (uint)(44)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (uint)(44), c.RA); }
            c.S2 = b.ReadU32(c.SP + (uint)(40)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + (uint)(40), c.S2); }
            c.S1 = b.ReadU32(c.SP + (uint)(36)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + (uint)(36), c.S1); }
            c.S0 = b.ReadU32(c.SP + (uint)(32)); if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + (uint)(32), c.S0); }
            prev = c.SP;
            c.SP = c.SP + (uint)(48); if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(48), c.SP, prev); }
        }
    }
}
