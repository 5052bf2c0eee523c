using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Reads the word at GP+252 and leaves 0 or 1 in V0. When that word is nonzero, it puts
        /// channel number 41 or 42 in S0, may test a stored handle with SNDover, and passes S0 in
        /// A0 to freeVoiceChannel__Fi unless SNDover returns 0. A0 is the argument and V0 the
        /// result. RA and S0 live in a 24-byte frame and are restored before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_PlayerHornOff__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The word at GP+252 is a gate: when it is zero nothing is freed and V0 ends as 0.
            c.V0 = mem.ReadU32(c.GP + (uint)252);
            // Each Pgxp line mirrors the preceding register or memory operation into the PGXP
            // tracker, using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 16 = S0, 29 = SP, 31 =
            // RA). It runs only while CpuTracking is on and changes no emulated register or
            // memory.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + (uint)252, c.V0);
            uint local_SP_2 = c.SP;
            // Frame layout: S0 saved at SP+16, RA at SP+20; the epilogue reads both back from
            // those slots.
            c.SP = c.SP - (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)-24)), c.SP, local_SP_2);
            mem.WriteU32(c.SP + (uint)20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)20, c.RA);
            // Set only when SNDover returns 0; it then skips both freeVoiceChannel__Fi and the
            // final V0 = 0, so V0 stays 1.
            bool voiceStillPlaying = false;
            if ((uint)(c.V0) == (uint)(0))
            {
                // S0 is saved on both arms because the else arm overwrites it, and the epilogue
                // reloads S0 from SP+16 on every path.
                mem.WriteU32(c.SP + (uint)16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + (uint)16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
                // Cleared only when A0 is nonzero and the word at base+17584 is not 1; otherwise
                // that word is read and tested again below.
                bool readFlagAgain = true;
                // Channel choice: an A0 of 0 always gives channel 41; a nonzero A0 gives 42 only
                // when the word at base+17584 equals 1, otherwise 41.
                if ((uint)(c.A0) == (uint)(0))
                {
                    // Branch delay slot: li $s0,41
                    c.S0 = (uint)41;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                else
                {
                    // Branch delay slot: li $s0,41
                    c.S0 = (uint)41;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    // 2148597760 serves as a common base; offsets such as 17584, 3232, -1088 below
                    // are added to it.
                    c.V0 = (uint)2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.V0 + (uint)17584);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + (uint)17584, c.V1);
                    // Branch delay slot: li $v0,1
                    c.V0 = (uint)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // If the word is 1, S0 becomes 42 and readFlagAgain stays true, so the word is
                    // read again below and checkVoice is cleared; e.g. A0 = 1 with the word equal
                    // to 1 frees channel 42 with no SNDover query.
                    if ((uint)(c.V1) == (uint)(c.V0))
                    {
                        c.V1 = (uint)2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // Branch delay slot: li $s0,42
                        c.S0 = (uint)42;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                    else
                    {
                        // V1 is loaded with the base here too because the checkVoice block adds
                        // 3232 to it.
                        c.V1 = (uint)2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        readFlagAgain = false;
                    }
                }
                // Cleared when the word at base+17584 is 1, which sends control straight to
                // freeing the channel.
                bool checkVoice = true;
                if (readFlagAgain)
                {
                    c.V0 = (uint)2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.V0 + (uint)17584);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + (uint)17584, c.V1);
                    // Branch delay slot: li $v0,1
                    c.V0 = (uint)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if ((uint)(c.V1) == (uint)(c.V0))
                    {
                        c.V1 = (uint)2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        checkVoice = false;
                    }
                    else
                    {
                        c.V1 = (uint)2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                }
                if (checkVoice)
                {
                    // Two-level lookup: the word at base+3232+A0*4 is a pointer, the word at that
                    // pointer+648 is a second pointer, and the word it points to must equal 20 for
                    // the stored handle to be checked. For example, A0 = 1 reads base+3236.
                    uint local_V1_2 = c.V1;
                    c.V1 = c.V1 + (uint)3232;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(3232)), c.V1, local_V1_2);
                    uint local_A0_2 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, local_A0_2);
                    uint local_V0_3 = c.V0;
                    uint local_V1_3 = c.V1;
                    c.V0 = local_V0_3 + local_V1_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, local_V0_3, local_V1_3);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + (uint)648);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)648, c.V0);
                    c.V1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    c.V0 = (uint)20;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Any value other than 20 skips the handle test and falls through to freeing
                    // the channel.
                    if ((uint)(c.V1) != (uint)(c.V0))
                    {
                        c.V0 = (uint)2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = (uint)2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint local_V0_7 = c.V0;
                        // Handle slots are 8 bytes apart starting at base-1088, indexed by S0:
                        // channel 41 reads base-760 (41*8 = 328, 328-1088 = -760) and channel 42
                        // reads base-752.
                        c.V0 = c.V0 - (uint)1088;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)-1088)), c.V0, local_V0_7);
                        uint local_S0_5 = c.S0;
                        c.V1 = c.S0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, local_S0_5);
                        uint local_V1_7 = c.V1;
                        uint local_V0_8 = c.V0;
                        c.V1 = local_V1_7 + local_V0_8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, local_V1_7, local_V0_8);
                        c.A0 = mem.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                        c.V0 = (uint)0xffffffff;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A slot holding 0xffffffff skips SNDover and goes on to freeing the
                        // channel.
                        if ((uint)(c.A0) != (uint)(c.V0))
                        {
                            // RA is set to a fixed return address before each call, so callees
                            // that read or save RA see the value the emulated call would leave.
                            c.RA = (uint)2147983464;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SNDover(c, m);
                            // SNDover receives the slot's word in A0. A result of 0 keeps the
                            // channel and returns 1; any other result frees the channel and
                            // returns 0.
                            if ((uint)(c.V0) == (uint)(0))
                            {
                                // Branch delay slot: li $v0,1
                                c.V0 = (uint)1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                voiceStillPlaying = true;
                            }
                            else
                            {
                                // Branch delay slot: li $v0,1
                                c.V0 = (uint)1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                }
                // Reached whenever the gate word is nonzero and SNDover did not return 0,
                // including the direct paths that skip the lookup.
                if (!voiceStillPlaying)
                {
                    // Branch delay slot: move $a0,$s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = (uint)2147983480;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    freeVoiceChannel__Fi(c, m);
                }
            }
            // Also taken when the gate word is zero, so V0 is 0 in that case as well.
            if (!voiceStillPlaying)
            {
                // Branch delay slot: move $v0,$zero
                c.V0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + (uint)20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)20, c.RA);
            // S0 is restored here because it was overwritten with the channel number; the caller
            // gets its own value back.
            c.S0 = mem.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
            uint local_SP_9 = c.SP;
            c.SP = c.SP + (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)24)), c.SP, local_SP_9);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(527)]
        public static void AudioCmn_PlayFESFX__Fi(CpuContext c, IMemory m)
        {
            // If a delegate is registered in hook slot 527, it runs in place of the _Orig body
            // with the same context and memory; otherwise the _Orig body runs. The wrappers for
            // slots 528 to 530 follow the same pattern.
            var __h = __HookSlots[527]; if (__h != null) { __h(c, m); return; }
            AudioCmn_PlayFESFX__Fi_Orig(c, m);
        }

        /// <summary>
        /// Forwards A0 unchanged and fixes A1 at 127 before calling AudioCmn_PlayFESFXVol__Fii; RA
        /// is kept at SP+16 across that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_PlayFESFX__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint local_SP_2 = c.SP;
            c.SP = c.SP - (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)-24)), c.SP, local_SP_2);
            mem.WriteU32(c.SP + (uint)16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)16, c.RA);
            // Branch delay slot: li $a1,0x7f
            c.A1 = (uint)127;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = (uint)2147983516;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_PlayFESFXVol__Fii(c, m);
            c.RA = mem.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)16, c.RA);
            uint local_SP_10 = c.SP;
            c.SP = c.SP + (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)24)), c.SP, local_SP_10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(528)]
        public static void AudioCmn_PlayFESFXVol__Fii(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[528]; if (__h != null) { __h(c, m); return; }
            AudioCmn_PlayFESFXVol__Fii_Orig(c, m);
        }

        /// <summary>
        /// Builds a parameter block at SP+16, lets SNDplaysetdef fill it first, then overwrites
        /// several fields and passes the same block to SNDplay. Afterwards it adds one to the word
        /// at GP+296. A0 and A1 are moved into S1 and S0 so they are still available after the
        /// first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_PlayFESFXVol__Fii_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint local_SP_2 = c.SP;
            c.SP = c.SP - (uint)56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)-56)), c.SP, local_SP_2);
            // Frame layout: the block starts at SP+16, and S0, S1 and RA are saved at SP+40, SP+44
            // and SP+48.
            mem.WriteU32(c.SP + (uint)44, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)44, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + (uint)40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)40, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + (uint)48, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)48, c.RA);
            uint local_SP_22 = c.SP;
            c.A0 = c.SP + (uint)16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)((uint)16)), c.A0, local_SP_22);
            c.RA = (uint)2147983564;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SNDplaysetdef gets the block address in A0; the stores after it overwrite whatever
            // it wrote at offsets +16, +20, +23, +24, +25 and +27.
            SNDplaysetdef(c, m);
            uint local_S0_9 = c.S0;
            // A1*16 - A1 and then <<3 gives A1*120 without a multiply: A1 = 127 gives 1905, then
            // 15240.
            c.V0 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, local_S0_9);
            uint local_V0_15 = c.V0;
            uint local_S0_10 = c.S0;
            c.V0 = local_V0_15 - local_S0_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, local_V0_15, local_S0_10);
            c.V1 = mem.ReadU32(c.GP + (uint)268);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + (uint)268, c.V1);
            uint local_V0_17 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, local_V0_17);
            uint local_V1_13 = c.V1;
            uint local_V0_18 = c.V0;
            { long __prod = (long)(int)local_V1_13 * (long)(int)local_V0_18; c.LO = (uint)__prod;                 c.HI = (uint)(__prod >> 32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, local_V1_13, local_V0_18, true);
            uint local_SP_29 = c.SP;
            c.A0 = c.SP + (uint)16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)((uint)16)), c.A0, local_SP_29);
            // The block's first word receives the caller's original A0.
            mem.WriteU32(c.SP + (uint)16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)16, c.S1);
            mem.WriteU8(c.SP + (uint)27, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (uint)27, (uint)0);
            c.V0 = (uint)2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A byte from base-1172 is copied into block byte +20 below.
            c.V1 = mem.ReadU8(c.V0 - (uint)1172);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = (uint)64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 64 goes into both +25 and +23; +27 was set to 0 above.
            mem.WriteU8(c.SP + (uint)25, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (uint)25, c.V0);
            mem.WriteU8(c.SP + (uint)23, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (uint)23, c.V0);
            mem.WriteU8(c.SP + (uint)20, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (uint)20, c.V1);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            uint local_A2_6 = c.A2;
            // An arithmetic shift by 14 divides by 16384, rounding toward negative infinity. For
            // example, A1 = 127 and a GP+268 word of 128 give 15240*128 = 1950720, and 1950720 >>
            // 14 = 119. Only the low byte is stored, so results above 255 wrap.
            c.V0 = (uint)((int)c.A2 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 14, c.V0, local_A2_6);
            mem.WriteU8(c.SP + (uint)24, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (uint)24, c.V0);
            c.RA = (uint)2147983636;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDplay(c, m);
            // The counter at GP+296 is incremented once per call, after SNDplay returns.
            c.V0 = mem.ReadU32(c.GP + (uint)296);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + (uint)296, c.V0);
            c.RA = mem.ReadU32(c.SP + (uint)48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)48, c.RA);
            c.S1 = mem.ReadU32(c.SP + (uint)44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)44, c.S1);
            c.S0 = mem.ReadU32(c.SP + (uint)40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)40, c.S0);
            uint local_V0_35 = c.V0;
            c.V0 = c.V0 + (uint)1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)1)), c.V0, local_V0_35);
            mem.WriteU32(c.GP + (uint)296, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + (uint)296, c.V0);
            uint local_SP_33 = c.SP;
            c.SP = c.SP + (uint)56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)56)), c.SP, local_SP_33);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(529)]
        public static void AudioCmn_PlayWrongWaySFX__Fv(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[529]; if (__h != null) { __h(c, m); return; }
            AudioCmn_PlayWrongWaySFX__Fv_Orig(c, m);
        }

        /// <summary>
        /// Calls AudioCmn_PlaySound__Fiiiii with A0 = word at base-1136, A1 = 16, A2 = 0 and A3 =
        /// 127. The fifth argument, 64, goes in the stack slot at SP+16, where the MIPS convention
        /// puts arguments beyond the fourth. RA is saved at SP+24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_PlayWrongWaySFX__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint local_SP_2 = c.SP;
            c.SP = c.SP - (uint)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)-32)), c.SP, local_SP_2);
            c.V0 = (uint)64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The fifth argument is written before the call, since the callee reads it from the
            // caller's frame.
            mem.WriteU32(c.SP + (uint)16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)16, c.V0);
            c.V0 = (uint)2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Branch delay slot: li $a1,0x10
            c.A1 = (uint)16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // Branch delay slot: move $a2,$zero
            c.A2 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A0 = mem.ReadU32(c.V0 - (uint)1136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - (uint)1136, c.A0);
            mem.WriteU32(c.SP + (uint)24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)24, c.RA);
            c.A3 = (uint)127;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = (uint)2147983708;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_PlaySound__Fiiiii(c, m);
            c.RA = mem.ReadU32(c.SP + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)24, c.RA);
            uint local_SP_12 = c.SP;
            c.SP = c.SP + (uint)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)32)), c.SP, local_SP_12);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(530)]
        public static void AudioCmn_PlayPauseSound__Fi(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[530]; if (__h != null) { __h(c, m); return; }
            AudioCmn_PlayPauseSound__Fi_Orig(c, m);
        }
    }
}
