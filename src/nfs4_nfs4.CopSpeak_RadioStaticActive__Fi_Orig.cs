/*
 * Keeps up to two sound slots running on an emulated CPU context and memory, and can silence them.
 * Each slot has a signed choice byte at 0x8013E3D0 + slot and a word handle at 0x8013E3C8 +
 * 4*slot, and -1 in either means empty. CopSpeak_RadioStaticActive__Fi_Orig polls a live handle
 * with SNDover, or fills an empty one by picking a choice, fetching a sound with
 * AudioCmn_GetAsyncSfx__Fiib and starting it with SNDplay. CopSpeak_RadioStaticSquelch__Fv stops
 * live handles with SNDstop and writes -1 back. The wrappers for hook slots 887 and 888 run a
 * registered hook instead of the _Orig body. Each register or memory step is mirrored to PgxpCpu
 * while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes its argument in A0 and visits slots 0 and 1 in order. It saves S0 to S6 and RA in a
    /// 72-byte frame and restores them before returning, so callers keep their saved registers. The
    /// frame bytes at SP+16 onward hold the record that is handed to SNDplaysetdef and SNDplay.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CopSpeak_RadioStaticActive__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        uint OLD_SP = c.SP;
        c.SP -= 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, OLD_SP);
        psm.WriteU32(c.SP + 60, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
        c.S5 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        uint VAL;
        // A0 is compared as signed, so any negative argument also counts as below 97. The choice
        // range S5 is 3 below 97 and 4 otherwise. For example, A0 = 100 gives S5 = 4.
        c.V0 = (uint)((int)c.A0 < 97 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 97, c.V0, VAL = c.A0);
        psm.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        psm.WriteU32(c.SP + 64, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
        psm.WriteU32(c.SP + 56, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
        psm.WriteU32(c.SP + 52, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
        psm.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        psm.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        // Both branches save S0. Only the branch for A0 of 97 or more raises the range to 4.
        if (c.V0 != 0u) {
            psm.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        } else {
            psm.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
            c.S5 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        }
        // S3 is the slot index and starts at 0. S4 holds the -1 sentinel that marks an empty byte
        // or handle.
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.S4 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        uint BY;
        uint A;
        // S6 = (A0 << 7) + A0, which is A0 * 129. For A0 = 100 this is 12900, the factor used
        // later for the byte at SP+24.
        c.V0 = A = c.A0 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 7, c.V0, BY = c.A0);
        uint DO = c.V0;
        uint IF = c.A0;
        c.S6 = A = DO + IF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 2, 4, c.S6, DO, IF);
        uint IN;
        // The loop test is computed before entry and again at every point that advances S3, so the
        // loop runs at most twice.
        c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 2, c.V0, IN = c.S3);
        // Interrupts are polled on each pass so that emulated interrupts can run while this loop
        // runs.
        while (true) {
            Interrupts.Poll(c, m);
            if (c.V0 == 0u) break;
            // 0x80140000 - 0x1C30 = 0x8013E3D0. Adding the slot index gives the choice byte, which
            // is read sign-extended so that 0xFF compares equal to -1.
            c.V0 = VAL = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint IS = c.V0;
            c.V0 -= 0x1C30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -7216, c.V0, IS);
            uint ON = c.S3;
            uint OR = c.V0;
            c.S2 = A = ON + OR;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 19, 2, c.S2, ON, OR);
            c.V0 = A = (uint)(sbyte)psm.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Both branches set V1 to slot*4 for the handle address. An empty byte first gets a
            // new random choice.
            if (c.V0 != c.S4) {
                uint ACC = c.S3;
                c.V1 = BY = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, ACC);
            } else {
                uint ADD = c.S3;
                c.V1 = BY = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, ADD);
                c.RA = VAL = 0x80099F6Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                random(c, m);
                uint AND = c.V0;
                uint CUE = c.S5;
                // HI holds random() modulo S5, so the stored choice lies in 0..S5-1. For example,
                // with random() = 7 and S5 = 3, the choice is 1. On a zero divisor, LO and HI are
                // left unchanged.
                if (CUE != 0) {
                    c.LO = AND / CUE;
                    c.HI = AND % CUE;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 21, c.HI, c.LO, AND, CUE, false);
                // A zero divisor raises a break through Bios.Break after the divide step.
                if (c.S5 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = BY = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                psm.WriteU8(c.S2, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.V1);
                uint DIR = c.S3;
                c.V1 = BY = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, DIR);
            }
            // 0x80140000 - 0x1C38 = 0x8013E3C8, the start of the handle words. S1 points at this
            // slot's word.
            c.V0 = VAL = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint EMM = c.V0;
            c.V0 -= 0x1C38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -7224, c.V0, EMM);
            uint EMN = c.V1;
            uint EMO = c.V0;
            c.S1 = A = EMN + EMO;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, EMN, EMO);
            c.A0 = A = psm.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            // A live handle is passed to SNDover in A0, with A2 = 0. The slot is emptied only when
            // SNDover returns nonzero.
            if (c.A0 != c.S4) {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = VAL = 0x8009A028u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDover(c, m);
                if (c.V0 != 0) {
                    psm.WriteU32(c.S1, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1, c.S4);
                }
            } else {
                // For an empty handle the request uses A0 = 2, A1 = choice + 47 and A2 = 0. With
                // choice 1, A1 = 48.
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A1 = A = (uint)(sbyte)psm.ReadU8(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A0 = VAL = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint EMP = c.A1;
                c.A1 = A = c.A1 + 47;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 47, c.A1, EMP);
                c.RA = VAL = 0x80099FB8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioCmn_GetAsyncSfx__Fiib(c, m);
                c.S0 = A = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // A negative result from AudioCmn_GetAsyncSfx__Fiib skips playback, and the slot
                // stays empty until a later call.
                if ((int)c.S0 >= 0) {
                    // SNDplaysetdef is called on the record at SP+16 first, and the writes that
                    // follow then set its word at +0 and its bytes at +4 and +8.
                    uint EMQ = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, EMQ);
                    c.RA = VAL = 0x80099FCCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SNDplaysetdef(c, m);
                    // Loads the word at 0x8013D950, which is multiplied as signed by S6 (A0 *
                    // 129).
                    c.V0 = VAL = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = A = psm.ReadU32(c.V0 - 0x26B0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9904, c.V0);
                    uint EMR = c.V0;
                    uint EMS = c.S6;
                    long EMT;
                    // Signed 64-bit product. The low 32 bits go to LO, and the byte at SP+24 is LO
                    // >> 14 with the sign kept. For example, a word of 256 with S6 = 12900 gives
                    // 3302400 >> 14 = 201.
                    c.LO = (uint)(EMT = (long)(int)EMR * (long)(int)EMS);
                    c.HI = (uint)((long)EMT >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 22, c.HI, c.LO, EMR, EMS, true);
                    uint EMU = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, EMU);
                    // The sound index returned by AudioCmn_GetAsyncSfx__Fiib goes into the byte at
                    // SP+20.
                    psm.WriteU8(c.SP + 20, (byte)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.S0);
                    psm.WriteU32(c.SP + 16, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                    uint EMV;
                    c.A3 = EMV = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                    c.V0 = VAL = (uint)((int)c.A3 >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 14, c.V0, EMV);
                    psm.WriteU8(c.SP + 24, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                    c.RA = VAL = 0x80099FF8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The return value of SNDplay becomes the slot's handle.
                    SNDplay(c, m);
                    psm.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                    // The choice byte is reset to -1 once playback is requested, so the next fill
                    // picks a fresh random choice.
                    psm.WriteU8(c.S2, (byte)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.S4);
                    c.A0 = A = psm.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    // A negative handle advances the slot and calls func_80075010 before testing
                    // the loop again. A non-negative handle advances through the common step below
                    // without that call.
                    if ((int)c.A0 < 0) {
                        uint EMW = c.S3;
                        c.S3 = A = c.S3 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, EMW);
                        c.RA = VAL = 0x8009A018u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80075010(c, m);
                        uint EMX = c.S3;
                        c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 2, c.V0, EMX);
                        continue;
                    }
                }
            }
            // The common advance shared by the SNDover path, the fetch failure and a successful
            // play.
            uint EMY = c.S3;
            c.S3 = A = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, EMY);
            uint EMZ = c.S3;
            c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 2, c.V0, EMZ);
        }
        // Restores the saved registers from the same offsets they were written to, then releases
        // the 72-byte frame.
        c.RA = A = psm.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.S6 = A = psm.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
        c.S5 = A = psm.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
        c.S4 = A = psm.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
        c.S3 = A = psm.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
        c.S2 = A = psm.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = A = psm.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = A = psm.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        uint ENA = c.SP;
        c.SP += 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, ENA);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(887)]
    public static void CopSpeak_RadioStaticSquelch__Fv(CpuContext c, IMemory m) {
        // A hook registered in slot 887 fully replaces CopSpeak_RadioStaticSquelch__Fv_Orig, and
        // the original body is not called as well.
        var hook = __HookSlots[887];
        if (hook is not null) {
            hook(c, m);
        } else {
            CopSpeak_RadioStaticSquelch__Fv_Orig(c, m);
        }
    }

    /// <summary>
    /// Stops each live handle in the two-word table at 0x8013E3C8 and stores -1 in its place. Slots
    /// already at -1 are skipped. The choice bytes are left unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CopSpeak_RadioStaticSquelch__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        uint OLD_SP = c.SP;
        c.SP -= 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, OLD_SP);
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 counts slots from 0, S2 is the -1 sentinel, and S0 walks the handle words.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        psm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint VAL;
        c.S0 = VAL = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint A = c.S0;
        c.S0 -= 0x1C38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -7224, c.S0, A);
        psm.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        // S0 moves 4 bytes only when another slot remains, and leaves the loop after slot 1.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = A = psm.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            // SNDstop receives the handle in A0, and the word is set to -1 afterwards, whatever
            // SNDstop returns.
            if (c.A0 != c.S2) {
                c.RA = VAL = 0x8009A0A4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDstop(c, m);
                psm.WriteU32(c.S0, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0, c.S2);
            }
            uint BY = c.S1;
            c.S1 = A = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, BY);
            uint DO = c.S1;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, DO);
            if (c.V0 == 0) break;
            uint IF = c.S0;
            c.S0 = A = c.S0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, IF);
        }
        // This step is discarded, because S0 is restored from the stack just below.
        uint IN = c.S0;
        c.S0 = A = c.S0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, IN);
        c.RA = A = psm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = A = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = A = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = A = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint IS = c.SP;
        c.SP += 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, IS);
    }
    /// 0x8009A0D0
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(888)]
    public static void func_8009A0D0(CpuContext c, IMemory m) {
        // A hook registered in slot 888 runs instead of func_8009A0D0_Orig.
        var hook = __HookSlots[888];
        if (hook is not null) {
            hook(c, m);
        } else {
            func_8009A0D0_Orig(c, m);
        }
    }

    /// 0x8009A0D0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A0D0_Orig(CpuContext c, IMemory m) {
        // Initializes the 32-byte record at A0 with fixed values and uses no stack frame. Offset
        // 16 is not written and keeps whatever it held before.
        PSMemory psm = (PSMemory)m;
        c.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Words at +0, +8 and +12 become 0, and words at +4, +20 and +24 become -1.
        psm.WriteU32(c.A0, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
        psm.WriteU32(c.A0 + 4, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 4, c.V1);
        psm.WriteU32(c.A0 + 24, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 24, c.V1);
        psm.WriteU32(c.A0 + 8, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8, 0u);
        psm.WriteU32(c.A0 + 12, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 12, 0u);
        // Bytes at +28, +29 and +31 become 0, and the byte at +30 becomes 2.
        psm.WriteU8(c.A0 + 28, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 28, 0u);
        psm.WriteU8(c.A0 + 29, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 29, 0u);
        psm.WriteU8(c.A0 + 30,(byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 30, c.V0);
        psm.WriteU8(c.A0 + 31,(byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 31, 0u);
        psm.WriteU32(c.A0 + 20, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 20, c.V1);
    }
    
}
