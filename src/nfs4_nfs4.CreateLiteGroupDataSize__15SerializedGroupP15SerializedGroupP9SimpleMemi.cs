/*
 * Runs four routines of a recompiled MIPS program against emulated registers (CpuContext) and
 * memory. Each public entry checks its slot in the shared __HookSlots array; if a hook is
 * installed, the hook runs instead of the _Orig body. The _Orig bodies keep MIPS conventions:
 * arguments arrive in A0–A3, the result goes in V0, and saved registers are pushed to a frame
 * carved from SP and restored before return. Input_StartUp zeroes several adjacent fixed memory
 * regions, and Input_WingCommandMode reads words inside those same regions. When Pgxp.CpuTracking
 * is on, register and memory steps are mirrored to PgxpCpu by MIPS register number (29 SP, 31 RA,
 * 16–18 S0–S2, 4–7 A0–A3, 2–3 V0–V1).
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Numerics;
using RecompOne;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Hook slot 926: a non-null delegate replaces the whole body, so it must do any register,
        /// stack and return-value work itself; otherwise the recompiled body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(926)]
        public static void CreateLiteGroupDataSize__15SerializedGroupP15SerializedGroupP9SimpleMemi(CpuContext c, IMemory m) {
            // The slot is read once into h, so the null test and the call use the same delegate.
            var h = __HookSlots[926];
            if (h != null) { h(c, m); return; }
            CreateLiteGroupDataSize__15SerializedGroupP15SerializedGroupP9SimpleMemi_Orig(c, m);
        }

        /// <summary>
        /// Allocates A3 + 4 bytes from the object passed in A2 via Alloc__9SimpleMemii, stores 0 in
        /// the block's first word, then calls blockmove with A0 = second argument + 16, A1 = block
        /// + 4 and A2 = A3 + 4, and returns the block in V0. For example, A3 = 100 requests 104
        /// bytes and passes 104 as the blockmove count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateLiteGroupDataSize__15SerializedGroupP15SerializedGroupP9SimpleMemi_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            uint s0;
            uint s1;
            uint s2;
            uint sp = c.SP;
            // The 32-byte frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28; S0–S2 carry
            // values across both calls, so the caller's values must be saved first.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp);
            p.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 keeps the second argument across the Alloc call, because A0–A3 are free for the
            // callee to overwrite.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            p.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 = size + 4 serves both as the Alloc size and as the blockmove count.
            s1 = c.A3;
            c.S1 = c.A3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 7, (short)4, c.S1, s1);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            p.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA gets the guest return address a MIPS jal would store; the callee itself is
            // invoked as a direct C# call.
            c.RA = 2148126164;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Alloc__9SimpleMemii(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            s2 = c.S2;
            c.A0 = c.S2 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)16, c.A0, s2);
            s0 = c.S0;
            c.A1 = c.S0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)4, c.A1, s0);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            // The block's first word is zeroed; blockmove's A1 starts past it at S0 + 4.
            p.WriteU32(c.S0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0b0);
            c.RA = 2148126188;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            blockmove(c, m);
            // V0 must take the block pointer before S0 is restored from the frame below.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = p.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = p.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = p.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint sp379 = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, sp379);
        }

        /// <summary>
        /// Hook slot 927: an installed hook replaces Input_StartUp__Fv_Orig entirely, including the
        /// Device_StartUp__Fv call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(927)]
        public static void Input_StartUp__Fv(CpuContext c, IMemory m) {
            var h = __HookSlots[927];
            if (h != null) { h(c, m); return; }
            Input_StartUp__Fv_Orig(c, m);
        }

        /// <summary>
        /// Calls Device_StartUp__Fv, then zeroes regions at fixed guest addresses and returns base
        /// + 20172 in V0, where base is 2148597760. The regions sit back to back, so each loop's
        /// bounds determine where the next region begins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_StartUp__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            uint v0;
            uint v1;
            uint a0;
            uint a1;
            uint a2;
            uint a3;
            uint t0;
            uint t1;
            uint sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
            p.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 2148126232;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Device_StartUp__Fv(c, m);
            // First region: A1 counts 183 down to -1 with the write before the test, giving 184
            // words from base + 20172. They end at base + 20904, just before base + 20908, where
            // A2 starts below.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            v0 = c.V0;
            c.V0 = c.V0 + 20172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)20172, c.V0, v0);
            c.A1 = 183;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            while (true) {
                Interrupts.Poll(c, m);
                p.WriteU32(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0b0);
                a1 = c.A1;
                c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, a1);
                if ((int)(c.A1) < 0) break;
                v0 = c.V0;
                c.V0 = c.V0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, v0);
            }
            v0 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, v0);
            // A1 is the row counter (0..1), and T0 is the byte offset of the current row within
            // the rows at T1 = base + 21068. A2 walks two words at base + 20908, and A3 walks two
            // words at 2148794368 - 6896, the table Input_WingCommandMode indexes.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            v0 = c.V0;
            c.T1 = c.V0 + 21068;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)21068, c.T1, v0);
            c.T0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
            c.A3 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            a3 = c.A3;
            c.A3 = c.A3 - 6896;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-6896), c.A3, a3);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            v0 = c.V0;
            c.A2 = c.V0 + 20908;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)20908, c.A2, v0);
            // The outer loop runs while A1 < 2, which is twice. A0 is reset to 0 before the exit
            // test, so every row's inner count starts at zero.
            while (true) {
                Interrupts.Poll(c, m);
                a1 = c.A1;
                c.V0 = (uint)((int)(c.A1) < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)2, c.V0, a1);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                if (c.V0 == 0) break;
                c.V1 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                p.WriteU32(c.A2, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2, 0b0);
                p.WriteU32(c.A3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0b0);
                // The inner loop zeroes 17 words at T1 + V1; A0 goes 1..17 after each write and
                // stops on reaching 17.
                while (true) {
                    Interrupts.Poll(c, m);
                    v1 = c.V1;
                    t1 = c.T1;
                    c.V0 = v1 + t1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 9, c.V0, v1, t1);
                    p.WriteU32(c.V0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0b0);
                    a0 = c.A0;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, a0);
                    a0 = c.A0;
                    c.V0 = (uint)((int)(c.A0) < 17 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)17, c.V0, a0);
                    if (c.V0 == 0) break;
                    v1 = c.V1;
                    c.V1 = c.V1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, v1);
                }
                v1 = c.V1;
                c.V1 = c.V1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, v1);
                // The row stride is 68 = 17 * 4 bytes, so the second row starts at base + 21136
                // and the two rows cover base + 21068 through base + 21203.
                t0 = c.T0;
                c.T0 = c.T0 + 68;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)68, c.T0, t0);
                a3 = c.A3;
                c.A3 = c.A3 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, a3);
                a2 = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, a2);
                a1 = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, a1);
            }
            // Last region: 32 words, with A1 going from 31 to -1, written downward from base +
            // 20940 + 124 = base + 21064 to base + 20940. It ends just before the rows at base +
            // 21068.
            c.A1 = 31;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            v0 = c.V0;
            c.V0 = c.V0 + 20940;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)20940, c.V0, v0);
            v0 = c.V0;
            c.V0 = c.V0 + 124;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)124, c.V0, v0);
            while (true) {
                Interrupts.Poll(c, m);
                p.WriteU32(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0b0);
                a1 = c.A1;
                c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, a1);
                if ((int)(c.A1) < 0) break;
                v0 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, v0);
            }
            v0 = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, v0);
            // V0 returns base + 20172, the start of the first cleared region.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.RA = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            v0 = c.V0;
            c.V0 = c.V0 + 20172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)20172, c.V0, v0);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp);
        }

        /// <summary>
        /// Hook slot 928: an installed hook must set V0 itself, since the body's 0/1 result is
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(928)]
        public static void Input_WingCommandMode__Fi(CpuContext c, IMemory m) {
            var h = __HookSlots[928];
            if (h != null) { h(c, m); return; }
            Input_WingCommandMode__Fi_Orig(c, m);
        }

        /// <summary>
        /// Returns 1 or 0 in V0. A0 == 0 selects a three-word group at base + 20352; any other A0
        /// selects base + 20656 (20352 + 304). Both groups lie inside the 184 words Input_StartUp
        /// zeroes, and the table read below is A3's two words there, so right after that startup
        /// the result is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_WingCommandMode__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            uint v0;
            uint v1;
            uint a0;
            // lookup turns false only when all three words are zero; the first two branches leave
            // it true.
            bool lookup = true;
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (c.A0 == 0) {
                v0 = c.V0;
                c.V1 = c.V0 + 20352;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)20352, c.V1, v0);
            } else {
                v0 = c.V0;
                c.V1 = c.V0 + 20352;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)20352, c.V1, v0);
                v1 = c.V1;
                c.V1 = c.V1 + 304;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)304, c.V1, v1);
            }
            // Words +0, +4 and +8 are tested in order, and the scan stops at the first non-zero
            // one. A0 & 1 is computed on every path, so V0 holds the table index whichever word
            // ends the scan.
            c.V0 = p.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            if (c.V0 != 0) {
                a0 = c.A0;
                c.V0 = c.A0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, a0);
            } else {
                a0 = c.A0;
                c.V0 = c.A0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, a0);
                c.V0 = p.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                if (c.V0 != 0) {
                    a0 = c.A0;
                    c.V0 = c.A0 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, a0);
                } else {
                    a0 = c.A0;
                    c.V0 = c.A0 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, a0);
                    c.V0 = p.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                    lookup = c.V0 != 0;
                    a0 = c.A0;
                    c.V0 = c.A0 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, a0);
                }
            }
            // Index example: A0 = 2 takes the +304 group but reads table entry 0, since 2 & 1 = 0;
            // A0 = 3 reads entry 1 at 2148794368 - 6896 + 4.
            if (lookup) {
                v0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                v1 = c.V1;
                c.V1 = c.V1 - 6896;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-6896), c.V1, v1);
                v0 = c.V0;
                v1 = c.V1;
                c.V0 = v0 + v1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
                c.V1 = p.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only the exact value 1 yields 1; any other value, zero or not, falls through to
                // return 0.
                if (c.V1 == c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Hook slot 929 behaves like the other entries: an installed hook replaces
        /// Input_Update__Fv_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(929)]
        public static void Input_Update__Fv(CpuContext c, IMemory m) {
            var h = __HookSlots[929];
            if (h != null) { h(c, m); return; }
            Input_Update__Fv_Orig(c, m);
        }
    }
}
