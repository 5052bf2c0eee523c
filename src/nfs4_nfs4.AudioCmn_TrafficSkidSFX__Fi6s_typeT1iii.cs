/*
 * Recompiled MIPS routines that decide whether to start or stop sound effects, based on a global
 * word at GP+252 and on a value scaled from an argument that must be below 4900. Each public entry
 * point first checks its __HookSlots entry and, if a hook is registered, runs it instead of the
 * _Orig body. The skid routine passes its own arguments to AudioCmn_SFX__Fi6s_typeT1iii when the
 * scaled value is nonzero or its first argument is -1. Otherwise it may call freeVoiceChannel__Fi
 * for that slot, using a table with 8-byte entries. The horn routine picks slot 41 or 42 and a
 * second value of 3 or 10, checks the same table and SNDover, and hands the scaled value to
 * func_80078D88. All state lives in CpuContext registers and emulated memory, and the register
 * steps are mirrored to PgxpCpu while CpuTracking is on.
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
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// Dispatcher for slot 524: a delegate stored in __HookSlots[524] replaces the whole body,
        /// including its stack handling, so a hook must leave SP, RA and the callee-saved registers
        /// as the _Orig body would.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(524)]
        public static void AudioCmn_TrafficSkidSFX__Fi6s_typeT1iii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[524];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioCmn_TrafficSkidSFX__Fi6s_typeT1iii_Orig(c, m);
        }

        /// <summary>
        /// Guest calling convention: A0–A3 carry the first four arguments, and the fifth and sixth
        /// sit in the caller's frame at SP+16 and SP+20. After the 32-byte frame is opened, these
        /// are read at SP+48 and SP+52.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_TrafficSkidSFX__Fi6s_typeT1iii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            c.T0 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 48, c.T0);
            // The word at GP+252 gates everything; when it is zero, only the frame setup and
            // teardown run and no sound call is made.
            c.V0 = mem.ReadU32(c.GP + 252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 252, c.V0);
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            // RA is saved because the nested calls below overwrite it; it is reloaded at SP+24
            // before returning.
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            if (c.V0 != 0)
            {
                // This is a signed compare, so a negative fifth argument also takes the scaling
                // path; 4900 or more gives a scaled value of 0.
                c.V0 = (int)c.T0 < 4900 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 4900, c.V0, c.T0);
                c.A0 = 1795096576;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                if (c.V0 != 0)
                {
                    uint upper = c.A0;
                    // The upper half from the previous lui and these low bits form the 32-bit
                    // multiplier 0x6AFF5F81 used by the mult below.
                    c.A0 = c.A0 | 24449U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 24449, c.A0, upper);
                    c.V0 = 4900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint lhs = c.V0;
                    uint rhs = c.T0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
                    // (d << 7) - d equals 127 * d, where d = 4900 - T0.
                    c.V1 = c.V0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, c.V0);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    // Signed 64-bit multiply; only HI is used afterwards, and LO is stored just to
                    // keep the emulated register state.
                    long product = (long)(int)c.V1 * (int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true);
                    uint shifted = c.V1;
                    // V1 becomes -1 for a negative product and 0 otherwise; subtracting it below
                    // rounds the shifted quotient toward zero. Example: T0 = 0 gives d = 4900 and
                    // 127*d = 622300; HI = 260096, and 260096 >> 11 = 127. T0 = 4899 gives HI =
                    // 53, which shifts to 0.
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, shifted);
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    c.V0 = (uint)((int)c.T2 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 11, c.V0, c.T2);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                // -1 serves as the "none" marker, both for the first argument and for table
                // entries.
                c.A0 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Set to false only in the branch where the scaled value is 0 and the first
                // argument is a real slot, whether or not a channel is freed.
                bool playSfx = true;
                if (c.V0 == 0)
                {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (c.T1 != c.A0)
                    {
                        uint prev = c.V0;
                        // Table base 0x80110000 - 1088 with 8-byte entries; the word at base +
                        // slot*8 is compared with -1 to see whether the slot is in use.
                        c.V0 = c.V0 - 1088;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1088, c.V0, prev);
                        c.V1 = c.T1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 3, c.V1, c.T1);
                        uint lhs = c.V1;
                        uint rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        c.V0 = mem.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        // freeVoiceChannel__Fi is called only when the entry is not -1, so an
                        // unused slot is skipped.
                        if (c.V0 != c.A0)
                        {
                            c.A0 = c.T1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 9, c.A0);
                            c.RA = 2147983008;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            freeVoiceChannel__Fi(c, m);
                        }
                        playSfx = false;
                    }
                }
                // Reached when the scaled value is nonzero, or when it is 0 but the first argument
                // is -1. The scaled value itself is not passed on; it only selects this path.
                if (playSfx)
                {
                    // The sixth argument is copied from the caller's frame into this frame's
                    // outgoing slots; A1–A3 are still the caller's values, so all six arguments
                    // pass through unchanged.
                    c.V0 = mem.ReadU32(c.SP + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
                    c.A0 = c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 9, c.A0);
                    mem.WriteU32(c.SP + 16, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
                    mem.WriteU32(c.SP + 20, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    // The RA constants stand in for the guest return address of a jal; the callee
                    // may save and later read RA, so the value has to match.
                    c.RA = 2147983036;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AudioCmn_SFX__Fi6s_typeT1iii(c, m);
                }
            }
            // The epilogue restores RA and releases the frame on every path, including when the
            // GP+252 word is zero.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            uint spBefore = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spBefore);
        }

        /// <summary>
        /// Dispatcher for slot 525; the same hook rules as slot 524 apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(525)]
        public static void AudioCmn_PlayerHornOn__Fiiiii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[525];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioCmn_PlayerHornOn__Fiiiii_Orig(c, m);
        }

        /// <summary>
        /// A1 is scaled the same way as the skid routine's fifth argument. A0 only decides between
        /// slots 41 and 42, A2 and A3 are kept in S4 and S3 for the play call, and the fifth
        /// argument is read at SP+64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_PlayerHornOn__Fiiiii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);
            c.V0 = mem.ReadU32(c.GP + 252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 252, c.V0);
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            // S0–S4 are callee-saved, so they are stored in this 48-byte frame before use and
            // reloaded in the epilogue.
            mem.WriteU32(c.SP + 40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            mem.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            c.S3 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            mem.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (int)c.A1 < 4900 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4900, c.V0, c.A1);
                c.A0 = 1795096576;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                if (c.V0 != 0)
                {
                    uint upper = c.A0;
                    c.A0 = c.A0 | 24449U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 24449, c.A0, upper);
                    c.V0 = 4900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint lhs = c.V0;
                    uint rhs = c.A1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
                    c.V1 = c.V0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, c.V0);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    long product = (long)(int)c.V1 * (int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true);
                    uint shifted = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, shifted);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    c.V0 = (uint)((int)c.T1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 11, c.V0, c.T1);
                    // S2 holds the scaled value from A1, for example 127 when A1 = 0 and 0 when A1
                    // is 4899 or more. It is passed on as the fifth argument.
                    c.S2 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 3, c.S2, c.V0, c.V1);
                }
                else
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // When the word at 0x80110000+17584 equals 1, the second value becomes 10 and the
                // slot becomes 42, or 41 when the first argument is 0. For any other value, the
                // second value is 3 and the slot is 41.
                c.V1 = mem.ReadU32(c.V0 + 17584);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S1 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                if (c.V1 != c.V0)
                {
                    c.S0 = 41;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                else
                {
                    c.S1 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.S0 = 42;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    if (c.T0 == 0)
                    {
                        c.S0 = 41;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint prev = c.V0;
                c.V0 = c.V0 - 1088;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1088, c.V0, prev);
                // This is the same slot table that the skid routine checks, indexed by the chosen
                // slot S0 times 8.
                c.V1 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, c.S0);
                uint offset = c.V1;
                uint table = c.V0;
                c.V1 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, offset, table);
                c.A0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                c.V0 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool playHorn = true;
                // An entry of -1 plays straight away. Otherwise SNDover is consulted, and the horn
                // starts only if it returns 0 in V0.
                if (c.A0 != c.V0)
                {
                    c.RA = 2147983244;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SNDover(c, m);
                    playHorn = c.V0 == 0;
                }
                if (playHorn)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    // This reads the fifth argument from the caller's frame, since 48 + 16 = 64.
                    // It becomes A3, while the original A3 moves to the sixth stack slot.
                    c.A3 = mem.ReadU32(c.SP + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64, c.A3);
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    mem.WriteU32(c.SP + 16, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                    mem.WriteU32(c.SP + 20, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20, c.S3);
                    c.RA = 2147983280;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80078D88(c, m);
                }
            }
            // Callee-saved registers are reloaded in the reverse of the order they were saved, and
            // then the frame is released; this runs whether or not the horn was played.
            c.RA = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S4 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint spBefore = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, spBefore);
        }

        /// <summary>
        /// Dispatcher for slot 526: a hook in __HookSlots[526] runs instead of
        /// AudioCmn_PlayerHornOff__Fi_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(526)]
        public static void AudioCmn_PlayerHornOff__Fi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[526];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AudioCmn_PlayerHornOff__Fi_Orig(c, m);
        }
    }
}
