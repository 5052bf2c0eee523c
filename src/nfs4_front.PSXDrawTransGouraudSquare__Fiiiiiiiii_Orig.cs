using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Emits a run of identical 36-byte packets, as many as the count found at SP+40 after the
        /// frame is made. A0..A3 hold x, y, width and height, and the four words at SP+44..56 are
        /// copied unchanged into every packet. Each packet is taken from a bump pointer and linked
        /// into a list reached through another pointer word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PSXDrawTransGouraudSquare__Fiiiiiiiii_Orig(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            uint s = c.SP;
            // A 24-byte frame holds the saved S0–S4. After this drop, the caller's stack arguments
            // sit at SP+40 onward.
            c.SP = c.SP - 24;
            // With PGXP tracking on, every operation is mirrored to the tracker using MIPS
            // register numbers (29 is SP). Without tracking, only the C# assignments take effect.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, s);
            // T7 is the packet count. It is compared as a signed value, so zero or a negative
            // count emits nothing.
            c.T7 = ps.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)(c.SP + 40), c.T7);
            ps.WriteU32((uint)(c.SP + 16), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 16), c.S4);
            c.S4 = ps.ReadU32((uint)(c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 44), c.S4);
            ps.WriteU32((uint)(c.SP + 12), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 12), c.S3);
            c.S3 = ps.ReadU32((uint)(c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 48), c.S3);
            ps.WriteU32((uint)(c.SP + 8), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 8), c.S2);
            c.S2 = ps.ReadU32((uint)(c.SP + 52)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 52), c.S2);
            c.T5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
            ps.WriteU32((uint)(c.SP + 4), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 4), c.S1);
            c.S1 = ps.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 56), c.S1);
            c.T0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            // Both branches save S0. The epilogue restores it unconditionally, so the save must
            // happen even when no packets are drawn.
            if ((int)c.T7 <= 0) {
                ps.WriteU32((uint)(c.SP + 0), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0), c.S0);
            } else {
                ps.WriteU32((uint)(c.SP + 0), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0), c.S0);
                // T2 points at the word holding the next free packet address. S0 points at the
                // word holding the list-head address. Both are fixed addresses built from the same
                // base, with T2 four bytes higher.
                c.T2 = 528482304; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                uint ___l0 = c.T2; c.T2 = c.T2 | 4; if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 4, c.T2, ___l0);
                c.S0 = 528482304; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // T1 becomes 0x00FFFFFF, which keeps the low 24 bits of a word. T4 becomes
                // 0xFF000000, which keeps the top byte.
                c.T1 = 16711680; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                uint ___l1 = c.T1; c.T1 = c.T1 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, ___l1);
                c.T4 = 4278190080; if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
                c.T9 = 58; if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
                c.T8 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
                uint ___l2 = c.A1;
                // The corners are packed as (y << 16) | x and computed once before the loop. For
                // x=10, y=20, w=30, h=40: T6 = 1310760, A2 = 3932160 and A3 = 3932200. The
                // top-left word is later formed as 1310730 and the bottom-left as 3932170. x+w
                // must fit in 16 bits or the OR corrupts the y half.
                c.T3 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 5, 16, c.T3, ___l2);
                uint ___l3 = c.T5; uint ___l4 = c.A2;
                c.V1 = ___l3 + ___l4; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 13, 6, c.V1, ___l3, ___l4);
                uint ___l5 = c.T3; uint ___l6 = c.V1;
                c.T6 = ___l5 | ___l6; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 11, 3, c.T6, ___l5, ___l6);
                uint ___l7 = c.A1; uint ___l8 = c.A3;
                c.V0 = ___l7 + ___l8; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 7, c.V0, ___l7, ___l8);
                uint ___l9 = c.V0;
                c.A2 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 16, c.A2, ___l9);
                uint ___l10 = c.A2; uint ___l11 = c.V1;
                c.A3 = ___l10 | ___l11; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 6, 3, c.A3, ___l10, ___l11);
                while (true) {
                    // Polling on each pass lets pending interrupts run during long batches.
                    Interrupts.Poll(c, m);
                    uint ___l12 = c.T0;
                    c.T0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, ___l12);
                    // A0 is the new packet's address and A1 the list-head location. Both are
                    // reread every pass because the previous pass advanced the allocator and
                    // relinked the head.
                    c.A0 = ps.ReadU32((uint)(c.T2)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.T2), c.A0);
                    c.A1 = ps.ReadU32((uint)(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0), c.A1);
                    c.V1 = ps.ReadU32((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0), c.V1);
                    c.V0 = ps.ReadU32((uint)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1), c.V0);
                    uint ___l13 = c.V1; uint ___l14 = c.T4;
                    // The new header keeps its own top byte and takes the low 24 bits of the
                    // current head word. This makes the packet point at whatever the head pointed
                    // to before.
                    c.V1 = ___l13 & ___l14; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, ___l13, ___l14);
                    uint ___l15 = c.V0; uint ___l16 = c.T1;
                    c.V0 = ___l15 & ___l16; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, ___l15, ___l16);
                    uint ___l17 = c.V1; uint ___l18 = c.V0;
                    c.V1 = ___l17 | ___l18; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, ___l17, ___l18);
                    ps.WriteU32((uint)(c.A0), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0), c.V1);
                    // The head word is reread after the header store, so the result stays correct
                    // even if A1 and A0 are the same address.
                    c.V1 = ps.ReadU32((uint)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1), c.V1);
                    uint ___l19 = c.A0;
                    // The allocator advances by 36 bytes, the nine words from +0 through +32.
                    c.V0 = c.A0 + 36; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 36, c.V0, ___l19);
                    ps.WriteU32((uint)(c.T2), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T2), c.V0);
                    uint ___l20 = c.A0; uint ___l21 = c.T1;
                    // The head now keeps its top byte and points at the new packet. Together with
                    // the header store, this prepends each packet, so the last one emitted ends up
                    // first.
                    c.V0 = ___l20 & ___l21; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 9, c.V0, ___l20, ___l21);
                    uint ___l22 = c.V1; uint ___l23 = c.T4;
                    c.V1 = ___l22 & ___l23; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, ___l22, ___l23);
                    uint ___l24 = c.V1; uint ___l25 = c.V0;
                    c.V1 = ___l24 | ___l25; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, ___l24, ___l25);
                    uint ___l26 = c.T3; uint ___l27 = c.T5;
                    c.V0 = ___l26 | ___l27; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 11, 13, c.V0, ___l26, ___l27);
                    ps.WriteU32((uint)(c.A1), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A1), c.V1);
                    ps.WriteU32((uint)(c.A0 + 8), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 8), c.V0);
                    uint ___l28 = c.A2; uint ___l29 = c.T5;
                    c.V0 = ___l28 | ___l29; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 13, c.V0, ___l28, ___l29);
                    ps.WriteU32((uint)(c.A0 + 24), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 24), c.V0);
                    uint ___l30 = c.T0; uint ___l31 = c.T7;
                    // The loop test is computed here, but the branch comes after the remaining
                    // fields are stored, so the packet on which the loop exits is still complete.
                    c.V0 = (uint)((int)___l30 < (int)___l31 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 15, c.V0, ___l30, ___l31);
                    // The four copied argument words go to the odd word slots +4, +12, +20 and
                    // +28. The packed corner words go to +8, +16, +24 and +32.
                    ps.WriteU32((uint)(c.A0 + 4), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.A0 + 4), c.S4);
                    ps.WriteU32((uint)(c.A0 + 12), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.A0 + 12), c.S3);
                    ps.WriteU32((uint)(c.A0 + 20), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.A0 + 20), c.S2);
                    ps.WriteU32((uint)(c.A0 + 28), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.A0 + 28), c.S1);
                    // Byte +7 gets 58 and byte +3 gets 8. Byte +3 is the top byte of the header,
                    // which the linking mask preserves.
                    ps.WriteU8((uint)(c.A0 + 7), (byte)c.T9); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7), c.T9);
                    ps.WriteU8((uint)(c.A0 + 3), (byte)c.T8); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3), c.T8);
                    ps.WriteU32((uint)(c.A0 + 16), c.T6); if (Pgxp.CpuTracking) PgxpCpu.Sw(14, (uint)(c.A0 + 16), c.T6);
                    // With T7 = 3, T0 counts 1, 2, 3, and the loop exits after the third packet.
                    if (c.V0 == 0) {
                        break;
                    }
                    // The bottom-right corner at +32 is written on both the repeat path and the
                    // exit path, so no packet lacks it.
                    ps.WriteU32((uint)(c.A0 + 32), c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.A0 + 32), c.A3);
                }
                ps.WriteU32((uint)(c.A0 + 32), c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.A0 + 32), c.A3);
            }
            // S0–S4 are restored from the frame, because the body overwrote them with the stack
            // arguments and the address base.
            c.S4 = ps.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 16), c.S4);
            c.S3 = ps.ReadU32((uint)(c.SP + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 12), c.S3);
            c.S2 = ps.ReadU32((uint)(c.SP + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 8), c.S2);
            c.S1 = ps.ReadU32((uint)(c.SP + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 4), c.S1);
            c.S0 = ps.ReadU32((uint)(c.SP + 0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0), c.S0);
            uint ___l32 = c.SP;
            c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ___l32);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(888)]
        public static void PSXDrawTransSquare__Fiiiiis(CpuContext c, IMemory m) {
            // Hook slot 888 can replace this routine entirely. If a delegate is registered it runs
            // alone and the original body is skipped; otherwise the `_Orig` version runs.
            Action<CpuContext, IMemory> override_fn = __HookSlots[888];
            if (override_fn != null) { override_fn(c, m); return; }
            PSXDrawTransSquare__Fiiiiis_Orig(c, m);
        }
    }
}
