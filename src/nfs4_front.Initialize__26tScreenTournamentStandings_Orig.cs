/*
 * Emulates a tournament-standings screen's setup and teardown, plus two small helpers, as MIPS
 * code working on CpuContext registers and emulated memory. Each operation is mirrored to the PGXP
 * tracker when CpuTracking is on. The wrapper methods shown pick between an installed delegate in
 * __HookSlots and the matching _Orig body. Initialize runs base-screen setup, passes a stack
 * record to the award call, derives flags and values at object offsets 100 to 144, and copies a
 * global word to offset 116. Cleanup zeroes offset 132, which Initialize reads to choose between
 * its short and long paths.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Takes the screen object in A0 and keeps it in S0 across calls. S0, S1 and RA are saved
        /// in a 104-byte frame and restored before the frame is released. Bytes from SP+16 upward
        /// form a local record that is passed to the award call and read back afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__26tScreenTournamentStandings_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            uint tmp;
            tmp = c.SP;
            c.SP = c.SP - 104u;
            if (Pgxp.CpuTracking) Addi(29, 29, (short) (-104), c.SP, tmp);
            b.WriteU32(c.SP + 88u, c.S0); if (Pgxp.CpuTracking) Sw(16, c.SP + 88u, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            b.WriteU32(c.SP + 96u, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 96u, c.RA);
            b.WriteU32(c.SP + 92u, c.S1); if (Pgxp.CpuTracking) Sw(17, c.SP + 92u, c.S1);
            // RA gets a fixed return-address value before each call, as a jump-and-link would set
            // it; the caller's own RA stays safe in the slot at SP+96.
            c.RA = 2147720200; if (Pgxp.CpuTracking) Const(31, c.RA);
            // Base-screen setup runs first with A0 still the screen object. S0 was copied
            // beforehand because argument registers are not preserved across calls.
            Initialize__7tScreen(c, m);
            // S1 becomes a fixed address. It is passed as A0 here, read again at S1+20, and passed
            // as A0 to the damage-bill call.
            c.V0 = 2148597760; if (Pgxp.CpuTracking) Lui(2, c.V0);
            {uint t = c.V0; c.S1 = c.V0 + 23952u; if (Pgxp.CpuTracking) Addi(17, 2, (short) 23952, c.S1, t);}
            c.A0 = c.S1; if (Pgxp.CpuTracking) Move(4, 17, c.A0);
            {uint t = c.SP; c.A1 = c.SP + 16u; if (Pgxp.CpuTracking) Addi(5, 29, (short) 16, c.A1, t);}
            c.RA = 2147720220; if (Pgxp.CpuTracking) Const(31, c.RA);
            // A1 points at the stack record at SP+16. After the call, the words at SP+16, SP+20,
            // SP+76 and SP+80 are read from it.
            GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            // The word at offset 132 chooses the path, and Cleanup stores zero there. Offsets 120
            // and 124 are cleared on both paths, and 128 is cleared inside each branch.
            c.V0 = b.ReadU32(c.S0 + 132u); if (Pgxp.CpuTracking) Lw(2, c.S0 + 132u, c.V0);
            b.WriteU32(c.S0 + 120u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 120u, 0u);
            b.WriteU32(c.S0 + 124u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 124u, 0u);
            // Zero at 132 gives the short path: only offset 100 is set, to [S1+20] minus [SP+20].
            // Offsets 104 to 112 and 136 to 144 keep whatever they held.
            if (c.V0 == 0u) {
                b.WriteU32(c.S0 + 128u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 128u, 0u);
                c.V0 = b.ReadU32(c.S1 + 20u); if (Pgxp.CpuTracking) Lw(2, c.S1 + 20u, c.V0);
                c.V1 = b.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) Lw(3, c.SP + 20u, c.V1);
                {uint t = c.V0; uint t1 = c.V1; c.V0 = t - t1; if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, t, t1);}
                b.WriteU32(c.S0 + 100u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 100u, c.V0);
            } else {
                b.WriteU32(c.S0 + 128u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 128u, 0u);
                c.V0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(2, c.SP + 16u, c.V0);
                // Both arms load 1 into V0, but only the nonzero arm stores it, so offset 120 is 1
                // exactly when the record's first word is nonzero.
                if (c.V0 == 0u) {
                    c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                    b.WriteU32(c.S0 + 120u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 120u, c.V0);
                }
                // Offset 100 gets [S1+20] minus [SP+20]; if the word at SP+76 is nonzero, [SP+80]
                // is subtracted as well. For example, 500, 200 and 30 give 300, or 270 when SP+76
                // is set.
                c.V0 = b.ReadU32(c.S1 + 20u); if (Pgxp.CpuTracking) Lw(2, c.S1 + 20u, c.V0);
                c.V1 = b.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) Lw(3, c.SP + 20u, c.V1);
                {uint t = c.V0; uint t1 = c.V1; c.V1 = t - t1; if (Pgxp.CpuTracking) Sub(3, 2, 3, c.V1, t, t1);}
                b.WriteU32(c.S0 + 100u, c.V1); if (Pgxp.CpuTracking) Sw(3, c.S0 + 100u, c.V1);
                c.V0 = b.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) Lw(2, c.SP + 76u, c.V0);
                if ((c.V0 == 0u)) {
                    c.A0 = c.S1; if (Pgxp.CpuTracking) Move(4, 17, c.A0);
                } else {
                c.A0 = c.S1; if (Pgxp.CpuTracking) Move(4, 17, c.A0);
                c.V0 = b.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) Lw(2, c.SP + 80u, c.V0);
                {uint t = c.V1; uint t1 = c.V0; c.V0 = t - t1; if (Pgxp.CpuTracking) Sub(2, 3, 2, c.V0, t, t1);}
                b.WriteU32(c.S0 + 100u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 100u, c.V0);
                }
                // The damage-bill call gets S1, zero, and pointers to offsets 108 and 112. The
                // record's first word is copied to offset 104 first, and the tests below read all
                // three.
                c.A1 = 0u; if (Pgxp.CpuTracking) Move(5, 0, c.A1);
                {uint t = c.S0; c.A2 = c.S0 + 108u; if (Pgxp.CpuTracking) Addi(6, 16, (short) 108, c.A2, t);}
                c.V0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(2, c.SP + 16u, c.V0);
                {uint t = c.S0; c.A3 = c.S0 + 112u; if (Pgxp.CpuTracking) Addi(7, 16, (short) 112, c.A3, t);}
                b.WriteU32(c.S0 + 104u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 104u, c.V0);
                c.RA = 2147720336; if (Pgxp.CpuTracking) Const(31, c.RA);
                CalcTrackFinishDamageBill__18tTournamentManagerbRlT2(c, m);
                // Offset 124 becomes 1 only when the signed word at 112 is above zero. The next
                // test does the same for 108 into 128, so a zero or negative value leaves that
                // flag cleared.
                c.V0 = b.ReadU32(c.S0 + 112u); if (Pgxp.CpuTracking) Lw(2, c.S0 + 112u, c.V0);
                if (((int) c.V0 <= 0)) {
                    c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                b.WriteU32(c.S0 + 124u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 124u, c.V0);
                }
                c.V0 = b.ReadU32(c.S0 + 108u); if (Pgxp.CpuTracking) Lw(2, c.S0 + 108u, c.V0);
                if (((int) c.V0 <= 0)) {
                    c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                b.WriteU32(c.S0 + 128u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 128u, c.V0);
                }
                // Offset 136 is cleared, then set to 1 only when the words at 112, 108 and 104 are
                // all zero. Any nonzero one leaves it at 0.
                c.V0 = b.ReadU32(c.S0 + 112u); if (Pgxp.CpuTracking) Lw(2, c.S0 + 112u, c.V0);
                if (c.V0 != 0u) {
                    b.WriteU32(c.S0 + 136u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 136u, 0u);
                } else {
                b.WriteU32(c.S0 + 136u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 136u, 0u);
                c.V0 = b.ReadU32(c.S0 + 108u); if (Pgxp.CpuTracking) Lw(2, c.S0 + 108u, c.V0);
                if ((c.V0 == 0u)) {
                    c.V0 = b.ReadU32(c.S0 + 104u); if (Pgxp.CpuTracking) Lw(2, c.S0 + 104u, c.V0);
                    if (c.V0 != 0u) {
                        c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                    } else {
                    c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                    b.WriteU32(c.S0 + 136u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 136u, c.V0);
                    }
                }
                }
                // V1 ends as the signed maximum of the words at 112, SP+16 and 108. For example,
                // 50, 240 and -10 give 240. Offset 140 is cleared along the way.
                c.A0 = b.ReadU32(c.S0 + 112u); if (Pgxp.CpuTracking) Lw(4, c.S0 + 112u, c.A0);
                b.WriteU32(c.S0 + 140u, 0u); if (Pgxp.CpuTracking) Sw(0, c.S0 + 140u, 0u);
                c.V1 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(3, c.SP + 16u, c.V1);
                {uint t = c.A0; uint t1 = c.V1; c.V0 = (uint)((int) t < (int) (t1) ? 1 : 0); if (Pgxp.CpuTracking) Slt(2, 4, 3, c.V0, t, t1);}
                if (c.V0 != 0u) {
                    c.A0 = c.V1; if (Pgxp.CpuTracking) Move(4, 3, c.A0);
                }
                c.V1 = b.ReadU32(c.S0 + 108u); if (Pgxp.CpuTracking) Lw(3, c.S0 + 108u, c.V1);
                {uint t = c.V1; uint t1 = c.A0; c.V0 = (uint)((int) t < (int) (t1) ? 1 : 0); if (Pgxp.CpuTracking) Slt(2, 3, 4, c.V0, t, t1);}
                if (c.V0 == 0u) {
                    // Both arms build the same multiplier; only the taken arm replaces V1 with the
                    // larger value.
                    c.V0 = 715784192u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                } else {
                c.V0 = 715784192u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = c.A0; if (Pgxp.CpuTracking) Move(3, 4, c.V1);
                }
                {uint t = c.V0; c.V0 = c.V0 | 43691u; if (Pgxp.CpuTracking) Ori(2, 2, (ushort) 43691, c.V0, t);}
                {uint t = c.V1; uint t1 = c.V0; long t2 = (long) (int) t * (long) (int) t1; c.LO = (uint) t2; c.HI = (uint) (t2 >> 32); if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, t, t1, true);}
                {uint t = c.V1; c.V1 = (uint) ((int) c.V1 >> 31); if (Pgxp.CpuTracking) Sra(3, 3, 31, c.V1, t);}
                // The high word of the signed product, shifted right by 2, minus V1's sign (-1 for
                // negatives), gives V1 divided by 24 truncated toward zero. For 240, HI is 40,
                // giving 10. For -240, HI is -41, then -11 minus -1 gives -10.
                c.T0 = c.HI; if (Pgxp.CpuTracking) Mfhi(8, c.T0, c.HI);
                {uint t = c.T0; c.V0 = (uint) ((int) c.T0 >> 2); if (Pgxp.CpuTracking) Sra(2, 8, 2, c.V0, t);}
                {uint t = c.V0; uint t1 = c.V1; c.V0 = t - t1; if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, t, t1);}
                // The quotient is stored at offset 144; this only happens on the long path.
                b.WriteU32(c.S0 + 144u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 144u, c.V0);
            }
            // Both paths end by copying a global word at a fixed address into offset 116, then
            // restoring S0, S1 and RA and releasing the frame.
            c.V0 = 2148794368; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) Lw(2, c.V0 - 4212u, c.V0);
            b.WriteU32(c.S0 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 116u, c.V0);
            c.RA = b.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) Lw(31, c.SP + 96u, c.RA);
            c.S1 = b.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) Lw(17, c.SP + 92u, c.S1);
            c.S0 = b.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) Lw(16, c.SP + 88u, c.S0);
            {uint t = c.SP; c.SP = c.SP + 104u; if (Pgxp.CpuTracking) Addi(29, 29, (short) 104, c.SP, t);}
        }
        /// <summary>
        /// Dispatches through hook slot 625. An installed delegate runs in place of the body below
        /// with the same context and memory; otherwise the body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(625)]
        public static void Cleanup__26tScreenTournamentStandings(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[625];
            if (h != null) {
                h(c, m);
                return;
            } else {
                Cleanup__26tScreenTournamentStandings_Orig(c, m);
                return;
            }
        }

        /// <summary>
        /// Zeroes offset 132 of the object in A0, then runs base-screen cleanup with A0 unchanged.
        /// Only RA needs saving, since no callee-saved register is used. The next Initialize takes
        /// its short path unless something sets 132 again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__26tScreenTournamentStandings_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            uint tmp;
            tmp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, (short) (-24), c.SP, tmp);
            b.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 16u, c.RA);
            b.WriteU32(c.A0 + 132u, 0u); if (Pgxp.CpuTracking) Sw(0, c.A0 + 132u, 0u);
            c.RA = 2147720588; if (Pgxp.CpuTracking) Const(31, c.RA);
            Cleanup__7tScreen(c, m);
            c.RA = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(31, c.SP + 16u, c.RA);
            {uint t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) Addi(29, 29, (short) 24, c.SP, t);}
        }
        /// <summary>
        /// Hook slot 626, same dispatch pattern: a delegate replaces the body, otherwise the body
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(626)]
        public static void func_80039D9C(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[626];
            if (h != null) {
                h(c, m);
                return;
            } else {
                func_80039D9C_Orig(c, m);
                return;
            }
        }

        /// <summary>
        /// Leaf routine with no stack frame; its fifth argument is read from SP+16 in the caller's
        /// frame, as in the MIPS calling convention. It stores a zero halfword at A2, a zero word
        /// through that fifth pointer, the halfword 41 at A1, and a fixed address built from an
        /// upper half plus offset at A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039D9C_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            c.V0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(2, c.SP + 16u, c.V0);
            b.WriteU16(c.A2, (ushort) 0); if (Pgxp.CpuTracking) Sh(0, c.A2, 0u);
            b.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) Sw(0, c.V0, 0u);
            c.V0 = 41u; if (Pgxp.CpuTracking) Const(2, c.V0);
            b.WriteU16(c.A1, (ushort) c.V0); if (Pgxp.CpuTracking) Sh(2, c.A1, c.V0);
            c.V0 = 2147549184u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            {uint t = c.V0; c.V0 = c.V0 + 6452u; if (Pgxp.CpuTracking) Addi(2, 2, (short) 6452, c.V0, t);}
            b.WriteU32(c.A3, c.V0); if (Pgxp.CpuTracking) Sw(2, c.A3, c.V0);
        }
        /// <summary>
        /// Hook slot 627, same dispatch pattern as the slots above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(627)]
        public static void func_80039DC0(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[627];
            if (h != null) {
                h(c, m);
                return;
            } else {
                func_80039DC0_Orig(c, m);
                return;
            }
        }

        /// <summary>
        /// Makes the same stores as func_80039D9C_Orig, except that the word written through A3 is
        /// 8 bytes higher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039DC0_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            c.V0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(2, c.SP + 16u, c.V0);
            b.WriteU16(c.A2, (ushort) 0); if (Pgxp.CpuTracking) Sh(0, c.A2, 0u);
            b.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) Sw(0, c.V0, 0u);
            c.V0 = 41u; if (Pgxp.CpuTracking) Const(2, c.V0);
            b.WriteU16(c.A1, (ushort) c.V0); if (Pgxp.CpuTracking) Sh(2, c.A1, c.V0);
            c.V0 = 2147549184u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            {uint t = c.V0; c.V0 = c.V0 + 6460u; if (Pgxp.CpuTracking) Addi(2, 2, (short) 6460, c.V0, t);}
            b.WriteU32(c.A3, c.V0); if (Pgxp.CpuTracking) Sw(2, c.A3, c.V0);
        }
        /// <summary>
        /// Hook slot 628 for input handling. With no delegate installed, the body with the _Orig
        /// suffix runs, receiving the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(628)]
        public static void ProcessInput__26tScreenTournamentStandings7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[628];
            if (h != null) {
                h(c, m);
                return;
            } else {
                ProcessInput__26tScreenTournamentStandings7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
                return;
            }
        }
    }
}
