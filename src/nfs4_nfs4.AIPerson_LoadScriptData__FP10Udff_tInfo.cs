/*
 * Two loaders read integers from a Udff stream whose info pointer arrives in A0, working directly
 * on a CpuContext's registers and a PSMemory image under MIPS-style conventions: each body
 * reserves a stack frame, saves the callee-saved registers it uses and restores them before
 * popping the frame. Each public entry first checks its hook slot and, if a hook is registered,
 * runs it instead of the _Orig body. The script loader skips one integer, then stores the next 504
 * as bytes into a fixed 9 × 56-byte table. The glue loader skips one integer, reads an 84-byte
 * buffer into a fixed area and, depending on several global words, rescales its 21 words through
 * fixedmult. Register and memory updates are mirrored to PgxpCpu while Pgxp.CpuTracking is set,
 * and every loop pass calls Interrupts.Poll.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(255)]
        public static void AIPerson_LoadScriptData__FP10Udff_tInfo(CpuContext c, IMemory m) {
            // The index must match the HookSlot attribute value (255), so the hook table and the
            // attribute stay in step.
            Action<CpuContext, IMemory> hook = __HookSlots[255];
            if (hook is not null) {
                // A registered hook fully replaces the body; the _Orig method is not called
                // afterwards.
                hook(c, m);
                return;
            }
            AIPerson_LoadScriptData__FP10Udff_tInfo_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPerson_LoadScriptData__FP10Udff_tInfo_Orig(CpuContext c, IMemory m) {
            var M = (PSMemory)m;
            uint __SP_save = c.SP;
            // The 56-byte frame holds nine saved registers at offsets 16 to 52.
            c.SP -= 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, __SP_save);
            M.WriteU32(c.SP + 40, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
            // S6 keeps the Udff info pointer across calls, because A0 is reloaded from it before
            // each Udff_GetInt call.
            c.S6 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            M.WriteU32(c.SP + 52, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
            M.WriteU32(c.SP + 48, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 48, c.FP);
            M.WriteU32(c.SP + 44, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
            M.WriteU32(c.SP + 36, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            M.WriteU32(c.SP + 32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            M.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            M.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            M.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            M.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA is set before every call to the value the callee expects as its return address.
            c.RA = 2147915480; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The integer read here is discarded, since V0 is overwritten two lines later; it only
            // advances the stream.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __v0_1;
            // FP is the base address of the destination table for every byte written below.
            c.FP = c.V0 - 6472; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, -6472, c.FP, __v0_1 = c.V0);
            // S7 counts the nine outer records and S5 holds the current record's byte offset,
            // which grows by 56 per record.
            c.S5 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 23, c.S5);
            while (true) {
                // Polling on every pass lets pending interrupts be serviced during these long read
                // loops.
                Interrupts.Poll(c, m);
                uint __a0_1;
                // The loop stops after S7 values 0 to 8, giving nine records.
                c.V0 = (unchecked((int)c.S7) < 9) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 9, c.V0, __a0_1 = c.S7);
                if (c.V0 == 0) {
                    c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    break;
                }
                c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                while (true) {
                    Interrupts.Poll(c, m);
                    uint __a0_2;
                    // Seven rows per record, S2 = 0 to 6, each eight bytes wide.
                    c.V0 = (unchecked((int)c.S2) < 7) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 7, c.V0, __a0_2 = c.S2);
                    if (c.V0 == 0) {
                        c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        break;
                    }
                    c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    uint __t2_3;
                    // S4 is the row's byte offset within the record (S2 × 8).
                    c.S4 = c.S2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 18, 3, c.S4, __t2_3 = c.S2);
                    c.S3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                    // do-while runs the column loop at least once and four times in all (S1 = 0 to
                    // 3).
                    do {
                        Interrupts.Poll(c, m);
                        uint __s0_1, __t2_4;
                        // A0 is reloaded because the callee may change it.
                        c.A0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                        c.RA = 2147915536; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Udff_GetInt__FP10Udff_tInfo(c, m);
                        c.A0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                        // The destination is FP + S5 + S2×8 + S1; for example, record 2, row 3,
                        // column 1 gives FP + 112 + 24 + 1 = FP + 137.
                        c.S0 = c.S1 + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 20, c.S0, __s0_1 = c.S1, __t2_4 = c.S4);
                        uint __s0_2 = c.S0, __a0_3 = c.S3;
                        c.S0 = c.S0 + c.S3; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, __s0_2, __a0_3);
                        uint __s0_3 = c.S0, __t2_5 = c.FP;
                        c.S0 = c.S0 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 30, c.S0, __s0_3, __t2_5);
                        // Only the low byte of the integer is stored, so larger values are
                        // truncated.
                        M.WriteU8(c.S0, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
                        c.RA = 2147915560; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // S0 is callee-saved, so the destination address survives this second
                        // read.
                        Udff_GetInt__FP10Udff_tInfo(c, m);
                        uint __a1_1 = c.S1;
                        c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __a1_1);
                        // The second value of each pair goes four bytes further on, so a row holds
                        // first values in bytes 0–3 and second values in bytes 4–7; in the example
                        // above that is FP + 141.
                        M.WriteU8(c.S0 + 4, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
                        uint __dt_0;
                        c.V0 = (unchecked((int)c.S1) < 4) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, __dt_0 = c.S1);
                    } while (c.V0 != 0);
                    uint __V1_3 = c.S2;
                    c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, __V1_3);
                }
                uint __V1_1 = c.S5;
                // A record is 7 rows × 8 bytes = 56 bytes, so records lie back to back.
                c.S5 = c.S5 + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 56, c.S5, __V1_1);
                uint __s0_5 = c.S7;
                c.S7 = c.S7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, __s0_5);
            }
            // The caller's registers are restored from the same slots they were saved to, and only
            // then is the frame released.
            c.RA = M.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
            c.FP = M.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 48, c.FP);
            c.S7 = M.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
            c.S6 = M.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
            c.S5 = M.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = M.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = M.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = M.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = M.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = M.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __SP_save_2 = c.SP;
            c.SP += 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, __SP_save_2);
        }
        
        /// <summary>
        /// The same hook dispatch as the script loader, here using slot 256.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(256)]
        public static void AIPerson_LoadGlue__FP10Udff_tInfo(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[256];
            if (hook is not null) {
                hook(c, m);
                return;
            }
            AIPerson_LoadGlue__FP10Udff_tInfo_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPerson_LoadGlue__FP10Udff_tInfo_Orig(CpuContext c, IMemory m) {
            var M = (PSMemory)m;
            uint __SP_save = c.SP;
            // The 32-byte frame saves S0, S1 and RA.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __SP_save);
            M.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            M.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            M.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.RA = 2147915672; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // As in the script loader, this first integer is read and discarded.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __A1_3 = c.A1;
            c.A1 = c.A1 - 7312; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -7312, c.A1, __A1_3);
            // 84 bytes are read into the area at A1, the same area the scaling loop later treats
            // as 21 four-byte words.
            c.A2 = 84; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147915692; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetBuffer__FP10Udff_tInfoPci(c, m);
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A zero in this global word skips all rescaling.
            c.V0 = M.ReadU32(c.V0 - 9472); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472, c.V0);
            bool scale = false;
            if (c.V0 == 0) {
                c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 == 1 or V1 == 5 leads to the per-record bit test below; any other value
                // rescales straight away.
                c.V1 = M.ReadU32(c.V0 + 17572); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Zeroing S1 here, and again at 167, ensures the scaling loop always starts
                    // its count at 0.
                    scale = c.V1 != c.V0;
                    c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                if (!scale) {
                    c.V1 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = M.ReadU32(c.V1 + 3340); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340, c.V0);
                    // The word at offset 608 of the record pointed to from base + 3340 is tested
                    // for bit 512; if it is set, no rescaling happens.
                    c.V0 = M.ReadU32(c.V0 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                    uint __t2_5 = c.V0;
                    c.V0 = c.V0 & 512; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, __t2_5);
                    uint __V1_2;
                    c.A0 = c.V1 + 3340; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, __V1_2 = c.V1);
                    if (c.V0 == 0) {
                        c.V1 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // With the first bit clear, rescaling happens unless this global equals 2,
                        // in which case the second pointer (base + 3344) must also have bit 512
                        // clear.
                        c.V1 = M.ReadU32(c.V1 - 9484); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484, c.V1);
                        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        scale = true;
                        if (c.V1 == c.V0) {
                            c.V0 = M.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                            c.V0 = M.ReadU32(c.V0 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                            uint __t0_11 = c.V0;
                            c.V0 = c.V0 & 512; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, __t0_11);
                            scale = c.V0 == 0;
                        }
                    }
                }
            }
            if (scale) {
                c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint __A1_11;
                // S0 walks the same buffer that Udff_GetBuffer filled.
                c.S0 = c.V0 - 7312; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -7312, c.S0, __A1_11 = c.V0);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = M.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    c.V0 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __t9_1 = c.V0, __t9_2 = c.A0;
                    // The comparisons are signed, so words above 65536 take the first factor, and
                    // words of 65535 or less, negatives included, take the second.
                    c.V0 = (unchecked((int)__t9_1) < unchecked((int)__t9_2)) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, __t9_1, __t9_2);
                    bool multiply;
                    c.A1 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    if (c.V0 != 0) {
                        uint __t8_1 = c.A1;
                        // A1 becomes 65536 | 9830 = 75366, the factor passed for words above
                        // 65536; for example, a word of 70000 goes to fixedmult with 75366.
                        c.A1 = c.A1 | 9830; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 9830, c.A1, __t8_1);
                        multiply = true;
                    } else {
                        uint __v0_1;
                        c.V0 = 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, __v0_1 = 0u);
                        uint __t9_3 = c.V0, __t9_4 = c.A0;
                        c.V0 = (unchecked((int)__t9_3) < unchecked((int)__t9_4)) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, __t9_3, __t9_4);
                        uint __t8_2;
                        c.A1 = 55705; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 55705, c.A1, __t8_2 = 0u);
                        // Only a word exactly equal to 65536 fails both tests and is left
                        // unchanged; a word of 30000 is multiplied with A1 = 55705.
                        multiply = c.V0 == 0;
                    }
                    if (multiply) {
                        c.RA = 2147915876; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // fixedmult receives the word in A0 and the factor in A1, and its V0
                        // result replaces the word in place.
                        fixedmult(c, m);
                        M.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    }
                    uint __a0_15 = c.S1;
                    c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __a0_15);
                    uint __dt_38;
                    // The loop covers S1 = 0 to 20, the 21 words of the 84-byte buffer, and exits
                    // before advancing S0 past the last one.
                    c.V0 = (unchecked((int)c.S1) < 21) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 21, c.V0, __dt_38 = c.S1);
                    if (c.V0 == 0) break;
                    uint __s0_22 = c.S0;
                    c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, __s0_22);
                }
                uint __s0_23 = c.S0;
                c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, __s0_23);
            }
            // S0, S1 and RA are restored before the frame is popped, so the caller sees its own
            // values again.
            c.RA = M.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = M.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = M.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __SP_save_2 = c.SP;
            c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __SP_save_2);
        }
    }
}
