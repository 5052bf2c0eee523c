/*
 * Runs MIPS-style routines on a CpuContext register set and PSMemory, and mirrors each register or
 * memory step into PgxpCpu when Pgxp.CpuTracking is on.
 * MenuExtended_FinishedPlayer2GetName__FR12tMenuCommand_Orig passes the block at 0x80110E08 and a
 * halfword read from 0x8013DAEC through up to four calls. It then writes a code and a pointer into
 * the record addressed by A0. MenuExtended_SetPinkSlips__FR12tMenuCommand_Orig swaps the
 * background and resets fields of the block at 0x801158B8. The two public entry points check a
 * hook slot first and run their _Orig body only when that slot is empty.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Each body lowers SP to make its frame, saves the callee-saved registers and RA it uses,
        /// and restores them in the epilogue. Callers therefore see S0-S2 and SP unchanged on
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_FinishedPlayer2GetName__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            PSMemory s = (PSMemory)m;
            // Frame of 40 bytes: SP+16 holds a halfword filled by the first call, and SP+24, +28,
            // +32 and +36 hold the saved S0, S1, S2 and RA.
            uint sp108h = c.SP;
            c.SP -= 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp108h);
            s.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            // S2 keeps the incoming A0 across all calls because that record is written only at the
            // end.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            s.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            uint sp142h = c.V0;
            // 0x80110000 + 3592 = 0x80110E08; S1 holds it so every call gets the same block as A0.
            c.S1 = c.V0 + 3592;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 3592, c.S1, sp142h);
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            s.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.S0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // The halfword at 0x80140000 - 9492 = 0x8013DAEC is sign-extended, so 0xFFFF becomes
            // -1. S0 keeps the base so the value can be read again later.
            c.A1 = (uint)(short)(s.ReadU16(c.S0 - 9492));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 - 9492, c.A1);
            s.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            uint sp7f2h = c.SP;
            // A2 points at the local slot at SP+16. That slot is read back only if this call
            // returns nonzero.
            c.A2 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, sp7f2h);
            c.RA = 0x8002de08; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80049CC8(c, m);
            // A zero V0 skips the record save, and the unread SP+16 slot is then ignored.
            if (c.V0 != 0)
            {
                // The halfword is reloaded from memory before each call rather than kept in a
                // register, so a change made by an earlier call is seen.
                c.A1 = (uint)(short)(s.ReadU16(c.S0 - 9492));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 - 9492, c.A1);
                // Sign-extends the halfword the first call left at SP+16 and passes it as the
                // third argument.
                c.A2 = (uint)(short)(s.ReadU16(c.SP + 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 16, c.A2);
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8002de20; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                StatChk_SaveRecordLapTime__FP10Car_tStatsss(c, m);
            }
            c.A1 = (uint)(short)(s.ReadU16(c.S0 - 9492));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 - 9492, c.A1);
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8002de2c; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004A194(c, m);
            uint sp88fh = c.V0;
            // Shifting left by 16 keeps only the low 16 bits of the result. For example,
            // 0x00010000 becomes 0 and skips the call, while 0x00000001 becomes 0x00010000 and
            // makes the call.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, sp88fh);
            if (c.V0 == 0)
            {
                // Both branches end with the same base in V0 for the read that follows. The else
                // branch reloads it because the call overwrites V0.
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = (uint)(short)(s.ReadU16(c.S0 - 9492));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 - 9492, c.A1);
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8002de44; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004A640(c, m);
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Reads the word at 0x80050000 + 7904 = 0x80051EE0.
            c.V0 = s.ReadU32(c.V0 + 7904); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
            c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The record gets 2 at offset 0 and, at offset 4, the word just read plus 14332.
            s.WriteU32(c.S2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
            uint sp97fh = c.V0;
            c.V0 = c.V0 + 14332;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14332, c.V0, sp97fh);
            s.WriteU32(c.S2 + 4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4, c.V0);
            // Restores RA and S0-S2 from the frame before releasing the 40 bytes.
            c.RA = s.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S2 = s.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = s.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = s.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint spa09h = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, spa09h);
        }

        /// <summary>
        /// If slot 504 holds a handler, that handler replaces the body entirely and gets the same
        /// context and memory. Otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(504)]
        public static void MenuExtended_SetPinkSlips__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var hookHandle = __HookSlots[504];
            if (hookHandle != null)
            {
                hookHandle(c, m);
                return;
            }
            MenuExtended_SetPinkSlips__FR12tMenuCommand_Orig(c, m);
        }

        /// <summary>
        /// Frame of 24 bytes, of which only SP+16 is used, to save RA across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_SetPinkSlips__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            PSMemory s = (PSMemory)m;
            uint spa1ch = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spa1ch);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A0 is the word at 0x80050000 + 8936 = 0x800522E8, and A1 is -1 (0xFFFFFFFF).
            c.A0 = s.ReadU32(c.V0 + 8936); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936, c.A0);
            s.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8002de8c; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SwapBackground__11tScreenMaini(c, m);
            c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint spa89h = c.V0;
            // 0x80110000 + 22712 = 0x801158B8 is the base for the field writes and for both loops.
            c.V0 = c.V0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, spa89h);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            s.WriteU8(c.A0 + 4, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            s.WriteU8(c.A0 + 3, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            // Only the low 16 bits of 0xFFFFFFFF are stored at +90, so that field becomes 0xFFFF.
            c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            s.WriteU8(c.A0 + 798, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 798, 0);
            s.WriteU16(c.A0 + 90, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 90, c.V0);
            s.WriteU8(c.A0 + 70, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 70, 0);
            uint spbcfh_loopinit_sll_a0fix = c.V1;
            // The index is kept as a signed 16-bit value by shifting left 16 and then
            // arithmetic-right 16.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, spbcfh_loopinit_sll_a0fix);
            uint spbcfh_loopcond_sra;
            uint spbcfh_loopcond_addu;
            uint spbcfh_loopcond_slt_v1fix;
            uint spbcfh_loopcond_sll;
            uint spbcfh_loopcond_sra_asm;
            while (true)
            {
                // Pending interrupts are serviced on every pass of each loop.
                Interrupts.Poll(c, m);
                spbcfh_loopcond_sra = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, spbcfh_loopcond_sra);
                spbcfh_loopcond_addu = c.V0;
                uint spbcch_loopbody;
                c.V0 = spbcfh_loopcond_addu + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, spbcfh_loopcond_addu, c.A0);
                // Clears the byte at base + 72 + index. Index 0 clears +72 and index 1 clears +73,
                // so the two bytes +72 and +73 end up zero.
                s.WriteU8(c.V0 + 72, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 72, 0);
                spbcfh_loopcond_slt_v1fix = c.V1;
                c.V0 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, spbcfh_loopcond_slt_v1fix);
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                spbcfh_loopcond_sll = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, spbcfh_loopcond_sll);
                spbcfh_loopcond_sra_asm = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, spbcfh_loopcond_sra_asm);
                uint spc09h_condarg = c.V0;
                // Exits once the incremented index reaches 2. This check runs after the write, so
                // the body runs twice.
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, spc09h_condarg);
                if (c.V0 == 0)
                {
                    break;
                }
                spbcch_loopbody = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, spbcch_loopbody);
            }
            uint spbd0h_branchbody_sll;
            spbd0h_branchbody_sll = c.V1;
            // This value in V0 is overwritten before it is used.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, spbd0h_branchbody_sll);
            c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint spbd4h_loopinit_sll_a1fix = c.V0;
            c.A1 = c.V0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 22712, c.A1, spbd4h_loopinit_sll_a1fix);
            // A0 holds the fill value; its low 16 bits, 0xFFFF, are what gets stored.
            c.A0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint sp122ch_loopcond_sra;
            uint sp125ch_loopcond_addu;
            uint sp129ch_loopcond_slt_v1fix;
            uint sp131ch_loopcond_sll;
            uint sp134ch_loopcond_sra_asm;
            do
            {
                Interrupts.Poll(c, m);
                uint spbd8h_loopbody_sll;
                spbd8h_loopbody_sll = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, spbd8h_loopbody_sll);
                sp122ch_loopcond_sra = c.V0;
                // Shifting the 16-bit index left by 16 and then arithmetic-right by 15 doubles it.
                // For example, index 3 gives 0x00030000 >> 15 = 6, which writes at +18.
                c.V0 = (uint)((int)c.V0 >> 15);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, sp122ch_loopcond_sra);
                sp125ch_loopcond_addu = c.V0;
                c.V0 = sp125ch_loopcond_addu + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, sp125ch_loopcond_addu, c.A1);
                // Across the passes this fills the halfwords at +12, +14, +16, +18 and +20 with
                // 0xFFFF.
                s.WriteU16(c.V0 + 12, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 12, c.A0);
                spbcfh_loopcond_slt_v1fix = c.V1;
                c.V0 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, spbcfh_loopcond_slt_v1fix);
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                sp131ch_loopcond_sll = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, sp131ch_loopcond_sll);
                sp134ch_loopcond_sra_asm = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sp134ch_loopcond_sra_asm);
                sp129ch_loopcond_slt_v1fix = c.V0;
                // The do-while writes before testing, so indices 0 through 4 are written, five in
                // all.
                c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 5, c.V0, sp129ch_loopcond_slt_v1fix);
            } while (c.V0 != 0);
            c.RA = s.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint spc19h = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spc19h);
        }

        /// <summary>
        /// Same dispatch as slot 504: a handler in slot 505 replaces func_8002DF34_Orig for this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(505)]
        public static void func_8002DF34(CpuContext c, IMemory m)
        {
            var hookHandle = __HookSlots[505];
            if (hookHandle != null)
            {
                hookHandle(c, m);
                return;
            }
            func_8002DF34_Orig(c, m);
        }
    }
}
