/*
 * Emulates one MIPS routine that first runs two audio update calls, then asks for two engine sound
 * effects for each entry of a table, but only when a chain of checks on global words passes. It
 * then gathers camera view data for either one view or two, depending on a global word, and copies
 * the 12 bytes left in a shared buffer into one or two slots. Arguments and results move only
 * through the CpuContext registers (A0–A3 in, V0 out) and PSMemory. S0–S2 and RA are saved in a
 * 32-byte stack frame and restored at the end, and every register or memory step is mirrored to
 * PgxpCpu when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// The method returns nothing in C#; anything it passes back to its caller is left in c's
    /// registers or in emulated memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    /*80076B90*/ public static void func_80076B90_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so every
        // caller must pass that type.
        var memory = (PSMemory)m;
        // These temporaries keep a register's value from before an update, because the PgxpCpu
        // calls need both the old and the new value.
        uint temp_s0, temp_s0_2, temp_s1, temp_v0, temp_v0_16, temp_v0_17, temp_v0_2, temp_v0_3, temp_v0_4;
        uint temp_v0_5, temp_v0_6, temp_v0_7, temp_v0_8, temp_v0_9, temp_v1, temp_v1_2;
        // Set when a check fails, so the later blocks are skipped and control goes straight to the
        // view-count test that follows the loop.
        bool skipChecks = false;

        uint tmp;
        tmp = c.SP;
        // Opens a 32-byte frame. The four saved words sit at SP+16..SP+28, and the epilogue must
        // read them back from the same offsets before adding 0x20 to SP again.
        c.SP = (uint)(c.SP - 0x20);
        if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp);
        memory.WriteU32(c.SP + 28, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        memory.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Before each call, RA is loaded with the address that follows the call site, so callees
        // see the same return address the MIPS code would give them.
        c.RA = 0x80076BA8;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioClc_SoundSpeech__Fv(c, m);
        c.RA = 0x80076BB0;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_UpdateThunder__Fv(c, m);
        c.V0 = 0x80110000;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        temp_v0 = c.V0;
        // A1 = 0x801144A4 is the table base. The loop copies it into S2 and S0 because A1 itself
        // is overwritten before each call.
        c.A1 = c.V0 + 0x44A4;
        if (CpuTracking) PgxpCpu.Addi(5, 2, 17572, c.A1, temp_v0);
        c.V1 = memory.ReadU32(c.V0 + 0x44A4);
        if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
        c.V0 = 1;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // The rest of the checks run only when the word at 0x801144A4 is 1 or 5. Both branches
        // still load V0 = 5 for the second compare.
        if (c.V1 == c.V0) {

            c.V0 = 5;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 5;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // Any value other than 1 or 5 skips both the flag checks and the loop.
            if (c.V1 != c.V0) {
                c.V0 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                skipChecks = true;
            } else {
                c.V0 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        if (!skipChecks) {
            c.V1 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Loads a pointer from 0x80110D0C and then the word at that pointer +0x260. Bit 0x200
            // of that word decides the next step.
            c.V0 = memory.ReadU32(c.V1 + 0xD0C);
            if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x260);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
            temp_v0_2 = c.V0;
            c.V0 = c.V0 & 0x200;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, temp_v0_2);
            // If the bit is set on the first object, the second object is never examined. A0 =
            // 0x80110D0C is set on both paths, and the else path later reads 0x80110D10 through
            // it.
            if (c.V0 != 0) {

                temp_v1 = c.V1;
                c.A0 = c.V1 + 0xD0C;
                if (CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, temp_v1);
            } else {
                temp_v1_2 = c.V1;
                c.A0 = c.V1 + 0xD0C;
                if (CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, temp_v1_2);
                c.V1 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                // 0x80140000 − 0x250C gives 0x8013DAF4. Only a value of 2 there allows a retry
                // through the pointer at A0+4, that is 0x80110D10.
                c.V1 = memory.ReadU32(c.V1 - 0x250C);
                if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484, c.V1);
                c.V0 = 2;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != 2) {
                    c.V0 = 0x80110000;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    skipChecks = true;
                } else {
                    c.V0 = 0x80110000;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = memory.ReadU32(c.A0 + 4);
                    if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 0x260);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                    temp_v0_3 = c.V0;
                    c.V0 = c.V0 & 0x200;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, temp_v0_3);
                    // The retry succeeds only if bit 0x200 is set at +0x260 of the object behind
                    // the second pointer. Otherwise the loop is skipped.
                    if (c.V0 != 0) {
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        skipChecks = true;
                    }
                }
            }
        }
        if (!skipChecks) {
            c.V0 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads 0x8013EC08. A zero word there skips the table loop without setting skipChecks.
            c.V0 = memory.ReadU32(c.V0 - 0x13F8);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 5112, c.V0);
            if (c.V0 == 0) {

                c.V0 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Loads the entry count from 0x801144A4+0x1AC = 0x80114650 and compares it as
                // signed. Zero or a negative value runs no iterations.
                c.V0 = memory.ReadU32(c.A1 + 0x1AC);
                if (CpuTracking) PgxpCpu.Lw(2, c.A1 + 428, c.V0);
                if ((int)c.V0 <= 0) {
                    c.S1 = 0;
                    if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                } else {
                    c.S1 = 0;
                    if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S2 = c.A1;
                    if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                    c.S0 = c.S2;
                    if (CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                    // Entry i's key word is read at 0x80114660 + 0x34·i. For example, with a count
                    // of 3 the reads are at 0x80114660, 0x80114694 and 0x801146C8.
                    do {
                        // Polls interrupts once per iteration, so pending interrupts are serviced
                        // while this loop runs.
                        Interrupts.Poll(c, m);
                        c.A1 = 0;
                        if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A0 = memory.ReadU32(c.S0 + 0x1BC);
                        if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 444, c.A0);
                        temp_s0 = c.S1;
                        // The index is counted up before the calls. S1 is callee-saved, so it
                        // survives the four calls made in this iteration.
                        c.S1 = c.S1 + 1;
                        if (CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, temp_s0);
                        c.RA = 0x80076C5C;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Gets a patch for the entry's key with second argument 0. Its V0 result
                        // becomes A1 of the following AudioCmn_GetAsyncSfx(1, V0, 0) call.
                        CopSpeak_GetEnginePatch__Fii(c, m);
                        c.A0 = 1;
                        if (CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.V0;
                        if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.A2 = 0;
                        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 0x80076C6C;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AudioCmn_GetAsyncSfx__Fiib(c, m);
                        // The key is reloaded from memory because A0 may not survive the previous
                        // call. This time the patch is requested with second argument 1.
                        c.A0 = memory.ReadU32(c.S0 + 0x1BC);
                        if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 444, c.A0);
                        c.A1 = 1;
                        if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x80076C78;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CopSpeak_GetEnginePatch__Fii(c, m);
                        c.A0 = 1;
                        if (CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.V0;
                        if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.A2 = 0;
                        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 0x80076C88;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AudioCmn_GetAsyncSfx__Fiib(c, m);
                        // The count is re-read through S2 on every pass, so a callee that changes
                        // 0x80114650 changes how many entries are processed.
                        c.V0 = memory.ReadU32(c.S2 + 0x1AC);
                        if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 428, c.V0);
                        temp_s0 = c.S1;
                        temp_v0 = c.V0;
                        c.V0 = ((int)temp_s0 < (int)temp_v0) ? 1U : 0;
                        if (CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, temp_s0, temp_v0);
                        // Both branches advance S0 by the 0x34-byte stride, and the loop breaks
                        // only once the index is no longer less than the signed count.
                        if (c.V0 != 0) {
                            temp_s0_2 = c.S0;
                            c.S0 = c.S0 + 0x34;
                            if (CpuTracking) PgxpCpu.Addi(16, 16, 52, c.S0, temp_s0_2);
                        } else {
                            temp_s1 = c.S0;
                            c.S0 = c.S0 + 0x34;
                            if (CpuTracking) PgxpCpu.Addi(16, 16, 52, c.S0, temp_s1);
                            break;
                        }
                    } while (true);
                }
                // V0 is reset to 0x80110000 so that the following read reaches 0x801144B0.
                c.V0 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        // Every path arrives here with V0 = 0x80110000, so this always reads 0x801144B0. A value
        // of 1 selects the two-view path, and any other value selects the single-view path.
        c.V1 = memory.ReadU32(c.V0 + 0x44B0);
        if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
        c.V0 = 1;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.S0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            temp_v0_4 = c.S0;
            // S1 = 0x80110000 − 0x914 = 0x8010F6EC, the buffer address passed as A1 to
            // Camera_GetAudioViewInfo. It is held in a callee-saved register so it survives the
            // calls.
            c.S1 = c.S0 - 0x914;
            if (CpuTracking) PgxpCpu.Addi(17, 16, -2324, c.S1, temp_v0_4);
            c.A2 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(6, c.A2);
            temp_v0_5 = c.A2;
            c.A2 = c.A2 - 0x2704;
            // A2 = 0x80140000 − 0x2704 = 0x8013D8FC is the third argument of each camera call, and
            // it is reloaded before the second one.
            if (CpuTracking) PgxpCpu.Addi(6, 6, -9988, c.A2, temp_v0_5);
            c.A1 = c.S1;
            if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x80076CC8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Camera_GetAudioViewInfo__FiP17DRender_tCalcViewPP8coorddef(c, m);
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = 2;
            if (CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x80076CD8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with arguments (0, 0, 2) for view 0. The single-view path passes 4 as the
            // last argument instead.
            AudioClc_GetClosestCars__Fiii(c, m);
            // On the two-view path the word at GP+188 is cleared. The single-view path stores
            // func_8007593C's result there instead.
            memory.WriteU32(c.GP + 188, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.GP + 188, 0);
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x80076CE4;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80075F28(c, m);
            c.V0 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The signed word at 0x8013D954 gates the func_80075A30 calls. Zero or a negative
            // value skips them.
            c.V0 = memory.ReadU32(c.V0 - 0x26AC);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9900, c.V0);
            if ((int)c.V0 <= 0) {

                c.A1 = c.S1;
                if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            } else {
                c.A1 = c.S1;
                if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.A0;
                if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 0x80076D04;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with (0, 0) and then (0, 1). View 1 later uses second arguments 2 and 3.
                func_80075A30(c, m);
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 1;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80076D10;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
                // A1 is restored to 0x8010F6EC on both branches because the second camera call
                // reuses it as its buffer argument.
                c.A1 = c.S1;
                if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            }
            c.A2 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(6, c.A2);
            temp_v0_16 = c.A2;
            c.A2 = c.A2 - 0x2704;
            if (CpuTracking) PgxpCpu.Addi(6, 6, -9988, c.A2, temp_v0_16);
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            temp_v0_17 = c.V0;
            // S1 is repointed to the destination 0x8010F56C only after A1 has captured the old
            // buffer address.
            c.S1 = c.V0 - 0xA94;
            if (CpuTracking) PgxpCpu.Addi(17, 2, -2708, c.S1, temp_v0_17);
            temp_s0_2 = c.S0;
            c.T2 = c.S0 - 0x914;
            if (CpuTracking) PgxpCpu.Addi(10, 16, -2324, c.T2, temp_s0_2);
            // Copies three words (12 bytes) from 0x8010F6EC into 0x8010F578..0x8010F580. This must
            // happen before the next camera call refills the same buffer.
            c.A3 = memory.ReadU32(c.T2);
            if (CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
            c.T0 = memory.ReadU32(c.T2 + 0x4);
            if (CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
            c.T1 = memory.ReadU32(c.T2 + 0x8);
            if (CpuTracking) PgxpCpu.Lw(9, c.T2 + 8, c.T1);
            memory.WriteU32(c.S1 + 0xC, c.A3);
            if (CpuTracking) PgxpCpu.Sw(7, c.S1 + 12, c.A3);
            memory.WriteU32(c.S1 + 0x10, c.T0);
            if (CpuTracking) PgxpCpu.Sw(8, c.S1 + 16, c.T0);
            memory.WriteU32(c.S1 + 0x14, c.T1);
            if (CpuTracking) PgxpCpu.Sw(9, c.S1 + 20, c.T1);
            c.A0 = 1;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80076D48;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Second camera call with A0 = 1. A1 (0x8010F6EC) and A2 (0x8013D8FC) are unchanged.
            Camera_GetAudioViewInfo__FiP17DRender_tCalcViewPP8coorddef(c, m);
            c.A0 = 1;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 2;
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.A1;
            if (CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 0x80076D58;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Arguments are (1, 2, 2) because A2 is copied from A1.
            AudioClc_GetClosestCars__Fiii(c, m);
            c.A0 = 1;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80076D60;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80075F28(c, m);
            c.V0 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x26AC);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9900, c.V0);
            // The count at 0x8013D954 is re-read after func_80075F28(1) and gates the view-1 calls
            // the same way.
            if ((int)c.V0 <= 0) {

                c.A0 = 1;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 1;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 2;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80076D7C;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
                c.A0 = 1;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 3;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80076D88;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
            }
            temp_s0_2 = c.S0;
            c.T2 = c.S0 - 0x914;
            if (CpuTracking) PgxpCpu.Addi(10, 16, -2324, c.T2, temp_s0_2);
            c.A3 = memory.ReadU32(c.T2);
            if (CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
            c.T0 = memory.ReadU32(c.T2 + 0x4);
            if (CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
            c.T1 = memory.ReadU32(c.T2 + 0x8);
            if (CpuTracking) PgxpCpu.Lw(9, c.T2 + 8, c.T1);
            // View 1's 12 bytes go to 0x8010F56C+0x5C, which is 0x8010F5C8, 0x50 bytes past view
            // 0's slot.
            memory.WriteU32(c.S1 + 0x5C, c.A3);
            if (CpuTracking) PgxpCpu.Sw(7, c.S1 + 92, c.A3);
            memory.WriteU32(c.S1 + 0x60, c.T0);
            if (CpuTracking) PgxpCpu.Sw(8, c.S1 + 96, c.T0);
            memory.WriteU32(c.S1 + 0x64, c.T1);
            if (CpuTracking) PgxpCpu.Sw(9, c.S1 + 100, c.T1);
        } else {
            // The single-view path fills the same buffer once with view index 0.
            c.S0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A2 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(6, c.A2);
            temp_v0_6 = c.A2;
            c.A2 = c.A2 - 0x2704;
            if (CpuTracking) PgxpCpu.Addi(6, 6, -9988, c.A2, temp_v0_6);
            temp_v0_7 = c.S0;
            c.A1 = c.S0 - 0x914;
            if (CpuTracking) PgxpCpu.Addi(5, 16, -2324, c.A1, temp_v0_7);
            c.RA = 0x80076DC0;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Camera_GetAudioViewInfo__FiP17DRender_tCalcViewPP8coorddef(c, m);
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = 4;
            if (CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x80076DD0;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioClc_GetClosestCars__Fiii(c, m);
            c.RA = 0x80076DD8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Its V0 result is stored at GP+188, the same word the two-view path sets to 0.
            func_8007593C(c, m);
            memory.WriteU32(c.GP + 188, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.GP + 188, c.V0);
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x80076DE4;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80075F28(c, m);
            c.V0 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x26AC);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9900, c.V0);
            // When the count at 0x8013D954 is positive, func_80075A30 is called with (0, 0)
            // through (0, 3).
            if ((int)c.V0 <= 0) {

                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.A0;
                if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 0x80076E00;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 1;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80076E0C;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 2;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80076E18;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 3;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80076E24;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80075A30(c, m);
            }
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            temp_v0_8 = c.V0;
            // Here V0, not S1, holds the destination base 0x8010F56C, and the 12 bytes go to its
            // +0xC..+0x14 slot as on the two-view path.
            c.V0 = c.V0 - 0xA94;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -2708, c.V0, temp_v0_8);
            temp_v0_9 = c.S0;
            c.T2 = c.S0 - 0x914;
            if (CpuTracking) PgxpCpu.Addi(10, 16, -2324, c.T2, temp_v0_9);
            c.A3 = memory.ReadU32(c.T2);
            if (CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
            c.T0 = memory.ReadU32(c.T2 + 0x4);
            if (CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
            c.T1 = memory.ReadU32(c.T2 + 0x8);
            if (CpuTracking) PgxpCpu.Lw(9, c.T2 + 8, c.T1);
            memory.WriteU32(c.V0 + 0xC, c.A3);
            if (CpuTracking) PgxpCpu.Sw(7, c.V0 + 12, c.A3);
            memory.WriteU32(c.V0 + 0x10, c.T0);
            if (CpuTracking) PgxpCpu.Sw(8, c.V0 + 16, c.T0);
            memory.WriteU32(c.V0 + 0x14, c.T1);
            if (CpuTracking) PgxpCpu.Sw(9, c.V0 + 20, c.T1);
        }
        // The epilogue reloads RA and S0–S2 from the offsets the prologue used, so the caller's
        // saved registers come back unchanged.
        c.RA = memory.ReadU32(c.SP + 28);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = memory.ReadU32(c.SP + 24);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        tmp = c.SP;
        // Adding 0x20 releases exactly the frame the prologue opened, so SP returns to its value
        // on entry.
        c.SP = (uint)(c.SP + 0x20);
        if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
    }
}
