/*
 * Brings the sound-system options and one sound in line with a per-call on/off flag and several
 * global mode words. It saves S0–S2 and RA in a 104-byte frame and reads the sound-system options
 * into a stack buffer with SNDSYS_getopts. Depending on a mode word, it then rewrites one option
 * byte, calls SNDSYS_setopts and sets two global words. When the low byte of the caller's A0 is
 * non-zero, it may apply AudioMus_AutoVolume or AudioMus_Volume, picks a sound word from a
 * selector value, and stops or starts that sound through SNDstop, SNDover and AudioCmn_PlaySound,
 * with starts at least 193 counter units apart. When that byte is zero and the previous call's
 * byte was not, it stops the sound and sets auto-volume with 0; the byte is kept in GP+3312 at
 * exit, and GP+3313, 3314, 3316, 3320 and 3324 carry sound state between calls.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// The JIT never inlines this method, so it keeps its own frame in stack traces and
        /// profiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009EEAC_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
                // Each PgxpCpu call mirrors the operation beside it into the Pgxp shadow tracker
                // when CpuTracking is on, passing MIPS register numbers (29 SP, 31 RA, 16–18
                // S0–S2, 2–7 V0–A3, 1 At) and the values before the change; keep each pair
                // together and in the same order when editing. entrySp holds the old SP for that
                // mirror.
                uint entrySp = c.SP;
                // Reserves a 104-byte frame: S0, S1, S2 and RA go at +88, +92, +96 and +100, the
                // options buffer starts at +24, and +16 carries the fifth PlaySound argument.
                c.SP = c.SP - 104;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -104, c.SP, entrySp);
                // S2 is saved before it is overwritten with the argument, and S0, RA and S1 are
                // saved before their first change; all four come back from the same slots at exit.
                b.WriteU32(((uint)(c.SP + 96)), c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, ((uint)(c.SP + 96)), c.S2);
                // S2 keeps the caller's A0 for the whole call; only its low byte (S2 & 0xFF) is
                // tested, and that byte is written to GP+3312 at exit.
                c.S2 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, c.S2);
                b.WriteU32(((uint)(c.SP + 88)), c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, ((uint)(c.SP + 88)), c.S0);
                // S0 serves as the constant 1 for comparisons and stores until SNDover may replace
                // it with its result.
                c.S0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                uint frameSp = c.SP;
                // A0 points SNDSYS_getopts at the buffer at SP+24; the byte at SP+40, offset 16 in
                // that buffer, is the one option rewritten below.
                c.A0 = c.SP + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, frameSp);
                b.WriteU32(((uint)(c.SP + 100)), c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, ((uint)(c.SP + 100)), c.RA);
                b.WriteU32(((uint)(c.SP + 92)), c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, ((uint)(c.SP + 92)), c.S1);
                // RA gets a fixed value before every call, as a MIPS jal would set it, so a callee
                // that saves or compares RA sees the same value each time.
                c.RA = 2148134608;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // getopts fills the buffer before any option is examined; the byte at SP+40 is
                // read only after this call.
                SNDSYS_getopts(c, m);
                // V0 gets a fixed base; the mode word sits at +17808 from it, and PlaySound's
                // first argument is read at −1136 from the same base.
                c.V0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // V1 becomes the mode word, which picks the route: 1 gives route 0, 0 gives route
                // 1, 2 gives route 2, and any other value, negative or above 2, gives route 3,
                // which changes no options and no globals.
                c.V1 = b.ReadU32((uint)(c.V0 + 17808));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V0 + 17808)), c.V1);
                uint route;
                if (c.V1 == c.S0) {
                    // S1 is 16 on every path; it becomes PlaySound's second argument.
                    c.S1 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                    route = 0;
                } else {
                    c.S1 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                    uint modeValue = c.V1;
                    // Signed test: a mode of −1 counts as less than 2 here and, not being 0, falls
                    // to route 3.
                    c.V0 = (int)c.V1 < 2 ? 1u : 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, modeValue);
                    if (c.V0 == 0) {
                        c.V0 = 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            uint flagInput = c.S2;
                            // V0 takes the flag byte, the low 8 bits of the caller's A0; routes 0
                            // and 1 compute it again after their option update, since those steps
                            // reuse V0.
                            c.V0 = ((uint)((int)c.S2) & 0xFF);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, 0xFF, c.V0, flagInput);
                            route = 2;
                        } else {
                            uint flagInput = c.S2;
                            c.V0 = ((uint)((int)c.S2) & 0xFF);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, 0xFF, c.V0, flagInput);
                            route = 3;
                        }
                    } else {
                        c.V0 = 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 == 0) {
                            uint flagInput = c.S2;
                            c.V0 = ((uint)((int)c.S2) & 0xFF);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, 0xFF, c.V0, flagInput);
                            route = 1;
                        } else {
                            uint flagInput = c.S2;
                            c.V0 = ((uint)((int)c.S2) & 0xFF);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, 0xFF, c.V0, flagInput);
                            route = 3;
                        }
                    }
                }
                // Routes 0 and 1 (modes 1 and 0) toggle the option byte between 2 and 1 and set
                // the word at base−9880 to 0 or 1; both clear the word at base−6172.
                if (route < 2) {
                    bool applyOpts;
                    if (route == 0) {
                        // Mode 1: the word at base−9880 is cleared, and an option byte of 2
                        // becomes 1 (S0). Example: byte 2 → written as 1 and setopts runs; byte 1
                        // → nothing written and no call.
                        c.V1 = b.ReadU8((uint)(c.SP + 40));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        c.V0 = 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // At gets a second fixed base; the words at −9880, −6172, −9916, −9912
                        // through −9900 and −4212 are all addressed from it.
                        c.At = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                        b.WriteU32((uint)(c.At - 9880), 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At - 9880, 0);
                        applyOpts = c.V1 == c.V0;
                        if (applyOpts) {
                            b.WriteU8((uint)(c.SP + 40), (byte)(c.S0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 40, c.S0);
                        }
                    } else {
                        // Mode 0: the word at base−9880 is set to 1, and an option byte of 1
                        // becomes 2. Example: byte 1 → 2 and setopts runs; byte 2 → nothing
                        // written.
                        c.V0 = b.ReadU8((uint)(c.SP + 40));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        c.At = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                        b.WriteU32((uint)(c.At - 9880), (uint)(c.S0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.At - 9880, c.S0);
                        applyOpts = c.V0 == c.S0;
                        // V0 is loaded with 2 only after the comparison, because applyOpts has
                        // already captured the result and the new byte value is taken from V0.
                        c.V0 = 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (applyOpts) {
                            b.WriteU8((uint)(c.SP + 40), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 40, c.V0);
                        }
                    }
                    // setopts is called only when the byte changed, with A0 pointing at the whole
                    // buffer read by getopts, so the other option fields go back as they were
                    // read.
                    if (applyOpts) {
                        uint optsSp = c.SP;
                        c.A0 = c.SP + 24;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, optsSp);
                        c.RA = 2148134736;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        SNDSYS_setopts(c, m);
                    }
                    c.At = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    // Modes 0 and 1 both clear the word at base−6172; mode 2 sets it to 1 instead.
                    b.WriteU32((uint)(c.At - 6172), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At - 6172, 0);
                    uint disabledInput = c.S2;
                    // The flag byte is taken after setopts, so whatever setopts leaves in V0 does
                    // not affect the enabled test below.
                    c.V0 = ((uint)((int)c.S2) & 0xFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, 0xFF, c.V0, disabledInput);
                } else if (route == 2) {
                    // Mode 2: the word at base−9880 is set to 1 and, if the option byte is 1, it
                    // is set to V1, which still holds the mode value 2, then written back through
                    // setopts.
                    c.V0 = b.ReadU8((uint)(c.SP + 40));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    c.At = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    b.WriteU32((uint)(c.At - 9880), (uint)(c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.At - 9880, c.S0);
                    if (c.V0 == c.S0) {
                        b.WriteU8((uint)(c.SP + 40), (byte)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 40, c.V1);
                        uint setSp = c.SP;
                        c.A0 = c.SP + 24;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, setSp);
                        c.RA = 2148134784;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        SNDSYS_setopts(c, m);
                    }
                    c.At = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    // Mode 2 sets the word at base−6172 to 1.
                    b.WriteU32((uint)(c.At - 6172), (uint)(c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.At - 6172, c.S0);
                    uint enabledInput = c.S2;
                    c.V0 = ((uint)((int)c.S2) & 0xFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, 0xFF, c.V0, enabledInput);
                }
                // Enabled path: taken when the low byte of the caller's A0 is non-zero, whichever
                // route ran; modes outside 0–2 reach here with only the flag byte computed.
                if (c.V0 != 0) {
                    // GP+3312 holds the previous call's flag byte. A zero there means this is the
                    // first enabled call after a disabled one, so only then is auto-volume set,
                    // with 500 as its first argument.
                    c.V0 = b.ReadU8((uint)(c.GP + 3312));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        c.A0 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                        c.A0 = b.ReadU32((uint)(c.A0 - 9916));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.A0 - 9916)), c.A0);
                        c.RA = 2148134836;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        // func_80076E60 receives the word at base−9916 in A0, and its V0 result
                        // becomes AudioMus_AutoVolume's second argument.
                        func_80076E60(c, m);
                        c.A0 = 500;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                        c.RA = 2148134848;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        AudioMus_AutoVolume__Fii(c, m);
                    }
                    // GP+6284 holds a pointer to a selector word. The A0 built below is 1 exactly
                    // when that word is 1 or 2: for 1 the next test still compares against V0 = 1,
                    // otherwise V0 becomes 2. Example: selector 2 → A0 = 1; selector 3 → A0 = 0.
                    c.V0 = b.ReadU32((uint)(c.GP + 6284));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ((uint)(c.GP + 6284)), c.V0);
                    // V1 is the selector value read through that pointer.
                    c.V1 = b.ReadU32((uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V0)), c.V1);
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.A0 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    } else {
                        c.A0 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0) {
                        c.A0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    // For selector 1 or 2, music volume is set from func_80076E60's result for the
                    // same base−9916 word on every enabled call, not only on the transition.
                    if (c.A0 != 0) {
                        c.A0 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                        c.A0 = b.ReadU32((uint)(c.A0 - 9916));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.A0 - 9916)), c.A0);
                        c.RA = 2148134912;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80076E60(c, m);
                        c.A0 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 2148134920;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        AudioMus_Volume__Fi(c, m);
                    }
                    // The selector pointer is reloaded because A0 was reused as a boolean and as a
                    // call argument above; A0 then stays that pointer for the reads that follow.
                    c.A0 = b.ReadU32((uint)(c.GP + 6284));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.GP + 6284)), c.A0);
                    c.V1 = b.ReadU32((uint)(c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.A0)), c.V1);
                    c.V0 = 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // GP+3313 is cleared first and set to 1 only if the selector is 3, 4, 5 or 6.
                    // GP+3316 then receives the sound word for that value, taken from base−9912,
                    // −9904, −9908 or −9900 in that order; for any other selector, 3316 keeps its
                    // previous value.
                    b.WriteU8((uint)(c.GP + 3313), (byte)(0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3313, 0);
                    if (c.V1 != c.V0) {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.S1 = 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                        c.V1 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                        c.V1 = b.ReadU32((uint)(c.V1 - 9912));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V1 - 9912)), c.V1);
                        b.WriteU8((uint)(c.GP + 3313), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3313, c.V0);
                        b.WriteU32((uint)(c.GP + 3316), (uint)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 3316, c.V1);
                    }
                    c.V1 = b.ReadU32((uint)(c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.A0)), c.V1);
                    c.V0 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.S1 = 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                        c.V1 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                        c.V1 = b.ReadU32((uint)(c.V1 - 9904));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V1 - 9904)), c.V1);
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        b.WriteU8((uint)(c.GP + 3313), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3313, c.V0);
                        b.WriteU32((uint)(c.GP + 3316), (uint)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 3316, c.V1);
                        c.V1 = b.ReadU32((uint)(c.A0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.A0)), c.V1);
                        c.V0 = 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // Compares the selector with 5. In the branch for 4, the selector is read
                    // again before this test.
                    if (c.V1 != c.V0) {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.S1 = 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                        c.V1 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                        c.V1 = b.ReadU32((uint)(c.V1 - 9908));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V1 - 9908)), c.V1);
                        b.WriteU8((uint)(c.GP + 3313), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3313, c.V0);
                        b.WriteU32((uint)(c.GP + 3316), (uint)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 3316, c.V1);
                    }
                    c.V1 = b.ReadU32((uint)(c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.A0)), c.V1);
                    c.V0 = 6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.S1 = 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                        c.V1 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                        c.V1 = b.ReadU32((uint)(c.V1 - 9900));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V1 - 9900)), c.V1);
                        b.WriteU8((uint)(c.GP + 3313), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3313, c.V0);
                        b.WriteU32((uint)(c.GP + 3316), (uint)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 3316, c.V1);
                    }
                    // GP+3313 says whether a sound should be running, GP+3314 records whether one
                    // was started, and GP+3320 holds the value PlaySound returned for it.
                    c.V0 = b.ReadU8((uint)(c.GP + 3313));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // No sound wanted: if one is marked as started, stop it using its GP+3320
                        // value and clear the mark.
                        c.V1 = b.ReadU8((uint)(c.GP + 3314));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        if (c.V1 == c.V0) {
                            c.A0 = b.ReadU32((uint)(c.GP + 3320));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.GP + 3320)), c.A0);
                            c.RA = 2148135260;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            // The mark is cleared after SNDstop, so the next wanted sound goes
                            // through the mark-and-play path rather than SNDover.
                            SNDstop(c, m);
                            b.WriteU8((uint)(c.GP + 3314), (byte)(0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3314, 0);
                        }
                    } else {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // Sound wanted: if it is marked as started, ask SNDover about it and
                        // restart only on a non-zero result. If it is not marked, mark it and keep
                        // S0 = 1 so a start is tried now.
                        c.V0 = b.ReadU8((uint)(c.GP + 3314));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        if (c.V0 != 0) {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            c.A0 = b.ReadU32((uint)(c.GP + 3320));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.GP + 3320)), c.A0);
                            c.RA = 2148135136;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            // SNDover's V0 result replaces S0, so a zero result skips the restart
                            // below.
                            SNDover(c, m);
                            c.S0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                        } else {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            b.WriteU8((uint)(c.GP + 3314), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3314, c.V0);
                        }
                        // Restart gate: the counter word at base−4212, minus the stamp at GP+3324,
                        // must reach 193. If it does not, nothing plays and GP+3314 stays 1, so
                        // the next call goes through SNDover.
                        if (c.S0 != 0) {
                            c.V0 = 2148794368;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            c.V0 = b.ReadU32((uint)(c.V0 - 4212));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ((uint)(c.V0 - 4212)), c.V0);
                            c.V1 = b.ReadU32((uint)(c.GP + 3324));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.GP + 3324)), c.V1);
                            uint nowTicks = c.V0;
                            uint lastTicks = c.V1;
                            c.V0 = nowTicks - lastTicks;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, nowTicks, lastTicks);
                            uint elapsed = c.V0;
                            // Signed compare on the wrapped difference. Example: counter 1200,
                            // stamp 1000 → 200, not below 193, so it plays; counter 1100 → 100,
                            // skipped; a stamp ahead of the counter gives a negative difference
                            // and is also skipped.
                            c.V0 = (int)c.V0 < 193 ? 1u : 0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 193, c.V0, elapsed);
                            if (c.V0 != 0) {
                                c.V0 = 2148597760;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 2148597760;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                // PlaySound's arguments: A0 is the word at base−1136, A1 is 16
                                // from S1, A2 is 0, and A3 is the sound word chosen in GP+3316.
                                // The value 64 is passed in the stack slot at SP+16 as the fifth
                                // argument, past the 16 bytes kept for the four register
                                // arguments.
                                c.A1 = c.S1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
                                c.A0 = b.ReadU32((uint)(c.V0 - 1136));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.V0 - 1136)), c.A0);
                                c.V0 = 64;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                c.V1 = 2148794368;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                                c.V1 = b.ReadU32((uint)(c.V1 - 4212));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(c.V1 - 4212)), c.V1);
                                c.A3 = b.ReadU32((uint)(c.GP + 3316));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, ((uint)(c.GP + 3316)), c.A3);
                                b.WriteU32((uint)(c.SP + 16), (uint)(c.V0));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                // The stamp is updated before the call, from a fresh read of the
                                // counter, so the next restart is measured from this one.
                                b.WriteU32((uint)(c.GP + 3324), (uint)(c.V1));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 3324, c.V1);
                                c.A2 = 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                                c.RA = 2148135220;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                AudioCmn_PlaySound__Fiiiii(c, m);
                                // The result is kept in GP+3320 and is later given to SNDover and
                                // SNDstop.
                                b.WriteU32((uint)(c.GP + 3320), (uint)(c.V0));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 3320, c.V0);
                            }
                        }
                    }
                } else {
                    // Disabled path: only on the enabled-to-disabled transition (previous flag
                    // non-zero) is the sound stopped and AudioMus_AutoVolume called with 500 and
                    // 0. GP+3314 and GP+3313 are left as they are.
                    c.V0 = b.ReadU8((uint)(c.GP + 3312));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        c.A0 = b.ReadU32((uint)(c.GP + 3320));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.GP + 3320)), c.A0);
                        c.RA = 2148135300;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        SNDstop(c, m);
                        c.A0 = 500;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.A1 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 2148135312;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        AudioMus_AutoVolume__Fii(c, m);
                    }
                }
                // Epilogue: the flag byte goes to GP+3312 before S2 is restored from the frame,
                // because afterwards S2 holds the caller's value rather than this call's flag. S1,
                // S0 and SP are then restored, with SP moved back by the same 104 bytes.
                c.RA = b.ReadU32((uint)(c.SP + 100));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ((uint)(c.SP + 100)), c.RA);
                b.WriteU8((uint)(c.GP + 3312), (byte)(c.S2));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 3312, c.S2);
                c.S2 = b.ReadU32((uint)(c.SP + 96));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, ((uint)(c.SP + 96)), c.S2);
                c.S1 = b.ReadU32((uint)(c.SP + 92));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, ((uint)(c.SP + 92)), c.S1);
                c.S0 = b.ReadU32((uint)(c.SP + 88));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, ((uint)(c.SP + 88)), c.S0);
                uint exitSp = c.SP;
                c.SP = c.SP + 104;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 104, c.SP, exitSp);
            }
        }
    }
