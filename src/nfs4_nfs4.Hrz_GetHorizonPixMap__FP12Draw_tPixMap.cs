/*
 * Horizon setup and teardown for the game, run on an emulated MIPS CPU context (c) and memory (m).
 * Each public method checks its numbered hook slot and runs the matching _Orig body only when no
 * handler is installed. Hrz_GetHorizonPixMap fills a 16-entry pointer table at 0x80120000+5608:
 * twelve entries point into the caller's array, and four more point to copies made by
 * Texture_CloneUVPmx. Hrz_InitHorizon stores two record addresses and a reservememadr result in
 * GP-relative globals, then runs Hrz_Init2DRing and, if a flag bit is set, Sky_InitStars.
 * Hrz_KillHorizon later hands that stored result to purgememadr and calls Sky_KillStars, so it
 * depends on Hrz_InitHorizon having run first.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1469)]
        public static void Hrz_GetHorizonPixMap__FP12Draw_tPixMap(CpuContext c, IMemory m)
        {
            // A non-null handler in slot 1469 replaces the body entirely and must do its own work;
            // the _Orig body runs only when the slot is empty.
            var hook = __HookSlots[1469];
            if (hook != null) { hook(c, m); return; }
            Hrz_GetHorizonPixMap__FP12Draw_tPixMap_Orig(c, m);
        }

        /// <summary>
        /// Recompiled copy of the original function body; call from a hook handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hrz_GetHorizonPixMap__FP12Draw_tPixMap_Orig(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m;
            uint sp_db = c.SP;
            // Opens a 40-byte frame: saved S0–S4 sit at SP+16..SP+32 and RA at SP+36, all reloaded
            // in the same layout before returning.
            c.SP = c.SP - 40;
            // Each PgxpCpu call mirrors the operation just done, using MIPS register numbers (29 =
            // sp, 2 = v0, 4 = a0, 17 = s1), and only when Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, sp_db);
            pm.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 counts down from 11. The loop exits once it goes negative, so exactly 12 table
            // entries are written.
            c.S1 = 11;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp2let_5 = c.V0;
            c.V0 = (uint)((int)c.V0 + 5608);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5608, c.V0, tmp2let_5);
            uint tmp2let_6 = c.V0;
            // V0 ends at 0x80120000+5652 (5608+44), the 12th word of the table. The first loop
            // fills the table backwards from there.
            c.V0 = (uint)((int)c.V0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 44, c.V0, tmp2let_6);
            uint tmp2let_7 = c.A0;
            // A0 is the caller's Draw_tPixMap array. Adding 176 (11*16) points it at the 12th
            // 16-byte record, matching the last table slot.
            c.A0 = (uint)((int)c.A0 + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 176, c.A0, tmp2let_7);
            pm.WriteU32(c.SP + 36U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            pm.WriteU32(c.SP + 32U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            pm.WriteU32(c.SP + 28U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            pm.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            pm.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Writes the current record address into the current slot, so that in the end
                // table[i] = A0 + 16*i for i = 0..11.
                pm.WriteU32(c.V0, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                uint tmp2let_9 = c.V0;
                c.V0 = (uint)((int)c.V0 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp2let_9);
                uint tmp2let_10 = c.S1;
                c.S1 = (uint)((int)c.S1 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, tmp2let_10);
                // Trace: S1 goes 10, 9, …, 0 across the first 11 stores, and the 12th store (at
                // table+0, value A0+0) makes it -1, ending the loop.
                if ((int)c.S1 < 0)
                {
                    break;
                }
                uint tmp2let_11 = c.A0;
                c.A0 = (uint)((int)c.A0 - 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -16, c.A0, tmp2let_11);
            }
            uint tmp2let_12 = c.A0;
            // Leaves A0 16 below the caller's pointer. The value is never used, because A0 is
            // reloaded from the table before the first clone call.
            c.A0 = (uint)((int)c.A0 - 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -16, c.A0, tmp2let_12);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp2let_13 = c.V0;
            // S4 holds the table base for the second loop. S2 = 32 selects entry 8 and S3 = 48
            // selects entry 12 (4 bytes per entry).
            c.S4 = (uint)((int)c.V0 + 5608);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 5608, c.S4, tmp2let_13);
            c.S3 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp2let_14 = c.V0;
            // S0 = 0x80120000+5672, which is table base + 64, just past the 16 entries. Clone
            // buffers are laid out there 16 bytes apart.
            c.S0 = (uint)((int)c.V0 + 5672);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 5672, c.S0, tmp2let_14);
            c.S2 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint tmp2let_29 = c.S2;
                uint tmp2let_30 = c.S4;
                // Pass k (0..3) reads source entry 8+k, i.e. the last four records of the caller's
                // array.
                c.V0 = (uint)((int)tmp2let_29 + (int)tmp2let_30);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 20, c.V0, tmp2let_29, tmp2let_30);
                uint tmp2let_31 = c.S2;
                c.S2 = (uint)((int)c.S2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, tmp2let_31);
                uint tmp2let_32 = c.S1;
                c.S1 = (uint)((int)c.S1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, tmp2let_32);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // Arguments for the clone: A0 = table[8+k], A1 = 0, A2 = the k-th destination
                // buffer at S0.
                c.A0 = pm.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                // c.RA gets the call site's return address before each call, following MIPS jal
                // behaviour. The real RA is restored from the frame at exit.
                c.RA = 0x800D0E40U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_CloneUVPmx__FP12Draw_tPixMapiT0(c, m);
                uint tmp2let_33 = c.S3;
                uint tmp2let_34 = c.S4;
                c.V0 = (uint)((int)tmp2let_33 + (int)tmp2let_34);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 20, c.V0, tmp2let_33, tmp2let_34);
                uint tmp2let_35 = c.S3;
                c.S3 = (uint)((int)c.S3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, tmp2let_35);
                // Stores the buffer address as table[12+k], so entries 12..15 point to the clones
                // made from entries 8..11.
                pm.WriteU32(c.V0, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
                uint tmp2let_36 = c.S1;
                // S1 was incremented before this test, so passes run for S1 = 1, 2, 3, 4. That is
                // four clones, stopping when S1 reaches 4.
                c.V0 = ((int)c.S1 < 4) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, tmp2let_36);
                if (c.V0 == 0U)
                {
                    break;
                }
                uint tmp2let_37 = c.S0;
                // Moves to the next 16-byte destination buffer, the same stride as the caller's
                // records.
                c.S0 = (uint)((int)c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, tmp2let_37);
            }
                uint tmp2let_38 = c.S0;
                // This final step has no effect, because S0 is reloaded from the frame a few lines
                // below.
                c.S0 = (uint)((int)c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, tmp2let_38);
            // Restores RA and S0–S4 from the offsets used in the prologue, then releases the 40
            // bytes.
            c.RA = pm.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = pm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = pm.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = pm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = pm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = pm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint ra_10bi = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, ra_10bi);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1470)]
        public static void Hrz_InitHorizon__Fv(CpuContext c, IMemory m)
        {
            // Slot 1470 works the same way: a handler replaces Hrz_InitHorizon completely.
            var hook = __HookSlots[1470];
            if (hook != null) { hook(c, m); return; }
            Hrz_InitHorizon__Fv_Orig(c, m);
        }

        /// <summary>
        /// Recompiled copy of the original function body; call from a hook handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hrz_InitHorizon__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m;
            uint sp_aih = c.SP;
            // Opens a 24-byte frame holding S0 at SP+16 and RA at SP+20.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp_aih);
            pm.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = 0x80120000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint tmp2let_1 = c.S0;
            // S0 = 0x80120000+17812, a record address. It is kept in S0 so the flag word at +52
            // can be read after the calls below.
            c.S0 = (uint)((int)c.S0 + 17812);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 17812, c.S0, tmp2let_1);
            uint tmp2let_2 = c.S0;
            c.V0 = (uint)((int)c.S0 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 48, c.V0, tmp2let_2);
            c.A0 = 0x80050000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tmp2let_3 = c.A0;
            c.A0 = (uint)((int)c.A0 + 28788);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 28788, c.A0, tmp2let_3);
            // Arguments for reservememadr: A0 is the address formed from 0x80050000+28788, A1 =
            // 0x88 (136), A2 = 0.
            c.A1 = 0x88U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            pm.WriteU32(c.SP + 20U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Publishes the record address at GP+4916 and the address 48 bytes into it at GP+4920,
            // before any callee runs.
            pm.WriteU32(c.GP + 4916U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 4916, c.S0);
            pm.WriteU32(c.GP + 4920U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4920, c.V0);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x800D0EACU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            // Saves reservememadr's result at GP+4924. Hrz_KillHorizon reads this exact word and
            // passes it to purgememadr.
            pm.WriteU32(c.GP + 4924U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4924, c.V0);
            c.RA = 0x800D0EB8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hrz_Init2DRing__Fv(c, m);
            // Relies on S0 being preserved across the two calls, as MIPS callee-saved registers
            // are, to read the word at record+52.
            c.V0 = pm.ReadU32(c.S0 + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52, c.V0);
            uint tmp2let_9 = c.V0;
            c.V0 = (uint)((int)c.V0 & (int)(ushort)16);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, tmp2let_9);
            // Sky_InitStars runs only when bit 0x10 (16) of that word is set. For example, 0x30
            // triggers it and 0x20 does not.
            if (c.V0 != 0U)
            {
                c.RA = 0x800D0ED4U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Sky_InitStars__Fv(c, m);
            }
            c.RA = pm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = pm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint ra_airlen = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ra_airlen);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1471)]
        public static void Hrz_KillHorizon__Fv(CpuContext c, IMemory m)
        {
            // Slot 1471 lets a handler replace Hrz_KillHorizon.
            var hook = __HookSlots[1471];
            if (hook != null) { hook(c, m); return; }
            Hrz_KillHorizon__Fv_Orig(c, m);
        }

        /// <summary>
        /// Recompiled copy of the original function body; call from a hook handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hrz_KillHorizon__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m;
            // Loads the reservememadr result saved by Hrz_InitHorizon. This happens before the
            // frame is opened, since only RA needs saving here.
            c.A0 = pm.ReadU32(c.GP + 4924U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4924, c.A0);
            uint sp_yn9 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp_yn9);
            pm.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x800D0EF8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            c.RA = 0x800D0F00U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Sky_KillStars is called whether or not the 0x10 flag led Hrz_InitHorizon to call
            // Sky_InitStars.
            Sky_KillStars__Fv(c, m);
            // Restores RA from SP+16 and releases the 24-byte frame.
            c.RA = pm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint ra_dx59 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ra_dx59);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1472)]
        public static void Hrz_LightningAddFork__FScScSc(CpuContext c, IMemory m)
        {
            // Slot 1472 dispatch: an installed handler runs instead of
            // Hrz_LightningAddFork__FScScSc_Orig.
            var hook = __HookSlots[1472];
            if (hook != null) { hook(c, m); return; }
            Hrz_LightningAddFork__FScScSc_Orig(c, m);
        }
    }
}
