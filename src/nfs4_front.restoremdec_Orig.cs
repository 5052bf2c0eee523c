/*
 * Drives a block decoder through the DecDCT* routines, keeping shared state in a two-word block at
 * 0x80052FB8. The first word is a counter. The second holds the descriptor being decoded, or zero
 * when idle. mdec waits for that busy word to clear, stores its own descriptor there, and starts
 * decoding from the descriptor's fields. mdecdone reports whether the busy word still names a
 * given descriptor. mdecreset clears the busy word, and when the counter is nonzero it first
 * resets the unit and passes 0x80051108 to DecDCToutCallback. restoremdec decrements the counter,
 * passes 0 to DecDCToutCallback once it reaches zero, and hands two descriptor-related addresses
 * to purgememadr.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void restoremdec_Orig(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException if m is some other IMemory
            // implementation.
            PSMemory _ = (PSMemory)m;

            // 0x80050000 + 0x2FB8 gives the counter word at 0x80052FB8.
            c.V1 = 0x80050000u;
            // Each PgxpCpu call mirrors the preceding register or memory operation, and runs only
            // while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = _.ReadU32(c.V1 + 0x2FB8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x2FB8u, c.V0);
            uint ts0 = c.SP;
            // The 24-byte frame keeps S0 at SP+16 and RA at SP+20, and is released symmetrically
            // at the end.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, ts0);
            _.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the descriptor pointer from A0 so it survives the calls below, which may
            // overwrite A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            _.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            uint ts1 = c.V0;
            // The decrement always runs. For example, a count of 2 becomes 1 and the callback is
            // left alone, while a count of 1 becomes 0 and takes the else branch.
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, ts1);
            if (c.V0 != 0u)
            {
                // The decremented count is written back in both branches.
                _.WriteU32(c.V1 + 0x2FB8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x2FB8u, c.V0);
            }
            else
            {
                _.WriteU32(c.V1 + 0x2FB8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x2FB8u, c.V0);
                // Once the count hits zero, DecDCToutCallback receives 0 in A0.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // RA is loaded with the address after the call, as a jal would set it, before the
                // C# call is made.
                c.RA = 0x80050F68u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.DecDCToutCallback(c, m);
            }
            // The word at descriptor+36 goes to purgememadr first.
            c.A0 = _.ReadU32(c.S0 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36u, c.A0);
            c.RA = 0x80050F74u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.purgememadr(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // The descriptor's first word is zeroed before the descriptor address itself is passed
            // to purgememadr.
            _.WriteU32(c.A0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
            c.RA = 0x80050F80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.purgememadr(c, m);
            // S0 and RA are restored and the frame is popped. No value is returned.
            c.RA = _.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = _.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint ts2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ts2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(915)]
        public static void mdecreset__Fv(CpuContext c, IMemory m)
        {
            // Hook slot 915 lets a registered handler replace the body entirely. When set, only
            // the handler runs.
            var __hook = __HookSlots[915];
            if (__hook != null) { __hook(c, m); return; }
            mdecreset__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void mdecreset__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;

            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The counter decides whether the decoder is reset and the callback reinstalled.
            c.V1 = _.ReadU32(c.V0 + 0x2FB8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x2FB8u, c.V1);
            uint ts0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, ts0);
            _.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            uint ts1 = c.V0;
            // S0 is pointed at the state block so that S0+4 still addresses the busy word after
            // the calls.
            c.S0 = c.V0 + 0x2FB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)12216, c.S0, ts1);
            // With a zero counter, only RA is spilled: no reset and no callback change.
            if (c.V1 == 0u)
            {
                _.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                _.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x80050FB4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // DecDCTReset is called with A0 = 0.
                nfs4_nfs4.DecDCTReset(c, m);
                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint ts2 = c.A0;
                // 0x80050000 + 0x1108 = 0x80051108, the address passed to DecDCToutCallback.
                c.A0 = c.A0 + 0x1108u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4360, c.A0, ts2);
                c.RA = 0x80050FC0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.DecDCToutCallback(c, m);
            }
            // The busy word is cleared on both paths. This ends mdec's wait loop and makes
            // mdecdone return 1 for any nonzero descriptor.
            _.WriteU32(c.S0 + 4u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0);
            c.RA = _.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = _.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint ts3 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ts3);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(916)]
        public static void mdec(CpuContext c, IMemory m)
        {
            // Hook slot 916 dispatch: a registered handler runs instead of mdec_Orig.
            var __hook = __HookSlots[916];
            if (__hook != null) { __hook(c, m); return; }
            mdec_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void mdec_Orig(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;

            uint ts0 = c.SP;
            // The 56-byte frame saves S0–S7 at SP+16..SP+44 and RA at SP+48.
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-56, c.SP, ts0);
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            uint ts1 = c.V0;
            // S3 points at the state block, so S3+4 is the busy word.
            c.S3 = c.V0 + 0x2FB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)12216, c.S3, ts1);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // With S2 = 0x80140000, this loads the word at 0x8013EFA4 and the next line loads the
            // word at 0x8013EF8C.
            c.V0 = _.ReadU32(c.V0 - 0x105Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x105Cu, c.V0);
            c.V1 = _.ReadU32(c.S2 - 0x1074u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 - 0x1074u, c.V1);
            _.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            // The arguments move into saved registers so they survive the calls: A0 into S4 and S0
            // as the descriptor, A1 into S7, A2 into S5, A3 into S6.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            _.WriteU32(c.SP + 44u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);
            c.S7 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
            _.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            _.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            c.S6 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
            _.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            _.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            _.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            uint ts2 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ts2);
            uint ts3 = c.V1;
            uint ts4 = c.V0;
            // S1 = V1 + 4*V0 sets the wait limit. For example, V0 = 5 and V1 = 100 give S1 = 120.
            c.S1 = ts3 + ts4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, ts3, ts4);
            for (; ;)
            {
                // Interrupts are polled on every pass, giving handlers the chance to clear the
                // busy word.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = _.ReadU32(c.S3 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x4u, c.V0);
                // A zero busy word means the decoder is idle, so the wait ends.
                if (c.V0 == 0x0u)
                {
                    break;
                }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8005104Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // systemtask is called with A0 = 0 on every waiting pass.
                nfs4_nfs4.systemtask(c, m);
                c.V0 = _.ReadU32(c.S2 - 0x1074u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 - 0x1074u, c.V0);
                uint ts5 = c.S1;
                uint ts6 = c.V0;
                // The comparison is signed. It fires when the word at 0x8013EF8C is greater than
                // S1: 121 > 120 calls mdecreset__Fv, which clears the busy word so the next pass
                // exits, while 120 does not.
                c.V0 = ((int)ts5 < (int)ts6) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, ts5, ts6);
                if (c.V0 != 0x0u)
                {
                    c.RA = 0x80051068u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    mdecreset__Fv(c, m);
                }
            }
            // Storing the descriptor claims the decoder. From here, mdecdone on this descriptor
            // returns 0 until the busy word changes.
            _.WriteU32(c.S3 + 0x4u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3 + 0x4u, c.S4);
            c.A1 = _.ReadU32(c.S0 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 40u, c.A1);
            uint ts7 = c.S7;
            // DecDCTvlc receives the caller's A1 plus 8 in A0 and the word at descriptor+40 in A1.
            c.A0 = c.S7 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, (short)8, c.A0, ts7);
            c.RA = 0x80051080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.DecDCTvlc(c, m);
            // A1 defaults to 2 for DecDCTin and becomes 3 only when the word at descriptor+12
            // equals 24.
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V1 = _.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
            c.V0 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The low 16 bits of A2 go to descriptor+24 and +16, and those of A3 to +26 and +18.
            // For example, 0x12345 is stored as 0x2345.
            _.WriteU16(c.S0 + 24u, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S0 + 24u, c.S5);
            _.WriteU16(c.S0 + 16u, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S0 + 16u, c.S5);
            _.WriteU16(c.S0 + 26u, (ushort)c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 26u, c.S6);
            if (c.V1 != c.V0)
            {
                _.WriteU16(c.S0 + 18u, (ushort)c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 18u, c.S6);
            }
            else
            {
                // Both branches store +18. Only this branch changes A1 to 3.
                _.WriteU16(c.S0 + 18u, (ushort)c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 18u, c.S6);
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            // The word at descriptor+40 is re-read from memory after DecDCTvlc and passed to
            // DecDCTin with the 2 or 3 in A1.
            c.A0 = _.ReadU32(c.S0 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40u, c.A0);
            c.RA = 0x800510B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.DecDCTin(c, m);
            c.A0 = _.ReadU32(c.S0 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36u, c.A0);
            c.A1 = _.ReadU32(c.S0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 32u, c.A1);
            c.RA = 0x800510C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // DecDCTout receives the words at descriptor+36 and descriptor+32.
            nfs4_nfs4.DecDCTout(c, m);
            // All eight saved registers and RA are restored before the frame is released.
            c.RA = _.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            c.S7 = _.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
            c.S6 = _.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            c.S5 = _.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = _.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = _.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = _.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = _.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = _.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint ts8 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, ts8);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(917)]
        public static void mdecdone(CpuContext c, IMemory m)
        {
            // Hook slot 917 dispatch: a registered handler runs instead of mdecdone_Orig.
            var __hook = __HookSlots[917];
            if (__hook != null) { __hook(c, m); return; }
            mdecdone_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void mdecdone_Orig(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;

            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ts0 = c.V0;
            c.V0 = c.V0 + 0x2FB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)12216, c.V0, ts0);
            // 0x80052FB8 + 4 reads the busy word. No stack frame is needed because nothing is
            // called.
            c.V0 = _.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            uint ts1 = c.V0;
            uint ts2 = c.A0;
            // The XOR is zero only when the busy word equals A0.
            c.V0 = ts1 ^ ts2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, ts1, ts2);
            uint ts3 = 0u;
            uint ts4 = c.V0;
            // The unsigned 0 < x test leaves 1 in V0 when the busy word differs from A0 and 0 when
            // they match. For example, a busy word of 0 with a nonzero A0 yields 1.
            c.V0 = (ts3 < ts4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, ts3, ts4);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(918)]
        public static void MDECCompleteHandler__Fv(CpuContext c, IMemory m)
        {
            // Hook slot 918 dispatch: a registered handler runs instead of
            // MDECCompleteHandler__Fv_Orig.
            var __hook = __HookSlots[918];
            if (__hook != null) { __hook(c, m); return; }
            MDECCompleteHandler__Fv_Orig(c, m);
        }

    }
}
