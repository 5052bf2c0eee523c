/*
 * Tears down and updates camera state in a table of 0x110-byte entries starting at 0x80110570,
 * written as register-level code against a CpuContext and PSMemory. Each public method first
 * checks its numbered slot in __HookSlots and runs an installed hook instead of the _Orig body.
 * Camera_Kill__Fv frees the handle byte at +0x7D of the first one or two entries, depending on the
 * word at 0x801144B0. Camera_PitchAndRoll__Fi builds two transforms for one entry and folds their
 * product into that entry's block at +0x30. Both bodies save callee-saved registers in a stack
 * frame and restore them before returning, and their register and memory steps are mirrored to
 * PgxpCpu when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(655)]
        public static void Camera_Kill__Fv(CpuContext c, IMemory m) {
            // A non-null delegate in slot 655 fully replaces the body, since the original is not
            // called afterwards; a hook that wants the stock behaviour has to call
            // Camera_Kill__Fv_Orig itself.
            var hook = __HookSlots[655];
            if (hook != null) { hook(c, m); return; }
            Camera_Kill__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_Kill__Fv_Orig(CpuContext c, IMemory m) {
                // The cast throws InvalidCastException if m is any other IMemory implementation.
                var mem = (PSMemory)m;
                c.V0 = 0x80110000;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The lui/lw pair reads the word at 0x801144B0, which decides how many entries are
                // visited.
                c.V0 = mem.ReadU32(c.V0 + 0x44B0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x44B0, c.V0);
                uint temp_sp = c.SP;
                // Reserves a 0x28-byte frame: S0 to S3 and RA are saved at +0x10 to +0x20 because
                // the loop keeps its state in callee-saved registers across the
                // Anim_FreeHandle__Fi call.
                c.SP = c.SP - 0x28;
                // The temp_ locals keep pre-operation values so PgxpCpu receives both old sources
                // and new results; register numbers follow MIPS numbering (2 = V0, 17 = S1, 29 =
                // SP, 31 = RA).
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, temp_sp);
                mem.WriteU32(c.SP + 0x14, c.S1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
                c.S1 = 0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                mem.WriteU32(c.SP + 0x20, c.RA);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
                mem.WriteU32(c.SP + 0x1C, c.S3);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
                mem.WriteU32(c.SP + 0x18, c.S2);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
                uint temp_v0 = c.V0;
                c.V0 = c.V0 ^ 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, temp_v0);
                uint temp_v0_2 = c.V0;
                // S2 becomes 1 only when the word read equals 1 (1 ^ 1 = 0, and 0 < 1), otherwise
                // 0; it is the last entry index the loop visits.
                c.S2 = (uint)(c.V0 < 1 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(18, 2, (ushort)1, c.S2, temp_v0_2);
                uint temp_s2 = c.S2;
                uint temp_s1 = c.S1;
                c.V0 = (uint)((int)temp_s2 < (int)temp_s1 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 17, c.V0, temp_s2, temp_s1);
                // Both branches store S0 at +0x10 so the shared epilogue can restore it; with S1 =
                // 0 and S2 at 0 or 1, the signed test is false and the loop branch runs.
                if (c.V0 != 0) {
                    mem.WriteU32(c.SP + 0x10, c.S0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                } else {
                    mem.WriteU32(c.SP + 0x10, c.S0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                    // S3 holds -1, the empty marker; because the byte is read sign-extended, a
                    // stored 0xFF reads as 0xFFFFFFFF and matches it.
                    c.S3 = 0xFFFFFFFF;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.V0 = 0x80110000;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint s_4 = c.V0;
                    // S0 points at entry 0 (0x80110570) and advances by 0x110 per pass.
                    c.S0 = c.V0 + 0x570;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)1392, c.S0, s_4);
                    while (true) {
                        // Polling at the top of each pass lets interrupt handling run between
                        // entries.
                        Interrupts.Poll(c, m);
                        // A0 doubles as the argument to Anim_FreeHandle__Fi, so the handle is
                        // passed without another move.
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.S0 + 0x7D);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        if (c.A0 != c.S3) {
                            // RA gets the address following the call site before each call, as a
                            // jal would leave it, so callees that read RA see that value.
                            c.RA = 0x80084668;
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Anim_FreeHandle__Fi(c, m);
                        }
                        // The byte is set to 0xFF whether or not a handle was freed, so repeating
                        // the call over the same entries frees nothing.
                        mem.WriteU8(c.S0 + 0x7D, (byte)c.S3);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7D, c.S3);
                        uint temp_s1_2 = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, temp_s1_2);
                        uint temp_s2_2 = c.S2;
                        uint temp_s1_3 = c.S1;
                        c.V0 = (uint)((int)temp_s2_2 < (int)temp_s1_3 ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 17, c.V0, temp_s2_2, temp_s1_3);
                        // After the increment, S1 > S2 ends the loop: S2 = 0 gives one pass (entry
                        // 0), S2 = 1 gives two (entries 0 and 1).
                        if (c.V0 != 0) break;
                        uint temp_s0 = c.S0;
                        c.S0 = c.S0 + 0x110;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 272, c.S0, temp_s0);
                    }
                    uint temp_s0_2 = c.S0;
                    c.S0 = c.S0 + 0x110;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 272, c.S0, temp_s0_2);
                }
                // Restores the saved registers from the same offsets and pops the 0x28 frame,
                // leaving the caller's S0 to S3 and RA as they were.
                c.RA = mem.ReadU32(c.SP + 0x20);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
                c.S3 = mem.ReadU32(c.SP + 0x1C);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
                c.S2 = mem.ReadU32(c.SP + 0x18);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
                c.S1 = mem.ReadU32(c.SP + 0x14);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
                c.S0 = mem.ReadU32(c.SP + 0x10);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
                uint temp_sp_2 = c.SP;
                c.SP = c.SP + 0x28;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, temp_sp_2);
                return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(656)]
        public static void Camera_PitchAndRoll__Fi(CpuContext c, IMemory m) {
            // Slot 656 works like slot 655: an installed hook runs instead of the original.
            var hook = __HookSlots[656];
            if (hook != null) { hook(c, m); return; }
            Camera_PitchAndRoll__Fi_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_PitchAndRoll__Fi_Orig(CpuContext c, IMemory m) {
                var mem = (PSMemory)m;
                uint temp_sp = c.SP;
                // 0xA0-byte frame with three scratch buffers at SP+0x10, +0x38 and +0x60, 0x28
                // bytes apart, below the saved registers at +0x88 to +0x9C.
                c.SP = c.SP - 0xA0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-160)), c.SP, temp_sp);
                mem.WriteU32(c.SP + 0x90, c.S2);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x90, c.S2);
                c.S2 = 0x80110000;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                uint temp_s2 = c.S2;
                // S2 holds the table base, 0x80110570.
                c.S2 = c.S2 + 0x570;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1392, c.S2, temp_s2);
                mem.WriteU32(c.SP + 0x88, c.S0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x88, c.S0);
                uint temp_a0 = c.A0;
                // A0 is the entry index i; ((i << 4) + i) << 4 equals i * 0x110, the entry stride,
                // without a multiply. For i = 2: 32 + 2 = 34, and 34 << 4 = 544 = 0x220.
                c.S0 = c.A0 << 4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 4, c.S0, temp_a0);
                uint temp_s0 = c.S0;
                uint temp_a0_2 = c.A0;
                c.S0 = temp_s0 + temp_a0_2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 4, c.S0, temp_s0, temp_a0_2);
                uint temp_s0_2 = c.S0;
                c.S0 = c.S0 << 4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, temp_s0_2);
                mem.WriteU32(c.SP + 0x94, c.S3);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x94, c.S3);
                uint temp_s0_3 = c.S0;
                uint temp_s2_2 = c.S2;
                // S3 is the entry address; for i = 2 it is 0x80110790.
                c.S3 = temp_s0_3 + temp_s2_2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(19, 16, 18, c.S3, temp_s0_3, temp_s2_2);
                mem.WriteU32(c.SP + 0x9C, c.RA);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x9C, c.RA);
                mem.WriteU32(c.SP + 0x98, c.S4);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x98, c.S4);
                mem.WriteU32(c.SP + 0x8C, c.S1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x8C, c.S1);
                // The entry's first word is a pointer; the words at +0x848 and +0x84C of the block
                // it points to supply the arguments below.
                c.V0 = mem.ReadU32(c.S3);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                uint temp_sp_2 = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_2);
                c.S1 = mem.ReadU32(c.V0 + 0x848);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0 + 0x848, c.S1);
                c.A1 = mem.ReadU32(c.V0 + 0x84C);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0x84C, c.A1);
                uint temp_s1 = c.S1;
                // Doubling the +0x848 value leaves bit 0 clear for the flag ORed in later.
                c.S1 = c.S1 << 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 1, c.S1, temp_s1);
                c.RA = 0x800846E4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // fixedxformz gets the buffer at SP+0x10 in A0 and the +0x84C word in A1.
                fixedxformz(c, m);
                uint temp_sp_3 = c.SP;
                c.S4 = c.SP + 0x38;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, (short)56, c.S4, temp_sp_3);
                c.A1 = mem.ReadU32(c.S3 + 0x74);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 0x74, c.A1);
                c.A0 = c.S4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                uint temp_a1 = c.A1;
                c.A1 = c.A1 >> 1;
                // Bit 1 of the entry word at +0x74 becomes bit 0 of the argument, e.g. +0x848 =
                // 100 and +0x74 = 6 give (100 << 1) | ((6 >> 1) & 1) = 200 | 1 = 201.
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 1, c.A1, temp_a1);
                uint temp_a1_2 = c.A1;
                c.A1 = c.A1 & 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)1, c.A1, temp_a1_2);
                uint temp_s1_2 = c.S1;
                uint temp_a1_3 = c.A1;
                c.A1 = temp_s1_2 | temp_a1_3;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 17, 5, c.A1, temp_s1_2, temp_a1_3);
                c.RA = 0x80084700;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // fixedxformx is given the buffer at SP+0x38 (kept in S4) and that combined value.
                fixedxformx(c, m);
                uint temp_sp_4 = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_4);
                c.A1 = c.S4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                uint temp_sp_5 = c.SP;
                c.S1 = c.SP + 0x60;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)96, c.S1, temp_sp_5);
                c.A2 = c.S1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.RA = 0x80084714;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // First product: A0 = SP+0x10, A1 = SP+0x38, A2 = SP+0x60, with S1 keeping SP+0x60
                // for the next call.
                Math_fasttransmult__FP10matrixtdefN20(c, m);
                c.A0 = c.S1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                uint temp_s2_3 = c.S2;
                c.S2 = c.S2 + 0x30;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)48, c.S2, temp_s2_3);
                uint temp_s0_4 = c.S0;
                uint temp_s2_4 = c.S2;
                // S0 becomes the entry's +0x30 block (base + 0x30 + i * 0x110), e.g. 0x801107C0
                // for i = 2.
                c.S0 = temp_s0_4 + temp_s2_4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, temp_s0_4, temp_s2_4);
                c.A1 = c.S0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = c.A1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.RA = 0x8008472C;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Passes the entry's +0x30 block as both A1 and A2, so the result lands in that
                // same block; the stack buffers are dropped when the frame is popped.
                Math_fasttransmult__FP10matrixtdefN20(c, m);
                // Restores the saved registers and pops the 0xA0 frame.
                c.RA = mem.ReadU32(c.SP + 0x9C);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x9C, c.RA);
                c.S4 = mem.ReadU32(c.SP + 0x98);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x98, c.S4);
                c.S3 = mem.ReadU32(c.SP + 0x94);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x94, c.S3);
                c.S2 = mem.ReadU32(c.SP + 0x90);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x90, c.S2);
                c.S1 = mem.ReadU32(c.SP + 0x8C);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x8C, c.S1);
                c.S0 = mem.ReadU32(c.SP + 0x88);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x88, c.S0);
                uint temp_sp_6 = c.SP;
                c.SP = c.SP + 0xA0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)160, c.SP, temp_sp_6);
                return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(657)]
        public static void Camera_TooSteep__FiP12BWorldSm_Pos(CpuContext c, IMemory m) {
            // Slot 657 dispatch works the same way; Camera_TooSteep__FiP12BWorldSm_Pos_Orig runs
            // only when the slot is null.
            var hook = __HookSlots[657];
            if (hook != null) { hook(c, m); return; }
            Camera_TooSteep__FiP12BWorldSm_Pos_Orig(c, m);
        }
    }
}
