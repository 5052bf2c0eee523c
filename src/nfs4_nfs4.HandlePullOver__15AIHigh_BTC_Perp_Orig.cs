/*
 * Runs one step of a pull-over handler for the object whose address arrives in A0, working on
 * emulated CPU registers and memory. It saves S0, S1 and RA in a 32-byte stack frame and keeps the
 * object in S0. It then branches on the word at offset 24. When that word is nonzero, it counts
 * down offset 100 and, once the count stops being positive, may run the false-arrest, notify or
 * speech calls, then CheckForControlsPressed and a possible release. When the word is zero, it may
 * call CheckIfCaught and arm the state. While Pgxp.CpuTracking is on, every register and memory
 * step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandlePullOver__15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
        {
        // The cast requires m to be a PSMemory; any other IMemory implementation makes this throw
        // InvalidCastException.
        PSMemory b = (PSMemory)m;
        uint oldSp = c.SP;
        // Frame layout: S0 at SP+16, S1 at SP+20, RA at SP+24, all reloaded at the end before SP
        // is raised back by 32.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, oldSp); }
        b.WriteU32((uint)c.SP + 16, (uint)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, (uint)c.S0); }
        // S0 keeps the object pointer across the calls below, because A0 is reassigned before
        // several of them.
        c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        b.WriteU32((uint)c.SP + 24, (uint)c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, (uint)c.RA); }
        b.WriteU32((uint)c.SP + 20, (uint)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, (uint)c.S1); }
        // A nonzero word here selects the countdown path; zero selects the arming path in the
        // outer else.
        c.V0 = b.ReadU32((uint)(c.S0 + 24)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 24, c.V0); }
        if (c.V0 != 0) {
            // RA is loaded with the return address before each call so callees see the same link
            // value as a real jump-and-link.
            c.RA = 0x80060274;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80060420(c, m);
            c.V0 = b.ReadU32((uint)(c.S0 + 100)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100, c.V0); }
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = b.ReadU32((uint)(c.V1 - 0x27BC)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x27BC, c.V1); }
            // Signed countdown: with 50 at +100 and 20 in the global word, the result is 30,
            // positive, and only stored. With a global of 60 the result is -10, stored too, and
            // the else branch runs.
            var s = c.V0; var t = c.V1; c.V0 = s - t; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, s, t); }
            if ((int)c.V0 > 0) {
                b.WriteU32((uint)(c.S0 + 100), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
            } else {
                b.WriteU32((uint)(c.S0 + 100), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
                // Offset 128 works as a one-shot flag: the notify call runs only while it is 0,
                // sets it to 1, and the release path clears it.
                c.V0 = b.ReadU32((uint)(c.S0 + 128)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 128, c.V0); }
                if (c.V0 == 0) {
                    c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 0x800602A8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // IsFalseArrest leaves its result in V0: zero leads to the notify check,
                    // nonzero to the reset-and-speech path.
                    IsFalseArrest__15AIHigh_BTC_Perp(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // The flag is read again here because the IsFalseArrest call sits between
                        // this check and the one above.
                        c.V0 = b.ReadU32((uint)(c.S0 + 128)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 128, c.V0); }
                        if (c.V0 == 0) {
                            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            c.RA = 0x80060320;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            NotifyHumanCopsOfArrestHud__15AIHigh_BTC_Perp(c, m);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            b.WriteU32((uint)(c.S0 + 128), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 128, c.V0); }
                        }
                    } else {
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // Loads the global word at 0x80120000 - 0xC98 and stores it minus 640 into
                        // +104; the release check later measures elapsed value against +104.
                        c.V0 = b.ReadU32((uint)(c.V0 - 0xC98)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0xC98, c.V0); }
                        c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        var u = c.V0; c.V0 = c.V0 - 640; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -640, c.V0, u); }
                        b.WriteU32((uint)(c.S0 + 104), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 104, c.V0); }
                        c.RA = 0x800602C4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80060590(c, m);
                        // The word at offset 0 points to a linked structure whose field +632 is
                        // cleared here; the arming path sets the same field to 1.
                        c.V0 = b.ReadU32((uint)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                        b.WriteU32((uint)(c.V0 + 632), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 632, 0); }
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // Clearing +24 makes the next call take the arming path.
                        b.WriteU32((uint)(c.S0 + 24), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 24, 0); }
                        c.A0 = b.ReadU32((uint)(c.V0 + 0xCA0)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0xCA0, c.A0); }
                        c.RA = 0x800602E4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Mobile__6SpeechP8Car_tObj returns an object in V0. Its word +76 points
                        // to a table giving a signed halfword offset at +56 and a target address
                        // at +60. For example, a halfword 0xFFF8 sign-extends to -8, so A0 becomes
                        // V0 - 8.
                        Mobile__6SpeechP8Car_tObj(c, m);
                        c.V1 = b.ReadU32((uint)(c.V0 + 76)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 76, c.V1); }
                        c.A0 = (uint)(short)b.ReadU16((uint)(c.V1 + 56)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 56, c.A0); }
                        c.V1 = b.ReadU32((uint)(c.V1 + 60)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 60, c.V1); }
                        var obj = c.V0; var offset = c.A0; c.A0 = obj + offset; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, obj, offset); }
                        c.RA = 0x80060300;
                        // The target is taken from V1 at run time, so the callee is resolved by
                        // Dispatcher rather than named here.
                        Dispatcher.Call(c, m, c.V1);
                    }
                }
            }
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x80060330;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // CheckForControlsPressed returns in V0, which both branches copy to A0 for the
            // release test.
            CheckForControlsPressed__15AIHigh_BTC_Perp(c, m);
            c.V1 = b.ReadU32((uint)(c.S0 + 100)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 100, c.V1); }
            // Release runs only when all of these hold: the count is not positive, +24 is still
            // nonzero, A0 is nonzero and +128 equals 1.
            if ((int)c.V1 > 0) {
                c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            } else {
                c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                c.V0 = b.ReadU32((uint)(c.S0 + 24)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 24, c.V0); }
                if (c.V0 != 0) {
                    if (c.A0 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.S1 = b.ReadU32((uint)(c.S0 + 128)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.S0 + 128, c.S1); }
                        if (c.S1 != c.V0) {
                            c.V0 = 0x80120000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 0x80120000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V1 = b.ReadU32((uint)(c.V0 - 0xC98)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0xC98, c.V1); }
                            c.V0 = b.ReadU32((uint)(c.S0 + 104)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 104, c.V0); }
                            // Elapsed value is global minus +104. With a global of 1000 and 700
                            // stored, the result is 300, which is below 321, so nothing happens.
                            // With 679 stored, the result is 321 and release runs.
                            var gp = c.V1; var sp = c.V0; c.V0 = gp - sp; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, gp, sp); }
                            var ra = c.V0; c.V0 = (uint)((int)c.V0 < 321 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 321, c.V0, ra); }
                            if (c.V0 == 0) {
                                c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                // Release stores the current global in +104 and clears +120 before
                                // func_800604D8. Afterwards it clears +632 on the linked structure
                                // and +24, copies S1 (1) into +124 and clears the one-shot flag.
                                b.WriteU32((uint)(c.S0 + 104), (uint)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 104, c.V1); }
                                b.WriteU32((uint)(c.S0 + 120), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 120, 0); }
                                c.RA = 0x80060394;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_800604D8(c, m);
                                c.V0 = b.ReadU32((uint)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                                b.WriteU32((uint)(c.V0 + 632), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 632, 0); }
                                b.WriteU32((uint)(c.S0 + 24), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 24, 0); }
                                b.WriteU32((uint)(c.S0 + 124), (uint)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S0 + 124, c.S1); }
                                b.WriteU32((uint)(c.S0 + 128), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 128, 0); }
                            }
                        }
                    }
                }
            }
        } else {
            // Follows the pointer at +132 and reads its word +112 for a signed test against 6.
            c.V0 = b.ReadU32((uint)(c.S0 + 132)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 132, c.V0); }
            c.V0 = b.ReadU32((uint)(c.V0 + 112)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 112, c.V0); }
            var u = c.V0; c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 6, c.V0, u); }
            // V0 becomes the inverse of the less-than result: a value of 5 gives 1 then 0 and
            // skips the check; 6 or more gives 0 then 1 and calls CheckIfCaught.
            var ra = c.V0; c.V0 = (uint)((c.V0 ^ 1) | 0); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, ra); }
            if (c.V0 == 0) {
                c.V1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            } else {
                c.V1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 0x800603D8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CheckIfCaught__16AIHigh_BasicPerp(c, m);
                // The unsigned compare of zero against the result turns any nonzero CheckIfCaught
                // value into exactly 1.
                var zero = 0u; var caught = c.V0; c.V1 = (uint)((zero < caught) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 0, 2, c.V1, zero, caught); }
            }
            if (c.V1 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Arming sets +632 on the linked structure to 1, +100 to 96, +24 to 2 and +104 to
                // the current global. The next call then takes the countdown path.
                c.V1 = b.ReadU32((uint)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                b.WriteU32((uint)(c.V1 + 632), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 632, c.V0); }
                c.V0 = 96;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32((uint)(c.S0 + 100), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = b.ReadU32((uint)(c.V0 - 0xC98)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0xC98, c.V1); }
                c.V0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32((uint)(c.S0 + 24), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 24, c.V0); }
                b.WriteU32((uint)(c.S0 + 104), (uint)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 104, c.V1); }
            }
        }
        // Registers come back in the reverse order of saving, then SP is raised by the 32 bytes
        // taken at entry.
        c.RA = b.ReadU32((uint)c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        c.S1 = b.ReadU32((uint)c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = b.ReadU32((uint)c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var dir = c.SP;
        c.SP = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, dir); }
        }

        /// <summary>
        /// Routes calls through hook slot 154: a registered hook replaces the call entirely and
        /// returns, otherwise func_80060420_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(154)]
        public static void func_80060420(CpuContext c, IMemory m)
        {
        var hk = __HookSlots[154];
        if (hk != null)
        {
            hk(c, m);
            return;
        }

            func_80060420_Orig(c, m);
        }

    }
}
