/*
 * Builds a player's display name from a table of 8-byte name slots indexed by the player number
 * passed in A0. PlayerName__Fi_Orig copies the stored name into a second table with sprintf,
 * passes the copy to StatTool_UpperCaseItKeepingInMindThoseBloodySpecialCharacters__FPc, and
 * returns its address in V0. PlayerNameMixedCase__Fi_Orig returns the stored slot without any
 * change. When the name is empty, both methods return the result of TextSys_Word__Fi, chosen by a
 * shared flag byte. The hook wrappers run a delegate from __HookSlots in place of the original
 * body when one is registered.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static unsafe partial class nfs4_front {
        /// <summary>
        /// Returns in V0 either the address of the player's copied name, or the TextSys_Word__Fi
        /// result when that copy is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlayerName__Fi_Orig(CpuContext c, IMemory _m) {
            PSMemory m = (PSMemory)_m;
            // Reserves a 32-byte frame. S0, S1, S2 and RA are saved at offsets 16 to 28 and
            // restored before returning, so the caller sees them unchanged.
            uint t = c.SP;
            c.SP = c.SP - 32;
            // Each Pgxp call mirrors the preceding register update into the precision tracker
            // using MIPS register numbers (29 is SP, 18 is S2, 4 is A0). It runs only when
            // CpuTracking is on and does not alter the computed values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
            m.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            uint t0 = c.S2;
            // Each player owns an 8-byte slot, so the index is scaled by 8. For index 2 this gives
            // 16.
            c.A1 = c.S2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 3, c.A1, t0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            uint t1 = c.V0;
            // S1 is 0x80115C2C, the base of the destination table. It is kept in a saved register
            // because it is still needed after the calls.
            c.S1 = c.V0 + 23596;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 23596, c.S1, t1);
            uint t2 = c.A1;
            uint t3 = c.S1;
            c.S0 = t2 + t3;
            // S0 is the player's destination slot, for example 0x80115C3C for index 2. It survives
            // sprintf and strlen and becomes the return value.
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 17, c.S0, t2, t3);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint t4 = c.S1;
            c.V0 = c.S1 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -16, c.V0, t4);
            m.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            uint t5 = c.A1;
            uint t6 = c.V0;
            // A1 points 16 bytes below the destination slot, into the table at 0x80115C1C that
            // PlayerNameMixedCase__Fi_Orig reads. It is passed to sprintf as the format string.
            c.A1 = t5 + t6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t5, t6);
            // RA is set to the guest return address before each call, so the callee sees the link
            // value the MIPS code would hold.
            c.RA = 0x8002bab4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8002babc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            // An empty copied name selects the fallback text instead of the upper-casing step.
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // S1 - 881 is 0x801158BB. PlayerNameMixedCase__Fi_Orig reaches the same flag byte
                // as its own base minus 865.
                c.V1 = m.ReadU8(c.S1 - 881);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Any value other than 1 gives word 79 for every player. A value of 1 picks a
                // per-player word, index + 81, which is 83 for index 2.
                if (c.V1 != c.V0) {
                    c.A0 = 79;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 79;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    t = c.S2;
                    c.A0 = c.S2 + 81;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 81, c.A0, t);
                }
                c.RA = 0x8002baf0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Whatever TextSys_Word__Fi leaves in V0 becomes this method's result.
                nfs4_nfs4.TextSys_Word__Fi(c, m);
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8002bacc;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The copy at S0 is handed over for upper-casing, and its address is then returned
                // in V0.
                StatTool_UpperCaseItKeepingInMindThoseBloodySpecialCharacters__FPc(c, m);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            // Restores RA, S2, S1, S0 and SP from the frame laid out in the prologue.
            c.RA = m.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            // Adjacent load pair: 24(SP) -> S2
            c.S2 = m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            // Adjacent load pair: 20(SP) -> S1
            c.S1 = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // Adjacent load pair: 16(SP) -> S0
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint t7 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t7);
        }

        /// <summary>
        /// When a delegate is registered in slot 455, it replaces the original body entirely and
        /// PlayerNameMixedCase__Fi_Orig is not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(455)]
        public static void PlayerNameMixedCase__Fi(CpuContext c, IMemory _m) {
            var _h = __HookSlots[455];
            if (_h != null) { _h(c, _m); return; }
            PlayerNameMixedCase__Fi_Orig(c, _m);
        }

        /// <summary>
        /// Returns the address of the player's stored slot at 0x80115C1C + index * 8, with no copy
        /// and no change of case. If that name is empty, it returns the same TextSys_Word__Fi
        /// fallback as PlayerName__Fi_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlayerNameMixedCase__Fi_Orig(CpuContext c, IMemory _m) {
            PSMemory m = (PSMemory)_m;
            uint t = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
            m.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            uint t0 = c.S2;
            c.V1 = c.S2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 3, c.V1, t0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            uint t1 = c.V0;
            c.S1 = c.V0 + 23580;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 23580, c.S1, t1);
            uint t2 = c.V1;
            uint t3 = c.S1;
            c.S0 = t2 + t3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 17, c.S0, t2, t3);
            m.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8002bb38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            // A non-empty name returns S0 directly, so callers receive the table entry itself
            // rather than a copy.
            if (c.V0 != 0) {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            } else {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // 0x80115C1C - 865 is 0x801158BB, the same flag byte that PlayerName__Fi_Orig
                // tests.
                c.V1 = m.ReadU8(c.S1 - 865);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.A0 = 79;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 79;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    t = c.S2;
                    c.A0 = c.S2 + 81;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 81, c.A0, t);
                }
                c.RA = 0x8002bb5c;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
            }
            c.RA = m.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            // Adjacent load pair: 24(SP) -> S2
            c.S2 = m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            // Adjacent load pair: 20(SP) -> S1
            c.S1 = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // Adjacent load pair: 16(SP) -> S0
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint t4 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t4);
        }

        /// <summary>
        /// Hook slot 456 works the same way as slot 455: a registered delegate runs instead of
        /// __11tAllScreens_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(456)]
        public static void __11tAllScreens(CpuContext c, IMemory _m) {
            var _h = __HookSlots[456];
            if (_h != null) { _h(c, _m); return; }
            __11tAllScreens_Orig(c, _m);
        }

    }
}
