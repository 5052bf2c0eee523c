/*
 * Runs a set of SPCH routines against a CPU register context and guest memory. Each public method
 * with a HookSlot attribute runs the delegate stored in __HookSlots at its slot index when one is
 * set, and otherwise runs its _Orig body. The _Orig bodies mirror each register change to PgxpCpu
 * whenever Pgxp.CpuTracking is on. SPCH_InitBankMem_Orig and SPCH_Deinit_Orig act only when the
 * word at 0x801383A0 equals 0x01789A34. SPCH_InitBankMem_Orig records the callback at 0x8013839C,
 * which iSPCH_MemFree_Orig later calls. SPCH_Deinit_Orig clears that marker word, so a second
 * deinit does nothing until the marker is stored again.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    // Mod wrapper (hooks + calls to original)
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Calls the callback word at 0x8013839C (0x80140000 - 31844) if it is nonzero, and returns
        /// at once if it is zero. That word is the A1 value that SPCH_InitBankMem_Orig stores. A0
        /// to A3 pass through unchanged, so the callback gets the caller's arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_MemFree_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            c.V0 = 0x8014_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 31844);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 31844, c.V0);
            // Opens a 24-byte frame so that RA can be kept at SP+16 across the dispatched call,
            // which overwrites c.RA.
            var _old_sp_29 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _old_sp_29);
            if (c.V0 == 0u)
            {
                // Both branches save RA so that the shared epilogue below can reload it on either
                // path.
                ms.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            else
            {
                ms.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                // The guest return address is set before dispatch so that the callee sees the
                // point it returns to.
                c.RA = 0x800E_BF4Cu;
                Dispatcher.Call(c, m, c.V0);
            }
            // RA is reloaded and SP is restored last, after any callback has returned.
            c.RA = ms.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var _old_sp_30 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _old_sp_30);
        }

        /// <summary>
        /// Hook entry point. A non-null delegate in slot 1888 replaces SPCH_Deinit_Orig entirely
        /// rather than running before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1888)]
        public static void SPCH_Deinit(CpuContext c, IMemory m)
        {
            var _hs = __HookSlots[1888];
            if (_hs != null) { _hs(c, m); return; }
            SPCH_Deinit_Orig(c, m);
        }

        /// <summary>
        /// Tears down only when the marker word at 0x801383A0 holds 0x01789A34. On any other value
        /// it just saves and restores RA and returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_Deinit_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            var _old_sp_31 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _old_sp_31);
            c.V1 = 0x0178_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x8014_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = ms.ReadU32(c.A0 - 31840);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 31840, c.V0);
            var _old_3 = c.V1;
            // ORing 39476 (0x9A34) into 0x01780000 forms the marker 0x01789A34 that the word read
            // above is compared with.
            c.V1 = c.V1 | 39476;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 39476, c.V1, _old_3);
            if (c.V0 != c.V1)
            {
                ms.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            else
            {
                ms.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                c.V0 = 0x8014_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Zeroes the words at 0x80138384, 0x80138388, 0x801383A0 (the marker itself) and
                // 0x8013838C. This happens before the two calls below.
                ms.WriteU32(c.V0 - 31868, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 31868, 0u);
                c.V0 = 0x8014_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                ms.WriteU32(c.V0 - 31864, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 31864, 0u);
                c.V0 = 0x8014_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A0 still holds 0x80140000, so this is the same marker address that was read
                // above. Clearing it makes later SPCH_Deinit and SPCH_InitBankMem calls skip their
                // work.
                ms.WriteU32(c.A0 - 31840, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 - 31840, 0u);
                ms.WriteU32(c.V0 - 31860, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 31860, 0u);
                // iSPCH_DisposeBanks runs before iSPCH_InitEventDat. A0 is still 0x80140000 when
                // both are called.
                c.RA = 0x800E_BF98u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSPCH_DisposeBanks(c, m);
                c.RA = 0x800E_BFA0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSPCH_InitEventDat(c, m);
            }
            c.RA = ms.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var _old_sp_32 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _old_sp_32);
        }

        /// <summary>
        /// Hook entry point for slot 1889. It falls back to iSPCH_InitInGame_Orig when no delegate
        /// is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1889)]
        public static void iSPCH_InitInGame(CpuContext c, IMemory m)
        {
            var _hs = __HookSlots[1889];
            if (_hs != null) { _hs(c, m); return; }
            iSPCH_InitInGame_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine with no stack frame. It stores 0xFFFFFFFF at 0x80149394 (0x80150000 -
        /// 27756) and 0 in the next word at 0x80149398.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_InitInGame_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            c.V0 = 0x8015_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ms.WriteU32(c.V0 - 27756, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 27756, c.V1);
            var _old_2 = c.V0;
            c.V0 = c.V0 - 27756;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27756, c.V0, _old_2);
            ms.WriteU32(c.V0 + 4, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4, 0u);
        }

        /// <summary>
        /// Hook entry point for slot 1890. The result comes back in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1890)]
        public static void SPCH_GetSampleDataRate(CpuContext c, IMemory m)
        {
            var _hs = __HookSlots[1890];
            if (_hs != null) { _hs(c, m); return; }
            SPCH_GetSampleDataRate_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the value (A0*A1)/8, then scales it by A2. With A2 == 1 the value is
        /// divided by 10. With A2 == 2 it is multiplied by 2 and divided by 7. With any other A2,
        /// including 0, it is left unscaled. Each division truncates toward zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_GetSampleDataRate_Orig(CpuContext c, IMemory m)
        {
            var _old_4 = c.A0;
            var _old_5 = c.A1;
            // Signed 64-bit product. Only the low word in LO is kept, so a product beyond the int
            // range wraps.
            long __tmp_6 = (long)(int)_old_4 * (long)(int)_old_5;
            c.LO = (uint)__tmp_6;
            c.HI = (uint)(__tmp_6 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, _old_4, _old_5, true);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            if ((int)c.A0 >= 0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // For a negative product, adding 7 before the arithmetic shift by 3 makes the
                // division by 8 round toward zero. For example, -9 becomes -2 and then -1, where a
                // plain shift would give -2.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var _old_4_2 = c.A0;
                c.A0 = c.A0 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, _old_4_2);
            }
            if (c.A2 == c.V0)
            {
                var _old_4_3 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 3, c.V1, _old_4_3);
                // 0x66666667 builds a divide-by-10. HI of x*0x66666667, shifted right by 2, equals
                // floor(x/10). For example, x = 200 gives HI 80, and 80 >> 2 = 20.
                c.V0 = 0x6666_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var _old_7 = c.V0;
                c.V0 = c.V0 | 26215;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26215, c.V0, _old_7);
                var _old_8 = c.V1;
                var _old_9 = c.V0;
                long __tmp_10 = (long)(int)_old_8 * (long)(int)_old_9;
                c.LO = (uint)__tmp_10;
                c.HI = (uint)(__tmp_10 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _old_8, _old_9, true);
                var _old_4_11 = c.A0;
                // Subtracting the sign word (-1 for a negative value, 0 otherwise) adds 1 to
                // negative quotients, so they truncate toward zero.
                c.V0 = (uint)((int)c.A0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, _old_4_11);
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                var _old_11 = c.A3;
                c.V1 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 2, c.V1, _old_11);
                var _old_12 = c.V1;
                var _old_13 = c.V0;
                c.V1 = _old_12 - _old_13;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _old_12, _old_13);
            }
            else
            {
                var _old_4_4 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 3, c.V1, _old_4_4);
                // When A2 is 0, the V0 = 2 load has no effect. Control reaches the shared move at
                // the end, which returns the product divided by 8.
                if (c.A2 == 0u)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A2 == c.V0)
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        // 0x92492493 is the constant for the divide-by-7 that follows. For
                        // example, product 1400 gives 175, then 350 after the shift. HI is -150,
                        // adding 350 gives 200, and shifting right by 2 gives 50, which is 350/7.
                        c.V0 = 2454257664u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var _old_7_14 = c.V0;
                        c.V0 = c.V0 | 9363;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 9363, c.V0, _old_7_14);
                        var _old_4_15 = c.V1;
                        c.V1 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _old_4_15);
                        var _old_14 = c.V1;
                        var _old_15 = c.V0;
                        long __tmp_16 = (long)(int)_old_14 * (long)(int)_old_15;
                        c.LO = (uint)__tmp_16;
                        c.HI = (uint)(__tmp_16 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _old_14, _old_15, true);
                        c.A3 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                        var _old_7_17 = c.A3;
                        var _old_4_18 = c.V1;
                        // The dividend is added back because the constant is negative as an int,
                        // so HI alone falls short by one times V1.
                        c.V0 = _old_7_17 + _old_4_18;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, _old_7_17, _old_4_18);
                        var _old_16 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _old_16);
                        var _old_4_19 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, _old_4_19);
                        var _old_17 = c.V0;
                        var _old_18 = c.V1;
                        c.V1 = _old_17 - _old_18;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, _old_17, _old_18);
                    }
                    else
                    {
                        // Any A2 other than 0, 1 or 2 returns product/8 at once, the same result
                        // as A2 == 0.
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        return;
                    }
                }
            }
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }

        /// <summary>
        /// Hook entry point for slot 1891. It returns the allocation result in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1891)]
        public static void SPCH_InitBankMem(CpuContext c, IMemory m)
        {
            var _hs = __HookSlots[1891];
            if (_hs != null) { _hs(c, m); return; }
            SPCH_InitBankMem_Orig(c, m);
        }

        /// <summary>
        /// Returns 0 unless the marker at 0x801383A0 is 0x01789A34 and both A0 and A1 are nonzero.
        /// In that case it records A0 and A1 and returns what iSPCH_BankMemAlloc gives for A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_InitBankMem_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            var _old_sp_33 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _old_sp_33);
            // A3 holds the result and starts at 0, so every early-out path returns 0 in V0.
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.V0 = 0x0178_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x8014_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32(c.V1 - 31840);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 31840, c.V1);
            var _old_2 = c.V0;
            c.V0 = c.V0 | 39476;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 39476, c.V0, _old_2);
            if (c.V1 != c.V0)
            {
                ms.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            else
            {
                ms.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                if (c.A0 != 0u)
                {
                    if (c.A1 == 0u)
                    {
                        // The V0 load on this A1 == 0 path is overwritten before return, which
                        // still yields 0.
                        c.V0 = 0x8014_0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x8014_0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A0 goes to 0x80138398 and A1 to 0x8013839C. The second word is the
                        // callback that iSPCH_MemFree_Orig dispatches to, so it is stored before
                        // the allocator runs.
                        ms.WriteU32(c.V0 - 31848, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 31848, c.A0);
                        c.V0 = 0x8014_0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A2 becomes the only argument (in A0) for iSPCH_BankMemAlloc.
                        c.A0 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                        ms.WriteU32(c.V0 - 31844, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 31844, c.A1);
                        c.RA = 0x800E_C090u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSPCH_BankMemAlloc(c, m);
                        c.A3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                    }
                }
            }
            // RA is reloaded from the frame because the allocator call replaced it, and A3 is then
            // copied into V0 as the return value.
            c.RA = ms.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            var _old_sp_34 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _old_sp_34);
        }

        /// <summary>
        /// Hook entry point for slot 1892. It runs SPCH_Init_Orig when no delegate is set in
        /// __HookSlots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1892)]
        public static void SPCH_Init(CpuContext c, IMemory m)
        {
            var _hs = __HookSlots[1892];
            if (_hs != null) { _hs(c, m); return; }
            SPCH_Init_Orig(c, m);
        }

    }
}
