/*
 * Sets up sound sample loading: LoadFESamples and LoadGameSamples each build a file name in a
 * stack buffer and pass it to AudioCmn_LoadBank__FPci, while InitChannelArray fills a fixed table
 * in emulated RAM with -1. Each public entry point first checks its slot in __HookSlots and, when
 * a hook is registered, runs the hook instead of the matching _Orig body. The _Orig bodies work on
 * the CpuContext registers and PSMemory using the MIPS calling convention: arguments go in A0–A3,
 * RA holds the return address, and S0, S1 and RA are saved in a stack frame and restored before
 * returning. When Pgxp.CpuTracking is on, each register or memory step is also reported to PgxpCpu
 * with MIPS register numbers (4 = A0, 29 = SP, 31 = RA).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// NoInlining keeps every call going through this method, so the hook check below runs each
        /// time; 511 is the index read from __HookSlots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(511)]
        public static void AudioCmn_LoadFESamples__Fv(CpuContext c, IMemory m) {
            // The slot is read on every call, so a hook installed or removed at run time takes
            // effect on the next call.
            Action<CpuContext, IMemory> h = __HookSlots[511];
            // A registered hook fully replaces the _Orig body, which then runs only if the hook
            // calls it.
            if (h != null) { h(c, m); return; }
            AudioCmn_LoadFESamples__Fv_Orig(c, m);
        }
        /// <summary>
        /// Builds the name in a 104-byte buffer at SP+16 and loads the bank with second argument 0.
        /// The frame runs to SP+128, with RA saved at SP+120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_LoadFESamples__Fv_Orig(CpuContext c, IMemory m) {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory ram = (PSMemory)m;
            uint _tmp0;
            _tmp0 = c.SP;
            // Reserves a 128-byte frame; the exit path adds the same 128 back so the caller's SP
            // is restored.
            c.SP = c.SP - 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, _tmp0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A1 is a word read from a fixed address. It becomes the second argument of
            // func_800E6714, and the buffer is the first.
            c.A1 = ram.ReadU32(c.V0 + 30608);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 30608, c.A1);
            // RA is saved before the first call because each call below overwrites it.
            ram.WriteU32(c.SP + 120, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 120, c.RA);
            uint _tmp1;
            _tmp1 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp1);
            // The constant placed in RA before each call is the return address the callee sees;
            // nothing in this method reads it back.
            c.RA = 2147975432;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            uint _tmp2;
            _tmp2 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp2);
            // A1 = 2148794368 - 9864 is the string address passed to strcat along with the buffer.
            // LoadGameSamples uses an address 28 bytes further on.
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint _tmp3;
            _tmp3 = c.A1;
            c.A1 = c.A1 - 9864;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -9864, c.A1, _tmp3);
            c.RA = 2147975448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strcat(c, m);
            uint _tmp4;
            _tmp4 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp4);
            // Second argument 0 for AudioCmn_LoadBank__FPci; LoadGameSamples passes 3.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147975460;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_LoadBank__FPci(c, m);
            // RA is restored before SP, while the frame is still addressable at SP+120.
            c.RA = ram.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 120, c.RA);
            uint _tmp5;
            _tmp5 = c.SP;
            c.SP = c.SP + 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, _tmp5);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(512)]
        public static void AudioCmn_LoadGameSamples__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[512];
            if (h != null) { h(c, m); return; }
            AudioCmn_LoadGameSamples__Fv_Orig(c, m);
        }
        /// <summary>
        /// Starts the audio engine from one or two table entries and calls func_8007CDDC. It then
        /// builds a bank name from a base string, a fixed suffix and one of eleven copied words
        /// chosen by index, loads that bank with argument 3, and stores -2 and -3 into two fixed
        /// words. The 184-byte frame holds the name buffer at SP+16, the copied word table at
        /// SP+120, and S0, S1 and RA at SP+168, 172 and 176.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_LoadGameSamples__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            uint _tmp0;
            _tmp0 = c.SP;
            c.SP = c.SP - 184;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -184, c.SP, _tmp0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S0 and S1 are callee-saved, so they are stored before use and restored at the end;
            // their values survive the AudioEng_StartUp calls.
            ram.WriteU32(c.SP + 168, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 168, c.S0);
            uint _tmp1;
            _tmp1 = c.V0;
            // S0 points at a block at 2148597760 + 17572; offsets 12, 980 and 1160 of that block
            // are read below.
            c.S0 = c.V0 + 17572;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 17572, c.S0, _tmp1);
            ram.WriteU32(c.SP + 176, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 176, c.RA);
            ram.WriteU32(c.SP + 172, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172, c.S1);
            c.V0 = ram.ReadU32(c.S0 + 980);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 980, c.V0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            uint _tmp2;
            _tmp2 = c.V0;
            // A1 = (V0 << 2) + V0, which is 5 × V0, so table entries at S1 are 5 bytes apart; a
            // value of 3 gives S1 + 15.
            c.A1 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, _tmp2);
            uint _tmp3;
            uint _tmp4;
            _tmp3 = c.A1;
            _tmp4 = c.V0;
            c.A1 = _tmp3 + _tmp4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _tmp3, _tmp4);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp5;
            _tmp5 = c.V0;
            // S1 is the base of that 5-byte-stride table, at 2148597760 + 17148.
            c.S1 = c.V0 + 17148;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 17148, c.S1, _tmp5);
            uint _tmp6;
            uint _tmp7;
            _tmp6 = c.A1;
            _tmp7 = c.S1;
            c.A1 = _tmp6 + _tmp7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, _tmp6, _tmp7);
            // First start-up call, with A0 = 0 and A1 = the entry chosen by the word at S0+980.
            c.RA = 2147975532;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioEng_StartUp__FiPc(c, m);
            c.V1 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A second start-up call with A0 = 1 happens only when the word at S0+12 equals 1;
            // otherwise A0 is only set to 1.
            if (c.V1 != c.V0) {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Uses the same 5-byte-stride lookup, indexed here by the word at S0+1160.
                c.V0 = ram.ReadU32(c.S0 + 1160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1160, c.V0);
                uint _tmp8;
                _tmp8 = c.V0;
                c.A1 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, _tmp8);
                uint _tmp9;
                uint _tmp10;
                _tmp9 = c.A1;
                _tmp10 = c.V0;
                c.A1 = _tmp9 + _tmp10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _tmp9, _tmp10);
                uint _tmp11;
                uint _tmp12;
                _tmp11 = c.A1;
                _tmp12 = c.S1;
                c.A1 = _tmp11 + _tmp12;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, _tmp11, _tmp12);
                c.RA = 2147975572;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioEng_StartUp__FiPc(c, m);
            }
            c.RA = 2147975580;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8007CDDC(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Same word and same func_800E6714 call as in LoadFESamples, applied to the name
            // buffer at SP+16.
            c.A1 = ram.ReadU32(c.V0 + 30608);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 30608, c.A1);
            uint _tmp13;
            _tmp13 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp13);
            c.RA = 2147975596;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            uint _tmp14;
            _tmp14 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp14);
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint _tmp15;
            _tmp15 = c.A1;
            // The suffix string for this bank is at 2148794368 - 9836.
            c.A1 = c.A1 - 9836;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -9836, c.A1, _tmp15);
            c.RA = 2147975612;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strcat(c, m);
            uint _tmp16;
            _tmp16 = c.SP;
            // V1 is the destination at SP+120 and V0 the source at 2147811328 + 24256. A0 = source
            // + 32 is the stop address.
            c.V1 = c.SP + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 120, c.V1, _tmp16);
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp17;
            _tmp17 = c.V0;
            c.V0 = c.V0 + 24256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24256, c.V0, _tmp17);
            uint _tmp18;
            _tmp18 = c.V0;
            c.A0 = c.V0 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 32, c.A0, _tmp18);
            // Copies 16 bytes per pass and stops once the source reaches A0. Pass one copies bytes
            // 0–15; pass two copies bytes 16–31 and breaks with V0 = source + 32, before V1
            // advances.
            while (true) {
                // Interrupts are polled once per pass so they are still serviced while the loop
                // runs.
                Interrupts.Poll(c, m);
                c.A2 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                c.A3 = ram.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 4, c.A3);
                c.T0 = ram.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8, c.T0);
                c.T1 = ram.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 12, c.T1);
                ram.WriteU32(c.V1, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
                ram.WriteU32(c.V1 + 4, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 4, c.A3);
                ram.WriteU32(c.V1 + 8, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 8, c.T0);
                ram.WriteU32(c.V1 + 12, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 12, c.T1);
                uint _tmp19;
                _tmp19 = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, _tmp19);
                if (c.V0 == c.A0) break;
                uint _tmp20;
                _tmp20 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, _tmp20);
            }
            // After the break V1 still points at the last 16-byte block, so it is advanced here
            // and three more words (bytes 32–43) are copied. That gives 44 bytes, eleven words, at
            // SP+120 through SP+163.
            uint _tmp21;
            _tmp21 = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, _tmp21);
            c.A2 = ram.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
            c.A3 = ram.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 4, c.A3);
            c.T0 = ram.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8, c.T0);
            ram.WriteU32(c.V1, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
            ram.WriteU32(c.V1 + 4, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 4, c.A3);
            ram.WriteU32(c.V1 + 8, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 8, c.T0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 2148597760 + 17632 is an index into the copied words. It is multiplied
            // by 4 and added to SP, and the word at SP+120 plus that offset is read, so index 2
            // reads SP+128. Indices 0–10 fall within the copied words.
            c.V0 = ram.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17632, c.V0);
            uint _tmp22;
            _tmp22 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp22);
            uint _tmp23;
            uint _tmp24;
            _tmp23 = c.SP;
            _tmp24 = c.V0;
            c.V0 = _tmp23 + _tmp24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, _tmp23, _tmp24);
            c.A1 = ram.ReadU32(c.V0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 120, c.A1);
            uint _tmp25;
            _tmp25 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp25);
            c.RA = 2147975728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The selected word is passed as A1, with the buffer as A0.
            strcat(c, m);
            uint _tmp26;
            _tmp26 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _tmp26);
            // The bank is loaded with second argument 3.
            c.A1 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147975740;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_LoadBank__FPci(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp27;
            _tmp27 = c.V0;
            // V0 = 2148597760 - 1172. The stores below write -2 (4294967294 as unsigned) at V0+60
            // and -3 (4294967293) at V0+24.
            c.V0 = c.V0 - 1172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1172, c.V0, _tmp27);
            c.V1 = 4294967294;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU32(c.V0 + 60, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 60, c.V1);
            c.V1 = 4294967293;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU32(c.V0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24, c.V1);
            // Restores registers in reverse order of the saves, then releases the 184-byte frame.
            c.RA = ram.ReadU32(c.SP + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 176, c.RA);
            c.S1 = ram.ReadU32(c.SP + 172);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 172, c.S1);
            c.S0 = ram.ReadU32(c.SP + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 168, c.S0);
            uint _tmp28;
            _tmp28 = c.SP;
            c.SP = c.SP + 184;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 184, c.SP, _tmp28);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(513)]
        public static void AudioCmn_InitChannelArray__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[513];
            if (h != null) { h(c, m); return; }
            AudioCmn_InitChannelArray__Fv_Orig(c, m);
        }
        /// <summary>
        /// Writes -1 into both words of 71 consecutive 8-byte entries starting at 2148597760 -
        /// 1088, 568 bytes in all, then stores -1 in the word at GP+400. It uses no stack frame and
        /// makes no calls, so RA and SP are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_InitChannelArray__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // 4294967295 is -1 as a signed 32-bit value and is the fill for every word.
            c.A1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp0;
            _tmp0 = c.V0;
            c.V1 = c.V0 - 1088;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1088, c.V1, _tmp0);
            while (true) {
                Interrupts.Poll(c, m);
                ram.WriteU32(c.V1, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1, c.A1);
                ram.WriteU32(c.V1 + 4, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 4, c.A1);
                uint _tmp1;
                _tmp1 = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _tmp1);
                uint _tmp2;
                _tmp2 = c.A0;
                // Compares the count after its increment with 71, signed. After the first pass A0
                // = 1, and the loop ends when A0 reaches 71, once 71 entries are written.
                c.V0 = (((int)c.A0 < (int)(short)(71)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 71, c.V0, _tmp2);
                if (c.V0 == 0) break;
                uint _tmp3;
                _tmp3 = c.V1;
                c.V1 = c.V1 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, _tmp3);
            }
            // Only moves V1 past the last entry written; no memory is written through it.
            uint _tmp4;
            _tmp4 = c.V1;
            c.V1 = c.V1 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, _tmp4);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The address is relative to GP, so the word written depends on GP's value at the time
            // of the call.
            ram.WriteU32(c.GP + 400, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 400, c.V0);
            return;
        }
        /// <summary>
        /// Hook dispatch for slot 514; when no hook is set, it forwards the same context and memory
        /// to scaleFrequency__Fiii_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(514)]
        public static void scaleFrequency__Fiii(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[514];
            if (h != null) { h(c, m); return; }
            scaleFrequency__Fiii_Orig(c, m);
        }
    }
}
