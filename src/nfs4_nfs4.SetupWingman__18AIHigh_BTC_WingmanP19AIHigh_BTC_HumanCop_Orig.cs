/*
 * Two entry points of a translation layer in which MIPS registers live on a CpuContext and memory
 * is reached through PSMemory. SetupWingman reads a sign from the record behind its second
 * argument. It then draws a value from a pair of global words, which it also rewrites, and turns
 * the sign and that value into a step of plus or minus 28. It moves a wrapped position by that
 * step, passes the result to AILife_PlaceCarAtLocation, then calls Dispatch__6Speech and makes an
 * indirect call through a table reached from that call's V0. Most steps are followed by a matching
 * PgxpCpu report when Pgxp.CpuTracking is set, with MIPS register numbers as the first arguments.
 * SetupBlockader lets hook slot 141 replace its body.
 */
using System;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Uses a 0x20-byte stack frame, saving S0 at +0x18 and RA at +0x1C and restoring both
        /// before return, so callers see S0 and SP unchanged. A1 points at a word that is itself
        /// the pointer to the record whose fields at +0x8 and +0x564 are read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetupWingman__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCop_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (RecompOne.Runtime.Memory.PSMemory) m;
            uint t27, t29, t30;

            t27 = c.SP;
            c.SP = c.SP - 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-0x20), c.SP, t27);
            b.WriteU32(c.SP + 0x18, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            // S0 keeps the first argument alive across both calls, because A0 is reused for other
            // values in between.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32(c.SP + 0x1C, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
            c.A0 = b.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1, c.A0);
            c.V0 = b.ReadU32(c.A0 + 0x564);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x564, c.V0);
            // A3 becomes -1 when the word at +0x564 is negative and 1 otherwise, ending as 1 in
            // the else branch. It stays in A3 as the fourth argument of AILife_PlaceCarAtLocation
            // and also sets one of the two signs of the step below.
            if ((int)c.V0 < 0)
            {
                c.A3 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, 0xFFFFFFFFu);
            }
            else
            {
                c.A3 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, 0xFFFFFFFFu);
                c.A3 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, 1u);
            }
            // Multiplies the signed words at 0x802E0000 - 0x1C2C and 0x802E0000 - 0x1C24 and keeps
            // the low 32 bits of the product in V1.
            c.V1 = 0x802E0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 0x1C2C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 0x1C2C, c.V1);
            c.V0 = 0x802E0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 0x1C24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1C24, c.V0);
            {
                uint m0a = c.V1, m1b = c.V0;
                long mr = (long)(int)m0a * (int)m1b;
                c.LO = (uint)mr;
                c.HI = (uint)((ulong)mr >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, m0a, m1b, true);
            }
            c.V1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
            t27 = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, t27);
            c.At = 0x802E0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            // The full product is stored at 0x802E0000 - 0x1C28, and a few lines below its low 16
            // bits overwrite the first factor, so the next call starts the multiply from a
            // different value.
            b.WriteU32(c.At - 0x1c28, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At - 0x1c28, c.V1);
            // The 16 bits taken here are bits 8 to 23 of the product, and they alone feed the
            // threshold test below.
            t27 = c.V1;
            c.V1 = c.V1 >> 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 8, c.V1, t27);
            t27 = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, t27);
            c.At = 0x802E0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            b.WriteU32(c.At - 0x1C2C, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 0x1C2C, c.V0);
            t27 = c.V1;
            // The shift-and-add chain computes V1 * 1000: 32x - x = 31x, times 4 = 124x, plus x =
            // 125x, times 8 = 1000x. Shifting right by 16 maps the 16-bit V1 into 0 to 999. For
            // example, 0x7FFF gives 32767000 >> 16 = 499, and 0x8000 gives 500.
            c.V0 = c.V1 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 5, c.V0, t27);
            t27 = c.V0;
            { uint m0a = t27, m1b = c.V1; c.V0 = m0a - m1b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t27, c.V1); }
            t27 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t27);
            t27 = c.V0;
            { uint m0a = t27, m1b = c.V1; c.V0 = m0a + m1b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t27, c.V1); }
            t27 = c.V0;
            c.V0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, t27);
            t27 = c.V0;
            c.V0 = c.V0 >> 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 16, c.V0, t27);
            t27 = c.V0;
            // Values below 500 give A1 = 1 and the rest give -1, so each sign covers half of the
            // 16-bit range.
            c.V0 = c.V0 < 0x1F4 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 500, c.V0, t27);
            if (c.V0 == 0)
            {
                c.A1 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, 0xFFFFFFFFu);
            }
            else
            {
                c.A1 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, 0xFFFFFFFFu);
                c.A1 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, 1u);
            }
            // Forms 28 * A3 as A3 * 8 - A3 = 7 * A3, then times 4. Multiplying by A1 gives 28 or
            // -28, positive when both signs agree. For example, A3 = -1 and A1 = 1 give -28.
            t27 = c.A3;
            c.V0 = c.A3 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 3, c.V0, t27);
            t27 = c.V0;
            { uint m0a = t27, m1b = c.A3; c.V0 = m0a - m1b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 7, c.V0, t27, c.A3); }
            t27 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t27);
            {
                uint m0a = c.A1, m1b = c.V0;
                long mr = (long)(int)m0a * (int)m1b;
                c.LO = (uint)mr;
                c.HI = (uint)((ulong)mr >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, m0a, m1b, true);
            }
            c.A1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
            // Adds the step to the signed halfword at +0x8 of the record and wraps the sum once by
            // N, the word at 0x802E0000 - 0x2544. With N = 100, 90 + 28 = 118 becomes 18, and 10 -
            // 28 = -18 becomes 82.
            if ((int)c.A1 >= 0)
            {
                c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 0x8, c.V0);
                c.V1 = 0x802E0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 0x2544);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 0x2544, c.V1);
                t29 = c.V0;
                t30 = c.A1;
                c.A1 = t29 + t30;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 2, 5, c.A1, t29, t30);
                t29 = c.A1;
                t30 = c.V1;
                c.V0 = (int)t29 < (int)t30 ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, t29, t30);
                // Taken when the sum is not below N, so exactly N wraps to 0.
                if (c.V0 == 0)
                {
                    t29 = c.A1;
                    t30 = c.V1;
                    c.A1 = t29 - t30;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 3, c.A1, t29, t30);
                }
            }
            else
            {
                c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 0x8, c.V0);
                t29 = c.V0;
                t30 = c.A1;
                c.A1 = t29 + t30;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 2, 5, c.A1, t29, t30);
                // On the negative-step path only a negative sum is corrected, and N is read only
                // when it is needed.
                if ((int)c.A1 < 0)
                {
                    c.V0 = 0x802E0000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 0x2544);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 0x2544, c.V0);
                    t29 = c.A1;
                    t30 = c.V0;
                    c.A1 = t29 + t30;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, t29, t30);
                }
            }
            // Fifth and sixth arguments go at SP+0x10 and SP+0x14: the +0x564 word is re-read for
            // the fifth and zero is used for the sixth. A0 becomes the word the first argument
            // points to, A1 is the wrapped position, A2 is zero and A3 is the sign.
            c.V0 = b.ReadU32(c.A0 + 0x564);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x564, c.V0);
            b.WriteU32(c.SP + 0x14, 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 0x14, 0x0);
            b.WriteU32(c.SP + 0x10, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.A0 = b.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
            c.A2 = 0x0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            // RA is set to the address just after each call, so code that reads RA sees the return
            // point the MIPS call would have used.
            c.RA = 0x8005C030;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            AILife_PlaceCarAtLocation__FP8Car_tObjiiiii(c, m);
            c.RA = 0x8005C038;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // V0 after Dispatch__6Speech is taken as a base. The word at V0+0x4C points to a
            // table: its signed halfword at +0x28 is added to V0 to form A0, and its word at +0x2C
            // is the address that Dispatcher.Call runs. A1 again carries the word S0 points to.
            Dispatch__6Speech(c, m);
            c.V1 = b.ReadU32(c.V0 + 0x4C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 0x4C, c.V1);
            c.A1 = b.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0, c.A1);
            c.A0 = (uint)(short)b.ReadU16(c.V1 + 0x28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V1 + 0x28, c.A0);
            c.V1 = b.ReadU32(c.V1 + 0x2C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 0x2C, c.V1);
            t29 = c.V0;
            t30 = c.A0;
            c.A0 = t29 + t30;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 2, 4, c.A0, t29, t30);
            c.RA = 0x8005C054;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            // The epilogue restores RA and S0 from the frame before releasing the 0x20 bytes,
            // since the frame slots are addressed relative to SP.
            c.RA = b.ReadU32(c.SP + 0x1C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
            c.S0 = b.ReadU32(c.SP + 0x18);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            t27 = c.SP;
            c.SP = c.SP + 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x20), c.SP, t27);
            return;
        }

        /// <summary>
        /// A non-null delegate in __HookSlots[141] runs in place of the original body, which is
        /// then skipped. With no hook, the call falls through to
        /// SetupBlockader__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCopi_Orig with the same context
        /// and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(141)]
        public static void SetupBlockader__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCopi(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var slot = __HookSlots[141];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            SetupBlockader__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCopi_Orig(c, m);
        }
    }
}
