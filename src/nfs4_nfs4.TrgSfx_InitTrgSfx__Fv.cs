/*
 * Fills a group of fixed-address tables in emulated memory with one seed word and zeros, re-runs
 * that fill through a hookable restart step, and builds a three-word record from either a loaded
 * file or a pointer the caller supplies. Each public entry point first checks its slot in
 * __HookSlots. An installed hook runs in place of the matching _Orig body, so replacing a slot
 * also changes calls made from other routines here. The _Orig bodies work directly on CpuContext
 * registers and PSMemory, take arguments in A0–A2 and return results in V0. When Pgxp.CpuTracking
 * is set, they also report every register operation to PgxpCpu. Restart calls func_800BC7D4 and
 * then the init routine, in that order.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Generated recompiled functions and mod helpers.
    /// </summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook slot 1298: a non-null delegate replaces the body entirely and the _Orig routine is
        /// skipped; with no hook, control passes to _Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1298)]
        public static void TrgSfx_InitTrgSfx__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1298];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }

            TrgSfx_InitTrgSfx__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_InitTrgSfx__Fv_Orig(CpuContext c, IMemory m)
        {
            // The register-level body needs PSMemory; passing any other IMemory makes this cast
            // throw InvalidCastException.
            PSMemory mem = (PSMemory) m;
            // T2 is the outer index i (0..7) and T5 is the matching byte offset i*112 into the
            // table of 28-byte records.
            c.T2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
            // Each table base is the upper half 0x80120000 plus a negative offset, built as
            // LUI/ADDI would build it. T9 and T8 start two 32-word tables indexed by i*16 + j*4.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint temp_a0 = c.V0;
            c.T9 = c.V0 - 2848;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 2, (short) (-2848), c.T9, temp_a0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint temp_a1 = c.V0;
            c.T8 = c.V0 - 2720;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, (short) (-2720), c.T8, temp_a1);
            c.T5 = c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 10, c.T5);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint temp_a2 = c.V0;
            c.T4 = c.V0 - 2880;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, (short) (-2880), c.T4, temp_a2);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // T1 is read once from base-3224. It is the seed word copied to GP+4000 and into the
            // four word tables; everything else the loops write is zero.
            c.T1 = mem.ReadU32(c.V0 + 4294964072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4294964072u, c.T1);
            uint temp_a3 = c.V1;
            c.T3 = c.V1 - 2912;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, (short) (-2912), c.T3, temp_a3);
            mem.WriteU32(c.GP + 4000, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.GP + 4000, c.T1);
            // Outer loop, one pass per i. Interrupts.Poll is called at the head of every pass of
            // both loops.
            loop_23:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint temp_v0_3 = c.V0;
            // T7 and T6 are reloaded on each outer pass with the same values. T7 starts a third
            // 32-word table and T6 starts 32 records of 28 bytes each.
            c.T7 = c.V0 - 1696;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 2, (short) (-1696), c.T7, temp_v0_3);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint temp_v0_4 = c.V0;
            c.T6 = c.V0 - 2592;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 2, (short) (-2592), c.T6, temp_v0_4);
            // A3 starts at this group's record offset (i*112) and A2 at the word offset i*16. The
            // inner loop advances them by 28 and by 4.
            c.A3 = c.T5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 13, c.A3);
            uint temp_t2_4 = c.T2;
            c.A2 = c.T2 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 10, 4, c.A2, temp_t2_4);
            // The per-i tables at T3 and T4 receive the seed word at index i. Both pointers step
            // by 4 per outer pass, so each table ends up with 8 entries.
            mem.WriteU32(c.T3, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T3, c.T1);
            mem.WriteU32(c.T4, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T4, c.T1);

            // Inner loop over j = 0..3. Example for i=2, j=3: A2 = 32+12 = 44, so the seed goes to
            // T9+44 and T8+44 and zero goes to T7+44. The record at T6 + 224 + 84 = T6+308 is
            // cleared.
            loop_27:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint temp_v0_5 = c.A3;
            uint temp_v1_8 = c.T6;
            c.V0 = temp_v0_5 + temp_v1_8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 14, c.V0, temp_v0_5, temp_v1_8);
            uint temp_v1_9 = c.A3;
            c.A3 = c.A3 + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short) 28, c.A3, temp_v1_9);
            uint temp_t3_4 = c.A2;
            uint temp_a1_3 = c.T9;
            c.V1 = temp_t3_4 + temp_a1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 25, c.V1, temp_t3_4, temp_a1_3);
            uint temp_t3_5 = c.A2;
            uint temp_a2_2 = c.T8;
            c.A0 = temp_t3_5 + temp_a2_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 24, c.A0, temp_t3_5, temp_a2_2);
            uint temp_t3_6 = c.A2;
            uint temp_a3_3 = c.T7;
            c.A1 = temp_t3_6 + temp_a3_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 15, c.A1, temp_t3_6, temp_a3_3);
            uint temp_t0_4 = c.T0;
            c.T0 = c.T0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short) 1, c.T0, temp_t0_4);
            mem.WriteU32(c.V1, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1, c.T1);
            mem.WriteU32(c.A0, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
            // Only offsets 0, 4, 8 and 20 of each 28-byte record are zeroed; the words at 12, 16
            // and 24 keep their previous contents.
            mem.WriteU32(c.A1, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
            mem.WriteU32(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            mem.WriteU32(c.V0 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4, 0);
            mem.WriteU32(c.V0 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8, 0);
            mem.WriteU32(c.V0 + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20, 0);
            uint temp_t0_5 = c.T0;
            // The signed compare against 4 ends the inner loop once T0 reaches 4, giving four
            // records per outer pass.
            c.V0 = (int) c.T0 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, (short) 4, c.V0, temp_t0_5);
            if (c.V0 != 0u)
            {
                // This increment is the branch delay slot, so it runs on the taken path. The
                // identical step after the block covers the loop exit.
                uint temp_t3_7 = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short) 4, c.A2, temp_t3_7);
                goto loop_27;
            }
            uint temp_t3_8 = c.A2;
            c.A2 = c.A2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short) 4, c.A2, temp_t3_8);
            uint temp_t5_1 = c.T5;
            // After four inner passes the record offset moves 4*28 = 112 bytes on to the next
            // group.
            c.T5 = c.T5 + 112;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, (short) 112, c.T5, temp_t5_1);
            uint temp_t4_6 = c.T4;
            c.T4 = c.T4 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short) 4, c.T4, temp_t4_6);
            uint temp_t2_5 = c.T2;
            c.T2 = c.T2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short) 1, c.T2, temp_t2_5);
            uint temp_t2_6 = c.T2;
            // Eight outer passes give 8*4 = 32 records and 32 entries in each of the T9, T8 and T7
            // tables.
            c.V0 = (int) c.T2 < 8 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, (short) 8, c.V0, temp_t2_6);
            if (c.V0 != 0u)
            {
                uint temp_t3_9 = c.T3;
                c.T3 = c.T3 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, (short) 4, c.T3, temp_t3_9);
                goto loop_23;
            }
            uint temp_t3_10 = c.T3;
            c.T3 = c.T3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, (short) 4, c.T3, temp_t3_10);
            // GP+3996 is set to 8. It is raised to 12 only when the word at 0x80110000+17584
            // equals exactly 1.
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.GP + 3996, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3996, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.V0 + 17584);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) goto L_800BC6B8_1;
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.GP + 3996, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3996, c.V0);
            return;
            // On this path only V0 is loaded with 12 (the delay-slot load of the branch above),
            // and GP+3996 stays at 8.
            L_800BC6B8_1:
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1299)]
        public static void TrgSfx_RestartTrgSfx__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1299];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }

            TrgSfx_RestartTrgSfx__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_RestartTrgSfx__Fv_Orig(CpuContext c, IMemory m)
        {
            // A 24-byte stack frame is built only to save RA at SP+16 across the two calls. Both
            // RA and SP are restored before returning.
            PSMemory mem = (PSMemory) m;
            uint temp_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) (-24), c.SP, temp_sp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // RA is set to the guest return address before each call, matching what the called
            // code expects. The C# call itself returns normally.
            c.RA = 2148255676u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800BC7D4(c, m);
            c.RA = 2148255684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The reset step runs before the re-initialization, and either call can be replaced
            // through its own hook slot.
            TrgSfx_InitTrgSfx__Fv(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint temp_sp_1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 24, c.SP, temp_sp_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1300)]
        public static void func_800BC7D4(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1300];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }

            func_800BC7D4_Orig(c, m);
        }

        /// <summary>
        /// Empty body: without a hook in slot 1300 this step changes nothing, so Restart reduces to
        /// re-running the init fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BC7D4_Orig(CpuContext c, IMemory m)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1301)]
        public static void Udff_Opena__FPcT0i(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1301];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }

            Udff_Opena__FPcT0i_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Udff_Opena__FPcT0i_Orig(CpuContext c, IMemory m)
        {
            // A0 and A1 are kept in S2 and S1; A2 is overwritten below before any read. S0–S2 and
            // RA are saved at SP+16..28 and restored on every exit through L_800BC958_8.
            PSMemory mem = (PSMemory) m;
            uint temp_sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) (-32), c.SP, temp_sp);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // reservememadr is called with A0 = 0x80040000+28388, A1 = 12 and A2 = 16. Its V0
            // result is the record address, kept in S0.
            c.A0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint temp_v0_5 = c.A0;
            c.A0 = c.A0 + 28388;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 28388, c.A0, temp_v0_5);
            c.A1 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.RA = 2148255756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // If the reservation returns zero, the routine returns 0 with nothing to free.
            if (c.S0 == 0u)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_800BC958_8;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Exactly one of A0 and A1 must be nonzero. A0 alone loads through loadfileadrz, and
            // A1 alone stores the pointer. If both are zero or both nonzero, the record is freed
            // and 0 is returned.
            if (c.S2 != 0u) goto L_800BC8FC_4;
            if (c.S1 == 0u)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_800BC924_6;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Pointer case: the record becomes {1, 0, A1} at offsets 0, 4 and 8, and S0 is
            // returned.
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            goto L_800BC89C_1;
            L_800BC8FC_4:
            if (c.S1 == 0u)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                goto L_800BC8C4_2;
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

            // Reached when both arguments are zero or both are nonzero. S0 is already nonzero
            // here, so purgememadr runs and 0 is returned.
            L_800BC924_6:
            if (c.S0 == 0u)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_800BC958_8;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148255816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_800BC958_8;
            L_800BC89C_1:
            mem.WriteU32(c.S0 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4, 0);
            mem.WriteU32(c.S0 + 8, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8, c.S1);
            goto L_800BC950_7;
            // Load case: word 0 is set to 0 and loadfileadrz is called with the first argument and
            // 0. Its result is stored at both +8 and +4.
            L_800BC8C4_2:
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            mem.WriteU32(c.S0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
            c.RA = 2148255848u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            loadfileadrz(c, m);
            mem.WriteU32(c.S0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // A zero load result frees the record and returns 0, so this path never returns a
            // record whose +4 and +8 words are 0.
            if (c.V1 != 0u)
            {
                mem.WriteU32(c.S0 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
                goto L_800BC950_7;
            }
            mem.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148255872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_800BC958_8;
            L_800BC950_7:
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);

            L_800BC958_8:
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint temp_sp_1 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 32, c.SP, temp_sp_1);
        }
        /// <summary>
        /// When slot 1302 holds a hook, it runs instead of Udff_Close__FP10Udff_tInfo_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1302)]
        public static void Udff_Close__FP10Udff_tInfo(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1302];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }

            Udff_Close__FP10Udff_tInfo_Orig(c, m);
        }

    }
}
