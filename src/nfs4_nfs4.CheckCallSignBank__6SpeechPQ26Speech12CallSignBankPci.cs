/*
 * Scans a table of string pointers at a fixed address for entries equal to a caller-given string.
 * For every hit it writes a caller-given word into the matching slot of a caller-given output
 * array, and it returns 1 in V0 if any slot was written, 0 otherwise. Entry 0 is always checked,
 * then one entry picked by a counter read from another fixed address taken modulo 5, then entries
 * 6 to 20 in a loop. Each check measures the table string with strlen and hands the table string,
 * the caller string and that length to func_800EBB2C, treating a zero result as a match. The
 * public entry first offers the call to a hook in slot 795.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(795)]
        public static void CheckCallSignBank__6SpeechPQ26Speech12CallSignBankPci(CpuContext c, IMemory m) {
            // A hook installed in slot 795 replaces the translated body entirely, so the body
            // below runs only when the slot is null.
            Action<CpuContext, IMemory> h = __HookSlots[795];
            if (h != null) { h(c, m); return; }
            CheckCallSignBank__6SpeechPQ26Speech12CallSignBankPci_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckCallSignBank__6SpeechPQ26Speech12CallSignBankPci_Orig(CpuContext c, IMemory m) {
            // This explicit cast throws InvalidCastException if the memory passed in is not a
            // PSMemory.
            var p = (PSMemory)m;
            uint t0 = 0;
            uint t1 = 0;
            uint v0 = 0;
            uint v1 = 0;
            // Scratch values for the signed multiply that the modulo step uses to build its 64-bit
            // product.
            ulong mulR;
            uint lo_t = 0;
            uint hi_t = 0;

            uint sp = c.SP;
            // Adding 4294967248 wraps to subtracting 48, opening a 48-byte frame whose offsets 16
            // to 44 hold the saved registers restored at the end.
            c.SP = c.SP + 4294967248u;
            // Each Pgxp call mirrors the preceding register or memory operation into the Pgxp CPU
            // tracker by register number, and only while tracking is enabled.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, (uint)sp);
            p.WriteU32((uint)(c.SP + 16) + 0, c.S0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            // S0 holds the upper half of the table address, and the table itself starts 12492
            // bytes above it.
            c.S0 = 2148597760u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // A0 gets table entry 0, the string strlen measures first.
            c.A0 = p.ReadU32((uint)(c.S0 + 12492));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 12492), c.A0);
            p.WriteU32((uint)(c.SP + 20) + 0, c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            // The caller's arguments move into saved registers so they survive the calls: S1 is
            // the output array, S4 the string searched for and S5 the word stored on a hit.
            c.S1 = c.A1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            p.WriteU32((uint)(c.SP + 32) + 0, c.S4);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 32), c.S4);
            c.S4 = c.A2;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            p.WriteU32((uint)(c.SP + 36) + 0, c.S5);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 36), c.S5);
            c.S5 = c.A3;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            p.WriteU32((uint)(c.SP + 28) + 0, c.S3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3);
            // S3 is the hit flag, cleared here and later copied to V0 as the result.
            c.S3 = 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            p.WriteU32((uint)(c.SP + 44) + 0, c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 44), c.RA);
            p.WriteU32((uint)(c.SP + 40) + 0, c.S6);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 40), c.S6);
            p.WriteU32((uint)(c.SP + 24) + 0, c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
            // Before each call RA is loaded with the return address of the matching call site, so
            // callees see the same register state.
            c.RA = 2148096000u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strlen(c, m);
            c.A0 = c.S4;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A2 = c.V0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.A1 = p.ReadU32((uint)(c.S0 + 12492));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 12492), c.A1);
            uint t3 = c.S0;
            // S6 keeps the table start across calls, because the loop and the modulo step both
            // index from it.
            c.S6 = (uint)(c.S0 + 12492);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(22, 16, 12492, c.S6, (uint)t3);
            c.RA = 2148096020u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBB2C(c, m);
            // Both branches load the upper half of the modulo multiplier, and only the zero case
            // writes S5 to output slot 0 and sets the flag.
            if (c.V0 != 0u) {
                c.A0 = 1717960704u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 1717960704u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                p.WriteU32((uint)(c.S1) + 0, c.S5);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.S1), c.S5);
                c.S3 = 1u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            }
            c.V0 = 2148597760u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 is the counter that selects which of entries 1 to 5 is checked next.
            c.V1 = p.ReadU32((uint)(c.V0 + 17632));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 17632), c.V1);
            t0 = c.A0;
            // Together with the ori, A0 becomes 0x66666667, and the high word of counter times
            // this value, shifted right by 1 and corrected by the sign, is the counter divided by
            // 5.
            c.A0 = c.A0 | 26215u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26215, c.A0, t0);
            v1 = c.V1;
            t1 = c.A0;
            // Worked example: with a counter of 13 the high word is 5, which shifts to 2 and,
            // minus a sign of 0, gives a quotient of 2.
            mulR = (ulong)((long)(int)v1 * (long)(int)t1);
            lo_t = (uint)mulR; hi_t = (uint)(mulR >> 32);
            c.LO = lo_t; c.HI = hi_t;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, (uint)v1, (uint)t1, true);
            t0 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 31);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 31, c.V0, t0);
            c.T0 = c.HI;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            t1 = c.T0;
            c.A0 = (uint)((int)c.T0 >> 1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 1, c.A0, t1);
            t1 = c.A0;
            v0 = c.V0;
            c.A0 = t1 - v0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t1, v0);
            t0 = c.A0;
            // Shift plus add forms the quotient times 5, so 2 gives 10.
            c.V0 = c.A0 << 2;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t0);
            t1 = c.V0;
            v0 = c.A0;
            c.V0 = t1 + v0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t1, v0);
            v1 = c.V1;
            t0 = c.V0;
            // Subtracting from the counter leaves the remainder, so 13 minus 10 gives 3.
            c.A0 = v1 - t0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, v1, t0);
            t0 = c.A0;
            // S0 becomes the table start plus 4 times the remainder, and the load at S0+4 reads
            // entry 1+remainder, so 3 selects entry 4.
            c.S0 = c.A0 << 2;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 2, c.S0, t0);
            t0 = c.S0;
            t1 = c.S6;
            c.S0 = t0 + t1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 22, c.S0, t0, t1);
            c.A0 = p.ReadU32((uint)(c.S0 + 4));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 4), c.A0);
            c.RA = 2148096100u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strlen(c, m);
            c.A0 = c.S4;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A1 = p.ReadU32((uint)(c.S0 + 4));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 4), c.A1);
            c.A2 = c.V0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 2148096116u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBB2C(c, m);
            if (c.V0 != 0u) {
                c.S2 = 0u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            } else {
                c.S2 = 0u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // A hit on the rotating entry fills output slot 1 at byte offset 4, whichever
                // entry the counter chose.
                p.WriteU32((uint)(c.S1 + 4) + 0, c.S5);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.S1 + 4), c.S5);
                c.S3 = 1u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            }
            // S0 is reset to the table start so the loop's load at S0+24 begins at entry 6.
            c.S0 = c.S6;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 22, c.S0);
            while (true) {
                // Polling on each pass lets the runtime service pending interrupts inside this
                // 15-pass loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // S2 counts passes 0 to 14, and the loop ends when it reaches 15.
                c.V0 = (uint)((int)c.S2 < 15 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 15, c.V0, c.S2);
                if (c.V0 == 0u) {
                    // The returned V0 is the hit flag, 1 if any slot was written.
                    c.V0 = c.S3;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                    break;
                }
                c.V0 = c.S3;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                // With S0 stepping 4 bytes per pass, this reads table entry 6+S2.
                c.A0 = p.ReadU32((uint)(c.S0 + 24));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 24), c.A0);
                c.RA = 2148096160u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                strlen(c, m);
                c.A0 = c.S4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                c.A1 = p.ReadU32((uint)(c.S0 + 24));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 24), c.A1);
                c.A2 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.RA = 2148096176u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EBB2C(c, m);
                if (c.V0 == 0u) {
                    // S1 also steps 4 bytes per pass, so S1+8 is output slot 2+S2. For example, at
                    // S2 = 3 entry 9 is compared and a hit fills slot 5 at byte offset 20 of the
                    // original array.
                    p.WriteU32((uint)(c.S1 + 8) + 0, c.S5);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.S1 + 8), c.S5);
                    c.S3 = 1u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                t0 = c.S1;
                c.S1 = c.S1 + 4u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, t0);
                t0 = c.S0;
                c.S0 = c.S0 + 4u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t0);
                t0 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, t0);
            }
            // Saved registers come back from the same frame offsets, and the frame is released
            // only after V0 has already been set.
            c.RA = p.ReadU32((uint)(c.SP + 44) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 44), c.RA);
            c.S6 = p.ReadU32((uint)(c.SP + 40) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 40), c.S6);
            c.S5 = p.ReadU32((uint)(c.SP + 36) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 36), c.S5);
            c.S4 = p.ReadU32((uint)(c.SP + 32) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 32), c.S4);
            c.S3 = p.ReadU32((uint)(c.SP + 28) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3);
            c.S2 = p.ReadU32((uint)(c.SP + 24) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
            c.S1 = p.ReadU32((uint)(c.SP + 20) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            c.S0 = p.ReadU32((uint)(c.SP + 16) + 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            t3 = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t3);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(796)]
        public static void CheckMultiBank__6SpeechPciPQ26Speech11CarBankName(CpuContext c, IMemory m) {
            // Slot 796 follows the same pattern: an installed hook runs instead of the translated
            // body.
            Action<CpuContext, IMemory> h = __HookSlots[796];
            if (h != null) { h(c, m); return; }
            CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig(c, m);
        }
    }
}
