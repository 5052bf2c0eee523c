/*
 * Emulates three guest routines on the shared CpuContext registers and PSMemory. Each one reserves
 * a stack frame, saves RA and the callee-saved registers it uses, and restores them before
 * returning. func_80034938_Orig acts only when a flag word is set: it clears the flag, places
 * MCRD_restore between deltimer and addtimer on the same argument, and spins until a counter has
 * advanced 192. Init_MemcardFile_Orig fills a caller-supplied record and builds a text line in a
 * fixed buffer. The two public hook wrappers let a delegate registered for their slot replace the
 * routine.
 */
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Runs the body only when the word at 0x80050000 + 7944 is nonzero; otherwise it only
        /// builds and removes its 24-byte frame. S0 and RA are restored from the frame, while A0,
        /// V0 and V1 may change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034938_Orig(CpuContext c, IMemory m)
        {
            var __m = (PSMemory)m;
            // V1 holds the 0x80050000 base for both the flag read and the later clear, so it must
            // stay unchanged until the clear.
            c.V1 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = __m.ReadU32(c.V1 + 7944u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 7944u, c.V0);
            uint __base_36 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __base_36);
            __m.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // Both arms save S0 so the shared epilogue can restore it whichever path ran.
            if (c.V0 == 0u)
            {
                __m.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            else
            {
                __m.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // S0 = 0x80090000 - 15320 is kept in a callee-saved register so the same argument
                // reaches deltimer and, after MCRD_restore, addtimer.
                c.S0 = 2148073472u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                uint __base_48 = c.S0; c.S0 = c.S0 - 15320u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-15320), c.S0, __base_48);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The flag is cleared before any call, so each time it is set, the work runs once.
                __m.WriteU32(c.V1 + 7944u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 7944u, 0u);
                // Before each call, RA is loaded with the guest address just past the call site,
                // so the callee sees the return address the guest code would have.
                c.RA = 2147699044u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.deltimer(c, m);
                c.RA = 2147699052u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                MCRD_restore(c, m);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147699060u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.addtimer(c, m);
                c.RA = 2147699068u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800E4D60(c, m);
                c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // The counter at 0x80140000 - 4212 (the offset wraps as unsigned) is read once
                // into A0 as the start point.
                c.A0 = __m.ReadU32(c.V1 + 4294963084u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 4294963084u, c.A0);
                // Interrupts are polled on every pass so whatever advances the counter can run;
                // without the poll the loop would not end. It exits once current - start reaches
                // 192; for example, a start of 1000 exits when the counter reads 1192.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = __m.ReadU32(c.V1 + 4294963084u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4294963084u, c.V0);
                    uint __rs_171 = c.V0;
                    uint __rt_171 = c.A0;
                    // Subtracting before the signed compare keeps the test correct across a
                    // counter wrap, because only the distance matters.
                    c.V0 = (__rs_171) - (__rt_171); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __rs_171, __rt_171);
                    uint __umval_171 = c.V0;
                    c.V0 = (((int)c.V0) < 192) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)192), c.V0, __umval_171);
                } while (c.V0 != 0u);
                c.RA = 2147699112u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800E4CF4(c, m);
                c.RA = 2147699120u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800DCEA4(c, m);
                c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x80140000 - 6820 decides whether UpdateMusic runs. Both arms leave
                // 0x80050000 in V0.
                c.V0 = __m.ReadU32(c.V0 + 4294960476u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4294960476u, c.V0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // UpdateMusic receives the word at 0x80050000 + 6568 in A0.
                    c.A0 = __m.ReadU32(c.V0 + 6568u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568u, c.A0);
                    c.RA = 2147699152u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    UpdateMusic__14tFEApplication(c, m);
                }
            }
            // The epilogue mirrors the prologue; restoring S0 here is why both arms stored it.
            c.RA = __m.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = __m.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __base_174 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24u), c.SP, __base_174);
        }
        /// <summary>
        /// Public entry for slot 577. A delegate in __HookSlots[577] fully replaces the routine and
        /// the _Orig body is skipped; with no delegate, the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(577)]
        public static void Init_MemcardFile__FR12MCRDFILE_defsb(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[577];
            if (__hook != null) { __hook(c, m); return; }
            Init_MemcardFile__FR12MCRDFILE_defsb_Orig(c, m);
        }
        /// <summary>
        /// Takes a record pointer in A0, a value in A1 and a flag in A2, then writes five words of
        /// the record. Offset 0 gets 0x80010000 + 5764, offset 4 the buffer address 0x80050000 +
        /// 12280, offset 8 the constant 5376, and offsets 12 and 16 zero. A2 chooses between
        /// leaving that buffer empty and formatting text into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init_MemcardFile__FR12MCRDFILE_defsb_Orig(CpuContext c, IMemory m)
        {
            var __m = (PSMemory)m;
            uint __base_177 = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, __base_177);
            __m.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // Arguments move to S2, S1 and S0 because the calls below overwrite A0-A3. S2 keeps
            // the record pointer for the stores at the end.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            __m.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            __m.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            __m.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            // func_800F24D4 is called with the record pointer still in A0 and 44 in A1. The field
            // stores come after this call, so they set the final values at those offsets.
            c.A1 = 44u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147699208u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800F24D4(c, m);
            c.V0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __base_193 = c.V0; c.V0 = c.V0 + 5764u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)5764u), c.V0, __base_193);
            if (c.S0 == 0u)
            {
                __m.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                uint __rs_202 = c.S1;
                // The low 16 bits of A1 are sign-extended, then compared with 5 by XOR and
                // set-if-below-1. S0 is 1 only for a halfword equal to 5: A1 = 5 or 0x00010005
                // gives 1, and A1 = 3 gives 0.
                c.V0 = c.S1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, __rs_202);
                uint __rs_205 = c.V0;
                uint __umval_205 = unchecked((uint)((int)c.V0 >> 16)); c.V0 = __umval_205; if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __rs_205);
                uint __rs_209 = c.V0;
                c.V0 = c.V0 ^ 5u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)5), c.V0, __rs_209);
                uint __rs_215 = c.V0;
                c.S0 = (__rs_215 < 1u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, unchecked((ushort)1), c.S0, __rs_215);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147699260u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Calls the guest routine at 0x8002BA50 through the dispatcher with that 0/1 value
                // in A0. Its V0 result selects the formatting branch.
                Dispatcher.Call(c, m, 2147662416u);
                if (c.V0 != 0u)
                {
                    c.A0 = 633u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147699276u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    // A0 takes the 0/1 value from S0 before S0 is overwritten with the text for id
                    // 633. PlayerName thus gets the flag, and the text pointer survives the call.
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2147699288u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PlayerName__Fi(c, m);
                    // sprintf writes into the buffer at 0x80050000 + 12280 using the format at
                    // 0x80010000 + 5772. Its arguments are the id 633 text and the PlayerName
                    // result.
                    c.A0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __base_230 = c.A0; c.A0 = c.A0 + 12280u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)12280u), c.A0, __base_230);
                    c.A1 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint __base_232 = c.A1; c.A1 = c.A1 + 5772u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)5772u), c.A1, __base_232);
                    c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.A3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                    c.RA = 2147699316u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.sprintf(c, m);
                    c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // When the dispatcher result is zero, the text for id 634 is passed as the
                    // format string, with no further arguments.
                    c.A0 = 634u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147699332u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    c.A0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __base_240 = c.A0; c.A0 = c.A0 + 12280u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)12280u), c.A0, __base_240);
                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 2147699348u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.sprintf(c, m);
                    c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                // With a nonzero A2 no text is formatted; a zero byte at the buffer start makes it
                // an empty string.
                __m.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                __m.WriteU8(c.V0 + 12280u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 12280u, 0u);
            }
            // Every path leaves 0x80050000 in V0, so adding 12280 gives the buffer address stored
            // at offset 4.
            uint __base_249 = c.V0; c.V0 = c.V0 + 12280u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)12280u), c.V0, __base_249);
            __m.WriteU32(c.S2 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4u, c.V0);
            c.V0 = 5376u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            __m.WriteU32(c.S2 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
            __m.WriteU32(c.S2 + 12u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 12u, 0u);
            __m.WriteU32(c.S2 + 16u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 16u, 0u);
            c.RA = __m.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = __m.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = __m.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = __m.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __base_251 = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32u), c.SP, __base_251);
        }
        /// <summary>
        /// Slot 578 wrapper following the slot 577 pattern: a non-null delegate runs instead of
        /// func_80034AC8_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(578)]
        public static void func_80034AC8(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[578];
            if (__hook != null) { __hook(c, m); return; }
            func_80034AC8_Orig(c, m);
        }
    }
}
