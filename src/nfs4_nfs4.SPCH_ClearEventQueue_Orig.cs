/*
 * Scans a table of 16 slots, 60 bytes apart, that starts at 0x80150000 - 0x6C64. A counter word at
 * the table base is decremented for each slot that gets freed. SPCH_ClearEventQueue_Orig frees
 * every occupied slot. iSPCH_ClearOldEvents_Orig frees only slots whose key compares below a
 * chosen slot's key, sparing any whose VoxEvent_GetKeepTillExpiresFlag is set.
 * SPCH_PlaySpeech_Orig plays a chosen speech, choosing one first if needed. Each public wrapper
 * runs a delegate from __HookSlots instead of its _Orig body when one is installed, and every
 * register change is mirrored into PgxpCpu while Pgxp.CpuTracking is on.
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
        /// <summary>
        /// Frees all 16 slots. A0 is the slot index and V1 the slot address. Each slot whose
        /// halfword at +8 is nonzero has it zeroed and the base counter decremented, so three
        /// occupied slots lower the counter by 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_ClearEventQueue_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = 0; // move a0,zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 0x80150000u; // lui a1,0x8015
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint at0 = c.A1;
            // 0x80150000 - 0x6C64 = 0x8014939C is the table base, and slot i lives at base + 60*i.
            c.V1 = c.A1 - 27748; // addiu v1,a1,-0x6C64
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)(-27748), c.V1, at0);
            while (true) {
                // Polling on every pass lets pending interrupts be serviced while the loop runs.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 + 8); // lhu v0,0x0008(v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 8, c.V0);
                // A zero halfword at +8 marks a free slot, so a slot that is already free never
                // decrements the counter a second time.
                if (c.V0 != 0) {
                    mem.WriteU16(c.V1 + 8, (ushort)(0)); // sh zero,0x0008(v1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 8, 0u);
                    // The counter is re-read from memory for each freed slot rather than held in a
                    // register.
                    c.V0 = mem.ReadU32(c.A1 - 27748); // lw v0,-0x6C64(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 27748, c.V0);
                    uint at1 = c.V0;
                    c.V0 = unchecked(c.V0 - 1); // addiu v0,v0,-0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, at1);
                    mem.WriteU32(c.A1 - 27748, c.V0); // sw v0,-0x6C64(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 27748, c.V0);
                }
                uint at2 = c.A0;
                c.A0++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, at2);
                uint at3 = c.A0;
                // The signed compare ends the loop once A0 reaches 16, after indices 0 to 15; V1
                // is not advanced on the exiting pass.
                c.V0 = unchecked((uint)((int)c.A0 < 16 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)16, c.V0, at3);
                if (c.V0 == 0) break;
                uint at4 = c.V1;
                c.V1 = c.V1 + 60; // addiu v1,v1,0x3C
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)60, c.V1, at4);
            }
            // V1 ends at base + 16*60 = base + 960, one stride past slot 15.
            uint at5 = c.V1;
            c.V1 = c.V1 + 60; // addiu v1,v1,0x3C
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)60, c.V1, at5);
        }

        /// <summary>
        /// Dispatches through hook slot 1780: an installed delegate runs in place of
        /// iSPCH_ClearOldEvents_Orig, which is then not called.
        /// </summary>
        [HookSlot(1780)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_ClearOldEvents(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> f = nfs4_nfs4.__HookSlots[1780];
            if (f != null) { f(c, m); return; }
            iSPCH_ClearOldEvents_Orig(c, m);
        }

        /// <summary>
        /// A0 selects a reference slot whose key is the word at +12 (major) and the halfword at +10
        /// (minor). Every other occupied slot with a lower key is freed unless its
        /// keep-till-expires flag is set. A slot that is not lower and whose event byte at +9 is
        /// 100 sets the word at table+4 to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_ClearOldEvents_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint atSp = c.SP;
            // Uses a 48-byte frame. S0 to S6 and RA are saved at SP+16 through SP+44 and restored
            // at the end, because the loop keeps its state in those registers across the call to
            // VoxEvent_GetKeepTillExpiresFlag.
            c.SP = c.SP - 48; // addiu sp,sp,-0x30
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, atSp);
            mem.WriteU32(c.SP + 36, c.S5); // sw s5,0x0024(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            mem.WriteU32(c.SP + 20, c.S1); // sw s1,0x0014(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 0x80150000u; // lui v0,0x8015
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 28, c.S3); // sw s3,0x001C(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            uint at0 = c.S3;
            c.V1 = c.S3 - 27748; // addiu v1,s3,-0x6C64
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, (short)(-27748), c.V1, at0);
            uint atShift = c.S5;
            // (S5 << 4) - S5 gives 15*S5, and << 2 then gives 60*S5, the byte offset of slot S5;
            // for example A0 = 2 gives 120, so V0 = base + 120.
            c.V0 = c.S5 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, atShift);
            uint at1 = c.V0;
            uint at2 = c.S5;
            c.V0 = unchecked(at1 - at2);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 21, c.V0, at1, at2);
            uint at3 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, at3);
            uint at4 = c.V0;
            uint at5 = c.V1;
            c.V0 = unchecked(at4 + at5);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, at4, at5);
            mem.WriteU32(c.SP + 32, c.S4); // sw s4,0x0020(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            c.S4 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
            mem.WriteU32(c.SP + 44, c.RA); // sw ra,0x002C(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 40, c.S6); // sw s6,0x0028(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
            mem.WriteU32(c.SP + 24, c.S2); // sw s2,0x0018(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S0); // sw s0,0x0010(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S2 and S6 hold the reference slot's key, which every other slot is compared against.
            c.S2 = mem.ReadU32(c.V0 + 12); // lw s2,0x000C(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 + 12, c.S2);
            c.S6 = mem.ReadU16(c.V0 + 10); // lhu s6,0x000A(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.V0 + 10, c.S6);
            c.S0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            // The flag at table+4 is cleared before the scan, so it ends as 1 only if this call
            // finds a qualifying slot.
            mem.WriteU32(c.S4 + 4, 0); // sw zero,0x0004(s4)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 4, 0u);
            while (true) {
                Interrupts.Poll(c, m);
                // The reference slot itself is skipped and is never freed by this call.
                if (c.S1 != c.S5) {
                    c.V0 = mem.ReadU16(c.S0 + 8); // lhu v0,0x0008(s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
                    if (c.V0 != 0) {
                        c.V1 = mem.ReadU32(c.S0 + 12); // lw v1,0x000C(s0)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
                        c.A0 = mem.ReadU16(c.S0 + 10); // lhu a0,0x000A(s0)
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 10, c.A0);
                        uint at6 = c.V1;
                        uint at7 = c.S2;
                        // A slot expires when its (word, halfword) key is lexicographically below
                        // the reference, using unsigned compares. With reference (5, 3), a slot at
                        // (4, 9) or (5, 2) expires, while (5, 3) or (6, 0) does not.
                        c.V0 = unchecked((uint)(at6 < at7 ? 1 : 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 18, c.V0, at6, at7);
                        bool expired = true;
                        if (c.V0 == 0) {
                            uint at8 = c.A0;
                            uint at9 = c.S6;
                            c.V0 = unchecked((uint)(at8 < at9 ? 1 : 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 22, c.V0, at8, at9);
                            // This is reached only when V1 >= S2, so expiry here needs an equal
                            // word and a smaller halfword.
                            expired = c.V1 == c.S2 && c.V0 != 0;
                        }
                        if (expired) {
                            // The word at +16 is passed in A0 to VoxEvent_GetKeepTillExpiresFlag,
                            // and RA is set to the emulated return address of the call.
                            c.A0 = mem.ReadU32(c.S0 + 16); // lw a0,0x0010(s0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16, c.A0);
                            c.RA = 0x800E81B8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            VoxEvent_GetKeepTillExpiresFlag(c, m);
                            uint at10 = c.V0;
                            // Only the low byte of the result counts. Zero frees the slot exactly
                            // as SPCH_ClearEventQueue_Orig does.
                            c.V0 = c.V0 & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, at10);
                            if (c.V0 == 0) {
                                mem.WriteU16(c.S0 + 8, (ushort)(0)); // sh zero,0x0008(s0)
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 8, 0u);
                                c.V0 = mem.ReadU32(c.S3 - 27748); // lw v0,-0x6C64(s3)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 - 27748, c.V0);
                                uint at11 = c.V0;
                                c.V0 = unchecked(c.V0 - 1); // addiu v0,v0,-0x1
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, at11);
                                mem.WriteU32(c.S3 - 27748, c.V0); // sw v0,-0x6C64(s3)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 - 27748, c.V0);
                            }
                        } else {
                            c.V0 = mem.ReadU32(c.S0 + 16); // lw v0,0x0010(s0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                            // Reads the byte at +9 of the event that the word at +16 points to,
                            // with sign extension. PGXP tracking of V1 is invalidated rather than
                            // modelled for this load.
                            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 9); // lb v1,0x0009(v0)
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 100;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // V0 is set to 1 either way but stored into table+4 only when that
                            // byte equals 100; once stored, nothing later in the loop clears it.
                            bool pending = c.V1 == c.V0;
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (pending) {
                                mem.WriteU32(c.S4 + 4, c.V0); // sw v0,0x0004(s4)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 4, c.V0);
                            }
                        }
                    }
                }
                uint at12 = c.S1;
                c.S1++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, at12);
                uint at13 = c.S1;
                // Uses the same 16-slot bound as the clear-queue loop, so S0 is not advanced past
                // slot 15 inside the loop.
                c.V0 = unchecked((uint)((int)c.S1 < 16 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)16, c.V0, at13);
                if (c.V0 == 0) break;
                uint at14 = c.S0;
                c.S0 = c.S0 + 60; // addiu s0,s0,0x3C
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)60, c.S0, at14);
            }
            uint at15 = c.S0;
            c.S0 = c.S0 + 60; // addiu s0,s0,0x3C
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)60, c.S0, at15);
            // Restores RA and S6 down to S0 from the frame offsets used at entry, then pops the 48
            // bytes.
            c.RA = mem.ReadU32(c.SP + 44); // lw ra,0x002C(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S6 = mem.ReadU32(c.SP + 40); // lw s6,0x0028(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
            c.S5 = mem.ReadU32(c.SP + 36); // lw s5,0x0024(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = mem.ReadU32(c.SP + 32); // lw s4,0x0020(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28); // lw s3,0x001C(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24); // lw s2,0x0018(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20); // lw s1,0x0014(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16); // lw s0,0x0010(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint atSpEnd = c.SP;
            c.SP = c.SP + 48; // addiu sp,sp,0x30
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, atSpEnd);
        }

        /// <summary>
        /// Dispatches through hook slot 1781: an installed delegate replaces SPCH_PlaySpeech_Orig
        /// entirely.
        /// </summary>
        [HookSlot(1781)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_PlaySpeech(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> f = nfs4_nfs4.__HookSlots[1781];
            if (f != null) { f(c, m); return; }
            SPCH_PlaySpeech_Orig(c, m);
        }

        /// <summary>
        /// The V0 returned by iSPCH_OneChosen picks the path. Nonzero goes straight to
        /// iSPCH_PlayChosen; zero calls SPCH_ChooseSpeech and plays only if that leaves V0 nonzero.
        /// RA is saved in a 24-byte frame because each call overwrites it with an emulated return
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_PlaySpeech_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint atSp = c.SP;
            c.SP = c.SP - 24; // addiu sp,sp,-0x18
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, atSp);
            mem.WriteU32(c.SP + 16, c.RA); // sw ra,0x0010(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x800E8240;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSPCH_OneChosen(c, m);
            if (c.V0 == 0) {
                c.RA = 0x800E8250;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_ChooseSpeech(c, m);
            }
            if (c.V0 != 0) {
                c.RA = 0x800E8260;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSPCH_PlayChosen(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16); // lw ra,0x0010(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint atSpEnd = c.SP;
            c.SP = c.SP + 24; // addiu sp,sp,0x18
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, atSpEnd);
        }

        /// <summary>
        /// Routes SPCH_ChooseSpeech through __HookSlots[1782], falling back to
        /// SPCH_ChooseSpeech_Orig when no delegate is set.
        /// </summary>
        [HookSlot(1782)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_ChooseSpeech(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> f = nfs4_nfs4.__HookSlots[1782];
            if (f != null) { f(c, m); return; }
            SPCH_ChooseSpeech_Orig(c, m);
        }
    }
}
