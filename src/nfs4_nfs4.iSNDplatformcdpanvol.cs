/*
 * Routines that run MIPS-style code against a CpuContext register set and PSMemory, with every
 * register and memory effect also reported to PgxpCpu when Pgxp.CpuTracking is on. Each public
 * entry reads its numbered hook slot and either runs the installed hook in place of the body or
 * falls through to the matching _Orig method. iSNDplatformcdpanvol has iSNDpvtolrv fill two stack
 * words, scales each one and stores them as adjacent halfwords in a structure found through a
 * pointer word. The funcEvSp handlers each set one of eight consecutive word flags to 1, and
 * _card_open runs three card setup calls in a fixed order.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Modding;
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.Intrinsics;
    using System.Runtime.Intrinsics.Arm;
    using System.Runtime.Intrinsics.X86;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null hook in slot 2506 replaces the body entirely, so a hook that still wants the
        /// default behaviour has to call iSNDplatformcdpanvol_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2506)]
        public static void iSNDplatformcdpanvol(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or removing a hook takes effect on the
            // next call.
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2506];
            if (__hook != null) { __hook(c, m); return; }
            iSNDplatformcdpanvol_Orig(c, m);
        }

        /// <summary>
        /// Returns 0 in V0 and leaves SP and RA as it found them, so callers see an ordinary
        /// balanced call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformcdpanvol_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint __t3; uint __t1; uint __t0;
            // Opens a 32-byte frame: SP+16 and SP+20 receive the two words from iSNDpvtolrv, and
            // SP+24 holds the caller's RA.
            __t3 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __t3);
            __t3 = c.SP;
            // A2 and A3 point at the two frame slots and become the third and fourth arguments to
            // iSNDpvtolrv, while A0 and A1 are passed through unchanged from this routine's
            // caller.
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, __t3);
            // RA must be saved before it is overwritten with the return address of the nested call
            // below.
            ps.WriteU32((c.SP + 24), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 24), c.RA);
            __t3 = c.SP;
            c.A3 = c.SP + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)20, c.A3, __t3);
            // The nested call is a direct C# call, so this constant only matters to code that
            // reads RA.
            c.RA = 0x8010A13C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDpvtolrv(c, m);
            // After the subtraction A0 is 0x80150000 - 29612 = 0x80148C54, the base used for both
            // pointer loads at +1300.
            c.A0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            __t3 = c.A0;
            c.A0 = c.A0 - 29612;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-29612), c.A0, __t3);
            // V1 is the first word written by iSNDpvtolrv into SP+16, and A1 is the structure
            // pointer taken from base+1300.
            c.V1 = ps.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.SP + 16), c.V1);
            c.A1 = ps.ReadU32((c.A0 + 1300));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.A0 + 1300), c.A1);
            __t3 = c.V1;
            // The shift, add and shift give V1*128 + V1 = V1*129, then *2 = V1*258; for V1 = 100
            // that is 25800, and the mask leaves it unchanged.
            c.V0 = unchecked(c.V1 << 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, __t3);
            __t0 = c.V0;
            __t1 = c.V1;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1);
            __t1 = c.V0;
            c.V0 = unchecked(c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __t1);
            c.V1 = ps.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.SP + 20), c.V1);
            __t1 = c.V0;
            // Keeps only the low 15 bits, so large inputs wrap: V1 = 128 gives 33024, masked to
            // 256, and V1 = 127 gives 32766.
            c.V0 = c.V0 & 0x7fff;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x7fff, c.V0, __t1);
            // The first scaled value is stored as a halfword at offset 432 of the structure.
            ps.WriteU16(c.A1 + 432, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 432, c.V0);
            __t3 = c.V1;
            // The second word from SP+20 is scaled the same way, times 258 and then masked to 15
            // bits.
            c.V0 = unchecked(c.V1 << 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, __t3);
            __t0 = c.V0;
            __t1 = c.V1;
            c.V0 = __t0 + __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1);
            __t1 = c.V0;
            c.V0 = unchecked(c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __t1);
            // The pointer is loaded again from base+1300 instead of reusing A1, so the second
            // store goes wherever that word points at this moment.
            c.V1 = ps.ReadU32((c.A0 + 1300));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A0 + 1300), c.V1);
            __t1 = c.V0;
            c.V0 = c.V0 & 0x7fff;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x7fff, c.V0, __t1);
            // The second value lands at offset 434, the halfword right after the first one.
            ps.WriteU16(c.V1 + 434, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 434, c.V0);
            // Restores the caller's RA, sets the return value to 0 and releases the 32-byte frame.
            c.RA = ps.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 24), c.RA);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            __t3 = c.SP;
            c.SP = (uint)(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __t3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2507)]
        public static void funcEvSpIOE(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2507];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpIOE_Orig(c, m);
        }

        /// <summary>
        /// Writes 1 to the word at 0x80150000 - 25272 = 0x80149D48 and returns 0; it takes no
        /// arguments and touches no stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpIOE_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // At stands in for the upper half of the address, and the store folds in the negative
            // offset.
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25272, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25272, c.V0);
            // The flag is only ever set to 1 here; nothing in these handlers clears it.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2508)]
        public static void funcEvSpError(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2508];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpError_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80150000 - 25268 = 0x80149D4C, four bytes after
        /// the IOE flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpError_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25268, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25268, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2509)]
        public static void funcEvSpTimeout(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2509];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpTimeout_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80149D50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpTimeout_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25264, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25264, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2510)]
        public static void funcEvSpNewcard(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2510];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpNewcard_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80149D54.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpNewcard_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25260, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25260, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2511)]
        public static void funcEvSpIOEx(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2511];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpIOEx_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80149D58, the fifth of the eight consecutive
        /// flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpIOEx_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25256, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25256, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2512)]
        public static void funcEvSpErrorx(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2512];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpErrorx_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80149D5C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpErrorx_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25252, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25252, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2513)]
        public static void funcEvSpTimeoutx(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2513];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpTimeoutx_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80149D60.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpTimeoutx_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25248, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25248, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2514)]
        public static void funcEvSpNewcardx(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2514];
            if (__hook != null) { __hook(c, m); return; }
            funcEvSpNewcardx_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with the flag word at 0x80150000 - 25244 = 0x80149D64, the last of the
        /// eight words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void funcEvSpNewcardx_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 25244, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25244, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2515)]
        public static void _card_open(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2515];
            if (__hook != null) { __hook(c, m); return; }
            _card_open_Orig(c, m);
        }

        /// <summary>
        /// Opens a 24-byte frame that only holds RA at SP+16, then runs InitCARD, StartCARD and
        /// func_8010D4B0 in that order. The argument registers left by the caller reach InitCARD
        /// unchanged, and V0 is never set here, so the result is whatever func_8010D4B0 leaves in
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_open_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint __t2;
            __t2 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __t2);
            ps.WriteU32((c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA);
            // Each call gets its own fixed return address, 8 bytes apart, which matters only to
            // code that reads RA.
            c.RA = 0x8010A23C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InitCARD(c, m);
            c.RA = 0x8010A244;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            StartCARD(c, m);
            c.RA = 0x8010A24C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010D4B0(c, m);
            // RA is reloaded from the frame because each nested call overwrote it.
            c.RA = ps.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 16), c.RA);
            __t2 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t2);
        }

        /// <summary>
        /// Hook slot 2516 follows the same dispatch, running the installed hook or else
        /// _card_start_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2516)]
        public static void _card_start(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __hook = __HookSlots[2516];
            if (__hook != null) { __hook(c, m); return; }
            _card_start_Orig(c, m);
        }
    }
}
