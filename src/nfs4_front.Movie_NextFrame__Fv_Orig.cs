/*
 * Movie playback helpers that each work directly on fields in the memory block at 0x80050000 and
 * pass arguments and results through the emulated MIPS registers on CpuContext. Movie_NextFrame
 * feeds one compressed buffer to DecDCTin, waits on DecDCTinSync, and asks DecDCTout for a size
 * computed from several halfword fields. It then advances the stream through strNextVlc and
 * strSync and returns 0 or -1 in V0. Movie_Stop sets a word that Movie_Finished checks, so a
 * stopped movie reports finished. The public entry points route through __HookSlots, so an
 * installed delegate replaces the _Orig body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_NextFrame__Fv_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is not a PSMemory, so this body
            // works only with that memory type.
            PSMemory b = (PSMemory) m;
            uint tmp18 = c.SP;
            // Reserves a 32-byte stack frame in emulated memory; S0 is saved at SP+24 and RA at
            // SP+28, and both are reloaded before SP is restored at the end.
            c.SP = c.SP - 32u;
            // Each PGXP call mirrors the register or memory step just executed into the precision
            // tracker, and it runs only while CpuTracking is on.
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, unchecked((short)((-32))), c.SP, tmp18);}
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 24u, c.S0);}
            uint tmp19 = c.V0;
            // S0 points at the structure at base+12728 for the rest of the method and is the
            // pointer passed to strNextVlc and strSync.
            c.S0 = c.V0 + 12728u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 2, unchecked((short)(12728)), c.S0, tmp19);}
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            b.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 28u, c.RA);}
            c.V0 = b.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 8u, c.V0);}
            c.A1 = (uint)((short)b.ReadU16(c.V1 + 12688u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(5, c.V1 + 12688u, c.A1);}
            uint tmp20 = c.V0;
            // The word at S0+8 is an index, and shifting it by 2 turns it into a byte offset into
            // the table of 32-bit buffer addresses that starts at S0.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 2, c.V0, tmp20);}
            uint tmp21 = c.V0;
            uint tmp22 = c.S0;
            c.V0 = tmp21 + tmp22;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 16, c.V0, tmp21, tmp22);}
            c.A0 = b.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0 + 0u, c.A0);}
            // RA is set to the return address the emulated code expects before each call, so a
            // callee that saves or inspects RA sees a consistent value.
            c.RA = 2147799108u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            // DecDCTin receives the selected buffer address in A0 and the sign-extended halfword
            // at base+12688 in A1.
            nfs4_nfs4.DecDCTin(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
            c.RA = 2147799116u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            nfs4_nfs4.DecDCTinSync(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
            c.A0 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(4, c.A0);}
            c.V1 = (uint)((short)b.ReadU16(c.V0 + 12684u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.V0 + 12684u, c.V1);}
            c.V0 = (uint)((short)b.ReadU16(c.A0 + 12686u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.A0 + 12686u, c.V0);}
            uint tmp23 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 3, 4, c.V1, tmp23);}
            uint tmp24 = c.V1;
            uint tmp25 = c.V0;
            // Signed division as MIPS DIV performs it: with a zero divisor LO and HI keep their
            // previous values, and 0x80000000 divided by -1 yields LO=0x80000000 and HI=0 instead
            // of a .NET overflow.
            if (tmp25 != 0) { if (tmp24 == 0x80000000u && tmp25 == unchecked((uint)((-1)))) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)tmp24 / (int)tmp25); c.HI = (uint)((int)tmp24 % (int)tmp25); } } if (Pgxp.CpuTracking) {PgxpCpu.Div(3, 2, c.HI, c.LO, tmp24, tmp25, true);}
            if (c.V0 == 0u) { Bios.Break(c, m); }
            c.At = unchecked((uint)((-1)));
            if (Pgxp.CpuTracking) {PgxpCpu.Const(1, c.At);}
            bool divisorIsMinusOne1 = c.V0 == c.At;
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(1, c.At);}
            // These checks follow the division and raise Bios.Break on a zero divisor or on the
            // INT_MIN/-1 case, but the quotient is still taken from LO afterwards.
            if (divisorIsMinusOne1 && c.V1 == c.At) { Bios.Break(c, m); }
            // q = (halfword at base+12684 * 16) / halfword at base+12686; with both equal to 16, q
            // = 256/16 = 16.
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) {PgxpCpu.Mflo(3, c.V1, c.LO);}
            c.V0 = (uint)((short)b.ReadU16(c.S0 + 40u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S0 + 40u, c.V0);}
            uint tmp26 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)((-1))), c.V0, tmp26);}
            uint tmp27 = c.V0;
            uint tmp28 = c.V1;
            // Computes (halfword at S0+40 - 1) / q, and the +1 below makes it ceil(width/q) for
            // positive widths: 320 gives 319/16 = 19, then 20.
            if (tmp28 != 0) { if (tmp27 == 0x80000000u && tmp28 == unchecked((uint)((-1)))) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)tmp27 / (int)tmp28); c.HI = (uint)((int)tmp27 % (int)tmp28); } } if (Pgxp.CpuTracking) {PgxpCpu.Div(2, 3, c.HI, c.LO, tmp27, tmp28, true);}
            if (c.V1 == 0u) { Bios.Break(c, m); }
            c.At = unchecked((uint)((-1)));
            if (Pgxp.CpuTracking) {PgxpCpu.Const(1, c.At);}
            bool divisorIsMinusOne2 = c.V1 == c.At;
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(1, c.At);}
            if (divisorIsMinusOne2 && c.V0 == c.At) { Bios.Break(c, m); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) {PgxpCpu.Mflo(2, c.V0, c.LO);}
            uint tmp29 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)((1)), c.V0, tmp29);}
            uint tmp30 = c.V0;
            uint tmp31 = c.V1;
            long long64 = ((long)((int)tmp30)) * ((long)((int)tmp31)); c.LO = (uint)(long64); c.HI = (uint)(long64 >> 32); if (Pgxp.CpuTracking) {PgxpCpu.Mult(2, 3, c.HI, c.LO, tmp30, tmp31, true);}
            c.V1 = (uint)((short)b.ReadU16(c.S0 + 42u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0 + 42u, c.V1);}
            uint tmp32 = c.V1;
            c.V0 = c.V1 - 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 3, unchecked((short)((-1))), c.V0, tmp32);}
            // A3 = 20 * 16 = 320, which is the S0+40 value rounded up to a multiple of q.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) {PgxpCpu.Mflo(7, c.A3, c.LO);}
            // Both branches set A1 = A3*16; only the negative case adds 15, so the arithmetic
            // shift by 4 truncates toward zero as signed division by 16 would.
            if (((int)(c.V0)) >= 0)
            {
                uint tmp33 = c.A3;
                c.A1 = c.A3 << 4;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(5, 7, 4, c.A1, tmp33);}
            }
            else
            {
                uint tmp34 = c.A3;
                c.A1 = c.A3 << 4;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(5, 7, 4, c.A1, tmp34);}
                uint tmp35 = c.V1;
                c.V0 = c.V1 + 14u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 3, unchecked((short)(14)), c.V0, tmp35);}
            }
            uint tmp36 = c.V0;
            // Rounds the halfword at S0+42 up to a count of 16-unit blocks: 240 gives 239>>4 = 14,
            // then 15.
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 4, c.V0, tmp36);}
            uint tmp37 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)((1)), c.V0, tmp37);}
            uint tmp38 = c.A1;
            uint tmp39 = c.V0;
            // A2 = 5120 * 15 = 76800, and halving it gives 38400, which becomes DecDCTout's second
            // argument with the output address from S0+12 in A0.
            long64 = ((long)((int)tmp38)) * ((long)((int)tmp39)); c.LO = (uint)(long64); c.HI = (uint)(long64 >> 32); if (Pgxp.CpuTracking) {PgxpCpu.Mult(5, 2, c.HI, c.LO, tmp38, tmp39, true);}
            c.A0 = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 12u, c.A0);}
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) {PgxpCpu.Mflo(6, c.A2, c.LO);}
            uint tmp40 = c.A2;
            c.A1 = (uint)((int)c.A2 >> 1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sra(5, 6, 1, c.A1, tmp40);}
            c.RA = 2147799304u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            nfs4_nfs4.DecDCTout(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
            c.RA = 2147799312u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            strNextVlc__FP6DECENV(c, m);
            // The sign of strNextVlc's V0 decides the result: a negative value skips the sync and
            // VSync steps and returns -1.
            if (((int)(c.V0)) < 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
                c.V0 = unchecked((uint)((-1)));
                if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
                c.A1 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 0, c.A1);}
                c.RA = 2147799328u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                // On success the stream is synced with a second argument of 0, VSync(0) is called,
                // and the method returns 0.
                strSync__FP6DECENVi(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
                c.RA = 2147799336u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                nfs4_nfs4.VSync_nfs4(c, m);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(2, 0, c.V0);}
            }
            // RA and S0 are reloaded from the frame before SP is released, so the caller gets back
            // its own S0.
            c.RA = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 28u, c.RA);}
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 24u, c.S0);}
            uint tmp41 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, tmp41);}
        }
        [HookSlot(852)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_DownloadFrame__Fv(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 852 fully replaces the _Orig body, which is then not
            // called.
            Action<CpuContext, IMemory>? tmp = __HookSlots[852];
            if (tmp != null) { tmp(c, m); } else { Movie_DownloadFrame__Fv_Orig(c, m); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_DownloadFrame__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory) m;
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // Stores the 16-bit value 1 at base+11968 and nothing else.
            b.WriteU16(c.V1 + 11968u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.V1 + 11968u, c.V0);}
        }
        [HookSlot(853)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_Stop__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? tmp = __HookSlots[853];
            if (tmp != null) { tmp(c, m); } else { Movie_Stop__Fv_Orig(c, m); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_Stop__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory) m;
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // Writes 1 to the word at base+12712, which Movie_Finished reads; while that word is
            // nonzero, Movie_Finished returns 1.
            b.WriteU32(c.V1 + 12712u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 12712u, c.V0);}
        }
        [HookSlot(854)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_Finished__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? tmp = __HookSlots[854];
            if (tmp != null) { tmp(c, m); } else { Movie_Finished__Fv_Orig(c, m); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_Finished__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory) m;
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            c.V0 = b.ReadU32(c.V0 + 12700u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 12700u, c.V0);}
            c.V1 = b.ReadU32(c.V1 + 12704u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V1 + 12704u, c.V1);}
            uint tmp57 = c.V0;
            uint tmp58 = c.V1;
            // Unsigned comparison of the words at base+12700 and base+12704; when the first is not
            // below the second, the result is 1.
            c.V0 = tmp57 < tmp58 ? 1u : 0u;
            if (Pgxp.CpuTracking) {PgxpCpu.Sltu(2, 2, 3, c.V0, tmp57, tmp58);}
            // stillPlaying becomes true only when every check in the nested branches passes, and
            // any earlier exit leaves it false.
            bool stillPlaying = false;
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                c.V0 = b.ReadU32(c.V0 + 12708u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 12708u, c.V0);}
                // A zero word at base+12708 also yields 1.
                if (c.V0 == 0u)
                {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                }
                else
                {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                    c.V0 = b.ReadU32(c.V0 + 12712u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 12712u, c.V0);}
                    // A nonzero stop word at base+12712 yields 1.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                    }
                    else
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                        c.V0 = b.ReadU32(c.V0 + 12716u);
                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 12716u, c.V0);}
                        // When the earlier checks all pass, only a zero word at base+12716 makes
                        // the result 0.
                        stillPlaying = c.V0 == 0u;
                    }
                }
            }
            // A0 holds the answer and is copied to V0 as the return value: 0 while playing, 1
            // otherwise.
            if (!stillPlaying)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(2, 4, c.V0);}
        }
        [HookSlot(855)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D1C4(CpuContext c, IMemory m)
        {
            // Dispatches to the delegate in slot 855 when one is installed, otherwise to
            // func_8004D1C4_Orig.
            Action<CpuContext, IMemory>? tmp = __HookSlots[855];
            if (tmp != null) { tmp(c, m); } else { func_8004D1C4_Orig(c, m); }
        }
    }
}
