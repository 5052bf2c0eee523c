/*
 * Audio-engine helpers that work only through the emulated MIPS register file in CpuContext and
 * guest memory in PSMemory; arguments go in A0 and return addresses in RA, as a guest caller would
 * set them. Each public method first checks its entry in __HookSlots and runs that delegate
 * instead of the matching _Orig body when one is set. The two wrappers around 0x8007CDDC and
 * 0x8007CE00 register and unregister the same guest address with the 100 Hz sound-server client
 * list. AudioEng_Pause__Fv and AudioEng_CleanUp__Fv both walk the two-word pointer table at
 * 0x8013DA28. CleanUp stops voices, purges blocks and zeroes those slots, so a later Pause finds a
 * null first slot and does nothing. When Pgxp.CpuTracking is on, each register or memory change is
 * mirrored to PgxpCpu right after it happens.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Hook dispatcher for slot 571. A non-null delegate fully replaces func_8007CDDC_Orig, so
        /// the _Orig body never runs and any registration it makes is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(571)]
        public static void func_8007CDDC(CpuContext c, IMemory m) {
            var hook = __HookSlots[571];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_8007CDDC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007CDDC_Orig(CpuContext c, IMemory m) {
            // The cast assumes the IMemory passed in is a PSMemory, since the body needs its typed
            // word and byte accessors.
            var mem = (PSMemory)m;
            uint prevSp = c.SP;
            // Opens a 0x18-byte guest stack frame, whose only used slot is SP+0x10 for RA. The
            // frame must be popped by the same amount at the end, or the caller's SP is left off
            // by 0x18.
            c.SP = c.SP - 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, prevSp);
            c.A0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            mem.WriteU32(c.SP + 0x10u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
            uint prevA0 = c.A0;
            // Worked value: 0x80080000 - 0x3E34 = 0x8007C1CC. This address is the single argument
            // passed in A0.
            c.A0 = c.A0 - 0x3E34u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0x3E34), c.A0, prevA0);
            // RA is loaded with the guest return address before the call, as a jal would, so the
            // caller's RA has to be spilled to the stack first and reloaded afterwards.
            c.RA = 0x8007CDF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDserveradd100hzclient(c, m);
            c.RA = mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
            uint savedSp = c.SP;
            c.SP = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, savedSp);
        }
        /// <summary>
        /// Hook dispatcher for slot 572. This is the counterpart of func_8007CDDC and uses the same
        /// A0 value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(572)]
        public static void func_8007CE00(CpuContext c, IMemory m) {
            var hook = __HookSlots[572];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_8007CE00_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007CE00_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint prevSp = c.SP;
            c.SP = c.SP - 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, prevSp);
            c.A0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            mem.WriteU32(c.SP + 0x10u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
            uint prevA0 = c.A0;
            // A0 ends up as 0x8007C1CC, the same address that func_8007CDDC_Orig adds. Removal
            // only matches the client that was added if both constants stay in step.
            c.A0 = c.A0 - 0x3E34u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0x3E34), c.A0, prevA0);
            c.RA = 0x8007CE14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDserverremove100hzclient(c, m);
            c.RA = mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
            uint savedSp = c.SP;
            c.SP = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, savedSp);
        }
        /// <summary>
        /// Hook dispatcher for slot 573. When a hook is set, the channel reset below is skipped
        /// entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(573)]
        public static void AudioEng_Pause__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[573];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AudioEng_Pause__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioEng_Pause__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // A2 counts the processed table slots, T0 holds the status value 15 that is compared
            // below, and A3 holds the 0x1000 value written into each reset entry.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.T0 = 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.A3 = 0x1000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint prevA1 = c.A1;
            // A1 = 0x80140000 - 0x25D8 = 0x8013DA28. This is the start of the pointer table that
            // AudioEng_CleanUp__Fv also clears.
            c.A1 = c.A1 - 0x25D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-0x25D8), c.A1, prevA1);
            while (true) {
                // Gives pending guest interrupts a chance to run on each pass of the loop.
                Interrupts.Poll(c, m);
                // The A2 < 2 bound limits the walk to the table's two word slots, 0x8013DA28 and
                // 0x8013DA2C.
                c.V0 = ((int)(c.A2) < (int)(2)) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)2), c.V0, c.A2);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                // A null slot ends the whole walk, so a later slot is never visited after an empty
                // one.
                if (c.A0 == 0u) {
                    break;
                }
                c.V0 = (uint)mem.ReadU8(c.A0 + 0x11Bu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The ring index is checked only when byte 0x11B equals 15.
                if (c.V0 == c.T0) {
                    c.V0 = (uint)mem.ReadU8(c.A0 + 0x11Au);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint stepValue = c.V0;
                    c.V0 = c.V0 + 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, stepValue);
                    uint parityValue = c.V0;
                    c.V0 = c.V0 & 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x1), c.V0, parityValue);
                    // (index + 1) & 1 is nonzero exactly when the index at 0x11A is even. In that
                    // case the walk stops for every remaining slot without resetting anything,
                    // whereas an odd index falls through to the reset.
                    if (c.V0 != 0u) {
                        break;
                    }
                }
                // Byte 0x11A is the current ring index. It is read again because V0 was
                // overwritten by the parity test, or by the 0x11B read when that test was skipped.
                c.V0 = (uint)mem.ReadU8(c.A0 + 0x11Au);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint slotAddress = c.A1;
                c.A1 = c.A1 + 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x4), c.A1, slotAddress);
                uint index = c.V0;
                // The next four steps compute index * 12 + 0x5A as ((i << 1) + i) << 2 + 0x5A. For
                // example, i = 2 gives 6, then 24 = 0x18, then 0x72, so the entry sits at A0 +
                // 0x72.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, index);
                uint doubled = c.V1;
                uint single = c.V0;
                c.V1 = doubled + single;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, doubled, single);
                uint tripled = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tripled);
                uint entryOffset = c.V1;
                c.V1 = c.V1 + 0x5Au;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x5A), c.V1, entryOffset);
                uint channelBase = c.A0;
                uint fieldOffset = c.V1;
                c.V1 = channelBase + fieldOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, channelBase, fieldOffset);
                // The stores below fill all twelve bytes of the entry: halfwords at +0, +4, +6 and
                // +8 become 0, bytes +0xA and +0xB become 0, and the halfword at +2 becomes
                // 0x1000.
                mem.WriteU16(c.V1, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1, 0u);
                mem.WriteU16(c.V1 + 0x8u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x8u, 0u);
                mem.WriteU16(c.V1 + 0x2u, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V1 + 0x2u, c.A3);
                mem.WriteU8(c.V1 + 0xBu, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0xBu, 0u);
                mem.WriteU8(c.V1 + 0xAu, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0xAu, 0u);
                mem.WriteU16(c.V1 + 0x6u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x6u, 0u);
                mem.WriteU16(c.V1 + 0x4u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x4u, 0u);
                // The index byte is read again after the stores because V0 was not kept. With
                // index 15 the entry spans A0+0x10E to A0+0x119, which ends just below the index
                // byte itself.
                c.V0 = (uint)mem.ReadU8(c.A0 + 0x11Au);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint count = c.A2;
                c.A2 = c.A2 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x1), c.A2, count);
                uint nextIndex = c.V0;
                c.V0 = c.V0 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, nextIndex);
                uint wrapped = c.V0;
                // The & 0xF mask wraps the index through sixteen entries, so 15 + 1 becomes 0 and
                // the next pause resets the entry at A0+0x5A.
                c.V0 = c.V0 & 0xFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xF), c.V0, wrapped);
                mem.WriteU8(c.A0 + 0x11Au, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x11Au, c.V0);
            }
        }
        /// <summary>
        /// Hook dispatcher for slot 574. Without a hook, the call reaches func_8007CED4_Orig, whose
        /// body is empty and changes no registers or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(574)]
        public static void func_8007CED4(CpuContext c, IMemory m) {
            var hook = __HookSlots[574];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_8007CED4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007CED4_Orig(CpuContext c, IMemory m) {
        }
        /// <summary>
        /// Hook dispatcher for slot 575. When a hook is set, none of the stop, purge or
        /// slot-clearing steps below run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(575)]
        public static void AudioEng_CleanUp__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[575];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AudioEng_CleanUp__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioEng_CleanUp__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint prevSp = c.SP;
            // Opens a 0x30-byte frame that holds S0 through S5 and RA. All of them are restored in
            // reverse at the end, because the loops use S registers as their working state.
            c.SP = c.SP - 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x30), c.SP, prevSp);
            mem.WriteU32(c.SP + 0x20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20u, c.S4);
            // S4 = 0xFFFFFFFF serves as the "no sound" marker. It is compared before each SNDstop
            // call and written back once a voice has been stopped.
            c.S4 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            mem.WriteU32(c.SP + 0x24u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x24u, c.S5);
            c.S5 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            uint prevS5 = c.S5;
            // S5 is fixed at the table base 0x8013DA28, and S3 walks the slots from that base.
            c.S5 = c.S5 - 0x25D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)-0x25D8), c.S5, prevS5);
            mem.WriteU32(c.SP + 0x1Cu, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1Cu, c.S3);
            c.S3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
            mem.WriteU32(c.SP + 0x28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28u, c.RA);
            mem.WriteU32(c.SP + 0x18u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18u, c.S2);
            mem.WriteU32(c.SP + 0x14u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
            mem.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                uint tableBase = c.S5;
                c.V0 = c.S5 + 0x8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)0x8), c.V0, tableBase);
                uint slotAddress = c.S3;
                uint tableEnd = c.V0;
                // The signed compare of S3 against S5 + 8 gives the right order here because both
                // addresses have the top bit set. S3 moves from 0x8013DA28 to 0x8013DA2C and stops
                // at 0x8013DA30 after two slots.
                c.V0 = ((int)(slotAddress) < (int)(tableEnd)) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, slotAddress, tableEnd);
                if (c.V0 == 0u) {
                    break;
                }
                c.S2 = mem.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S3, c.S2);
                // A zero slot ends the cleanup, so any later slot keeps its pointer.
                if (c.S2 == 0u) {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    break;
                }
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // S0 steps through the block S2 in 12-byte strides, with S1 counting the strides.
                // There are 16 of them, so the loop visits words at S2+0x1E4+12k and S2+0x2A4+12k
                // for k = 0 to 15.
                c.S0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S0 + 0x1E4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1E4u, c.A0);
                    // The word at +0x2A4 is checked and stopped only when the word at +0x1E4 in
                    // the same stride is not the marker. If the +0x1E4 word already holds the
                    // marker, the +0x2A4 word is left as it is.
                    if (c.A0 != c.S4) {
                        c.RA = 0x8007CF48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SNDstop(c, m);
                        // A0 is reloaded here because SNDstop takes its handle in A0 and the call
                        // may have changed that register.
                        c.A0 = mem.ReadU32(c.S0 + 0x2A4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x2A4u, c.A0);
                        if (c.A0 != c.S4) {
                            c.RA = 0x8007CF60u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SNDstop(c, m);
                        }
                        // Both words are set to the marker only after the stops, so a second
                        // cleanup of the same block skips these voices.
                        mem.WriteU32(c.S0 + 0x1E4u, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 0x1E4u, c.S4);
                        mem.WriteU32(c.S0 + 0x2A4u, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 0x2A4u, c.S4);
                    }
                    uint voiceCount = c.S1;
                    c.S1 = c.S1 + 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1), c.S1, voiceCount);
                    // The count is taken after incrementing, so the loop runs for strides 0
                    // through 15 and then exits. At that point S0 addresses stride 15.
                    c.V0 = ((int)(c.S1) < (int)(0x10)) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x10), c.V0, c.S1);
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint voiceAddress = c.S0;
                    c.S0 = c.S0 + 0xCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xC), c.S0, voiceAddress);
                }
                uint lastVoice = c.S0;
                c.S0 = c.S0 + 0xCu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xC), c.S0, lastVoice);
                // The pointer at +0x36C is read and purged while the block at S2 is still intact.
                // The block itself is purged only after that.
                c.A0 = mem.ReadU32(c.S2 + 0x36Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x36Cu, c.A0);
                c.RA = 0x8007CF84u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 0x8007CF8Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                // Zeroing the slot makes later table walks stop at it. AudioEng_Pause__Fv will
                // then see null and return.
                mem.WriteU32(c.S3, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3, 0u);
                uint clearedSlot = c.S3;
                c.S3 = c.S3 + 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x4), c.S3, clearedSlot);
            }
            // Restores RA and S5 through S0 from the offsets where they were saved, then pops the
            // 0x30-byte frame.
            c.RA = mem.ReadU32(c.SP + 0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28u, c.RA);
            c.S5 = mem.ReadU32(c.SP + 0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x24u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
            uint savedSp = c.SP;
            c.SP = c.SP + 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x30), c.SP, savedSp);
        }
        /// <summary>
        /// Hook dispatcher for slot 576. It follows the same rule as the others: a non-null
        /// delegate replaces the call to AudioTrk_Reset__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(576)]
        public static void AudioTrk_Reset__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[576];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AudioTrk_Reset__Fv_Orig(c, m);
        }
    }
}
