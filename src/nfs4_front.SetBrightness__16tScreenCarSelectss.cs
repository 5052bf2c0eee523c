/*
 * Fades a brightness level stored per index, and draws a background that can start a new fade. The
 * state lives in memory reached through a register context (CpuContext) and memory (IMemory, used
 * as PSMemory). Each public entry checks its numbered hook slot and, if a hook is installed, runs
 * that instead of its _Orig body. SetBrightness stores a target level in a halfword array at
 * object offset 888. UpdateBrightness moves the matching current level at offset 884 toward that
 * target in steps of 8. DrawBackground runs a table call and a shape check, may upload swap shapes
 * and turn on a video wall, and sets a new target once the current level has reached the old one.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Hook slot 652: an installed delegate gets the same context and memory and fully replaces
        /// the body; with no hook, SetBrightness__16tScreenCarSelectss_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(652)]
        public static void SetBrightness__16tScreenCarSelectss(CpuContext c, IMemory m) {
            var hook = __HookSlots[652];
            if (hook != null) { hook(c, m); return; }
            SetBrightness__16tScreenCarSelectss_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBrightness__16tScreenCarSelectss_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t_0;
            uint t_1;
            uint t_2;
            uint t_3;
            t_0 = c.A2;
            // Shifting left by 16 and then arithmetic right by 15 sign-extends the low halfword of
            // A2 and doubles it, giving a byte offset into a halfword array: index 3 gives 6, and
            // index 0xFFFF gives -2.
            c.A2 = unchecked(c.A2 << 16);
            // When CpuTracking is on, each Pgxp call mirrors the register operation just done,
            // passing register numbers (6 is A2) and the value before the change kept in a t_
            // temporary.
            if (Pgxp.CpuTracking) Sll(6, 6, 16, c.A2, t_0);
            t_1 = c.A2;
            c.A2 = unchecked((uint)(((int)c.A2 >> 15)));
            if (Pgxp.CpuTracking) Sra(6, 6, 15, c.A2, t_1);
            t_2 = c.A0;
            t_3 = c.A2;
            c.A0 = unchecked(t_2 + t_3);
            if (Pgxp.CpuTracking) Add(4, 4, 6, c.A0, t_2, t_3);
            // Writes the target entry at object+888+2*index; UpdateBrightness later steps the
            // current entry at +884 toward this value.
            mem.WriteU16(unchecked(c.A0 + 888u), (ushort)c.A1);
            if (Pgxp.CpuTracking) Sh(5, unchecked(c.A0 + 888u), c.A1);
        }

        /// <summary>
        /// Hook slot 653: an installed hook replaces UpdateBrightness__16tScreenCarSelects_Orig
        /// entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(653)]
        public static void UpdateBrightness__16tScreenCarSelects(CpuContext c, IMemory m) {
            var hook = __HookSlots[653];
            if (hook != null) { hook(c, m); return; }
            UpdateBrightness__16tScreenCarSelects_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateBrightness__16tScreenCarSelects_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t_0;
            uint t_1;
            uint t_2;
            uint t_3;
            uint t_4;
            uint t_5;
            uint t_6;
            uint t_7;
            uint t_8;
            t_0 = c.A1;
            c.A1 = unchecked(c.A1 << 16);
            if (Pgxp.CpuTracking) Sll(5, 5, 16, c.A1, t_0);
            t_1 = c.A1;
            c.A1 = unchecked((uint)(((int)c.A1 >> 15)));
            if (Pgxp.CpuTracking) Sra(5, 5, 15, c.A1, t_1);
            t_2 = c.A0;
            t_3 = c.A1;
            c.A0 = unchecked(t_2 + t_3);
            if (Pgxp.CpuTracking) Add(4, 4, 5, c.A0, t_2, t_3);
            // A2 holds the target and A1 the current level, both sign-extended so the compares
            // below are signed; V1 holds the current level as the base for the step.
            c.A2 = unchecked((uint)(short)mem.ReadU16(unchecked(c.A0 + 888u)));
            if (Pgxp.CpuTracking) Lh(6, unchecked(c.A0 + 888u), c.A2);
            c.A1 = unchecked((uint)(short)mem.ReadU16(unchecked(c.A0 + 884u)));
            if (Pgxp.CpuTracking) Lh(5, unchecked(c.A0 + 884u), c.A1);
            c.V1 = unchecked((uint)mem.ReadU16(unchecked(c.A0 + 884u)));
            if (Pgxp.CpuTracking) Lh(3, unchecked(c.A0 + 884u), c.V1);
            t_4 = c.A1;
            t_5 = c.A2;
            // V0 is 1 when the current level is below the target, which selects the increase path.
            c.V0 = unchecked(((int)t_4 < (int)t_5) ? 1u : 0);
            if (Pgxp.CpuTracking) Slt(2, 5, 6, c.V0, t_4, t_5);
            // Not below: control goes on to the decrease test after this branch, and the sum
            // computed here is overwritten there.
            if (c.V0 == 0) {
                t_6 = c.V1;
                c.V0 = unchecked(c.V1 + 8u);
                if (Pgxp.CpuTracking) Addi(2, 3, 8, c.V0, t_6);
            } else {
                t_6 = c.V1;
                c.V0 = unchecked(c.V1 + 8u);
                if (Pgxp.CpuTracking) Addi(2, 3, 8, c.V0, t_6);
                // Steps up by 8 and stores, then sign-extends the stored value to check for
                // overshoot: current 124 with target 128 gives 132, which is too high, so 128 is
                // written instead; current 120 gives exactly 128, which stays.
                mem.WriteU16(unchecked(c.A0 + 884u), (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, unchecked(c.A0 + 884u), c.V0);
                t_7 = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, t_7);
                c.V1 = unchecked(c.A2);
                if (Pgxp.CpuTracking) Move(3, 6, c.V1);
                t_8 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, t_8);
                t_2 = c.V1;
                t_3 = c.V0;
                c.V1 = unchecked(((int)t_2 < (int)t_3) ? 1u : 0);
                if (Pgxp.CpuTracking) Slt(3, 3, 2, c.V1, t_2, t_3);
                c.V0 = unchecked((uint)mem.ReadU16(unchecked(c.A0 + 888u)));
                if (Pgxp.CpuTracking) Lh(2, unchecked(c.A0 + 888u), c.V0);
                // V1 is 1 when the target is below the stepped value, and only then is the target
                // written back over it.
                if (c.V1 != 0) {
                    mem.WriteU16(unchecked(c.A0 + 884u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) Sh(2, unchecked(c.A0 + 884u), c.V0);
                }
                return;
            }
            t_4 = c.A2;
            t_5 = c.A1;
            // V0 is 1 when the target is below the current level, which selects the decrease path.
            c.V0 = unchecked(((int)t_4 < (int)t_5) ? 1u : 0);
            if (Pgxp.CpuTracking) Slt(2, 6, 5, c.V0, t_4, t_5);
            // Equal levels: the method returns without writing, so a finished fade stays put.
            if (c.V0 == 0) {
                t_6 = c.V1;
                c.V0 = unchecked(c.V1 - 8u);
                if (Pgxp.CpuTracking) Addi(2, 3, -8, c.V0, t_6);
                return;
            } else {
                t_7 = c.V1;
                c.V0 = unchecked(c.V1 - 8u);
                if (Pgxp.CpuTracking) Addi(2, 3, -8, c.V0, t_7);
                // Steps down by 8 and stores, then clamps: current 130 with target 128 gives 122,
                // which is below the target, so 128 is written.
                mem.WriteU16(unchecked(c.A0 + 884u), (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, unchecked(c.A0 + 884u), c.V0);
                t_8 = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, t_8);
                c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(c.A0 + 888u)));
                if (Pgxp.CpuTracking) Lh(3, unchecked(c.A0 + 888u), c.V1);
                t_2 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, t_2);
                t_3 = c.V0;
                t_4 = c.V1;
                c.V0 = unchecked(((int)t_3 < (int)t_4) ? 1u : 0);
                if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, t_3, t_4);
                c.V1 = unchecked((uint)mem.ReadU16(unchecked(c.A0 + 888u)));
                if (Pgxp.CpuTracking) Lh(3, unchecked(c.A0 + 888u), c.V1);
                if (c.V0 != 0) {
                    mem.WriteU16(unchecked(c.A0 + 884u), (ushort)c.V1);
                    if (Pgxp.CpuTracking) Sh(3, unchecked(c.A0 + 884u), c.V1);
                }
            }
        }

        /// <summary>
        /// Hook slot 654: an installed hook replaces DrawBackground__16tScreenCarSelect_Orig
        /// entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(654)]
        public static void DrawBackground__16tScreenCarSelect(CpuContext c, IMemory m) {
            var hook = __HookSlots[654];
            if (hook != null) { hook(c, m); return; }
            DrawBackground__16tScreenCarSelect_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawBackground__16tScreenCarSelect_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t_0;
            uint t_1;
            uint t_2;
            uint t_3;
            t_0 = c.SP;
            c.SP = unchecked(c.SP - 232u);
            if (Pgxp.CpuTracking) Addi(29, 29, -232, c.SP, t_0);
            mem.WriteU32(unchecked(c.SP + 224u), c.S0);
            if (Pgxp.CpuTracking) Sw(16, unchecked(c.SP + 224u), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            mem.WriteU32(unchecked(c.SP + 228u), c.RA);
            if (Pgxp.CpuTracking) Sw(31, unchecked(c.SP + 228u), c.RA);
            // The word at object+96 points to a table. The signed halfword at +104 is added to the
            // object address to form the callee's A0, and the word at +108 is the function address
            // given to Dispatcher.Call.
            c.V0 = unchecked(mem.ReadU32(unchecked(c.S0 + 96u)));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.S0 + 96u), c.V0);
            t_0 = c.SP;
            c.A1 = unchecked(c.SP + 16u);
            if (Pgxp.CpuTracking) Addi(5, 29, 16, c.A1, t_0);
            c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.V0 + 104u)));
            if (Pgxp.CpuTracking) Lh(4, unchecked(c.V0 + 104u), c.A0);
            c.V0 = unchecked(mem.ReadU32(unchecked(c.V0 + 108u)));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 108u), c.V0);
            t_0 = c.S0;
            t_1 = c.A0;
            c.A0 = unchecked(t_0 + t_1);
            if (Pgxp.CpuTracking) Add(4, 16, 4, c.A0, t_0, t_1);
            // Before each call, RA is set to this call site's return address, so the callee sees
            // the same link value it would get from a real call.
            c.RA = 2147731572u;
            Dispatcher.Call(c, m, c.V0);
            // A zero result skips the whole upload and fade block and goes straight to the second
            // table call near the end.
            if (c.V0 == 0) {
                c.A0 = unchecked(c.S0);
                if (Pgxp.CpuTracking) Move(4, 16, c.A0);
            } else {
                c.A0 = unchecked(c.S0);
                if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                t_0 = c.S0;
                c.A1 = unchecked(c.S0 + 40u);
                if (Pgxp.CpuTracking) Addi(5, 16, 40, c.A1, t_0);
                c.RA = 2147731588u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                // Called with the object in A0 and object+40 in A1; the word at object+44 is read
                // afterwards.
                IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
                c.V0 = unchecked(mem.ReadU32(unchecked(c.S0 + 44u)));
                if (Pgxp.CpuTracking) Lw(2, unchecked(c.S0 + 44u), c.V0);
                // A0 becomes the flag for the upload. It stays 0 if the word at object+44 is zero,
                // if the halfword at +792 is -1, or if the selected entry's word at +2264 is
                // nonzero.
                if (c.V0 == 0) {
                    c.A0 = unchecked(0u);
                    if (Pgxp.CpuTracking) Move(4, 0, c.A0);
                } else {
                    c.A0 = unchecked(0u);
                    if (Pgxp.CpuTracking) Move(4, 0, c.A0);
                    c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(c.S0 + 792u)));
                    if (Pgxp.CpuTracking) Lh(3, unchecked(c.S0 + 792u), c.V1);
                    c.V0 = unchecked(4294967295u);
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = unchecked(2147811328u);
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                    } else {
                        c.V0 = unchecked(2147811328u);
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                        // Follows a global pointer to a byte at +556. That byte indexes a table of
                        // 4-byte pointers at a second fixed address plus 12024, so byte 3 selects
                        // the pointer at base+12036.
                        c.V0 = unchecked(mem.ReadU32(unchecked(c.V0 + 6568u)));
                        if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 6568u), c.V0);
                        c.V1 = unchecked(2147811328u);
                        if (Pgxp.CpuTracking) Lui(3, c.V1);
                        c.V0 = unchecked((uint)mem.ReadU8(unchecked(c.V0 + 556u)));
                        if (Pgxp.CpuTracking) Invalidate(2);
                        t_1 = c.V1;
                        c.V1 = unchecked(c.V1 + 12024u);
                        if (Pgxp.CpuTracking) Addi(3, 3, 12024, c.V1, t_1);
                        t_0 = c.V0;
                        c.V0 = unchecked(c.V0 << 2);
                        if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, t_0);
                        t_1 = c.V0;
                        t_2 = c.V1;
                        c.V0 = unchecked(t_1 + t_2);
                        if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, t_1, t_2);
                        c.V0 = unchecked(mem.ReadU32(c.V0));
                        if (Pgxp.CpuTracking) Lw(2, c.V0, c.V0);
                        c.V0 = unchecked(mem.ReadU32(unchecked(c.V0 + 2264u)));
                        if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 2264u), c.V0);
                        if (c.V0 != 0) {
                            c.V0 = unchecked(2148794368u);
                            if (Pgxp.CpuTracking) Lui(2, c.V0);
                        } else {
                            c.V0 = unchecked(2148794368u);
                            if (Pgxp.CpuTracking) Lui(2, c.V0);
                            // Takes a global word minus the word at object+892 as a signed
                            // difference.
                            c.V0 = unchecked(mem.ReadU32(unchecked(c.V0 - 4212u)));
                            if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 - 4212u), c.V0);
                            c.V1 = unchecked(mem.ReadU32(unchecked(c.S0 + 892u)));
                            if (Pgxp.CpuTracking) Lw(3, unchecked(c.S0 + 892u), c.V1);
                            t_0 = c.V0;
                            t_1 = c.V1;
                            c.V0 = unchecked(t_0 - t_1);
                            if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, t_0, t_1);
                            t_2 = c.V0;
                            c.V0 = unchecked(((int)c.V0 < 129) ? 1u : 0);
                            if (Pgxp.CpuTracking) Slti(2, 2, 129, c.V0, t_2);
                            t_3 = c.V0;
                            // Slti gives 1 for differences below 129, and the XOR with 1 inverts
                            // it, so the flag is 1 only from 129 up: a difference of 200 gives 1,
                            // and 50 gives 0.
                            c.A0 = unchecked(c.V0 ^ 1u);
                            if (Pgxp.CpuTracking) Ori(4, 2, 1, c.A0, t_3);
                        }
                    }
                }
                if (c.A0 == 0) {
                    c.A0 = unchecked(c.S0);
                    if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                } else {
                    c.A0 = unchecked(c.S0);
                    if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                    c.A1 = unchecked(11u);
                    if (Pgxp.CpuTracking) Const(5, c.A1);
                    c.RA = 2147731708u;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    // Uploads with argument 11, then calls TurnOn with object+772 as its A0.
                    UploadSwapShapes__7tScreeni(c, m);
                    t_0 = c.S0;
                    c.A0 = unchecked(c.S0 + 772u);
                    if (Pgxp.CpuTracking) Addi(4, 16, 772, c.A0, t_0);
                    c.RA = 2147731716u;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    TurnOn__10tVideoWall(c, m);
                    c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(c.S0 + 884u)));
                    if (Pgxp.CpuTracking) Lh(3, unchecked(c.S0 + 884u), c.V1);
                    c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.S0 + 888u)));
                    if (Pgxp.CpuTracking) Lh(2, unchecked(c.S0 + 888u), c.V0);
                    // A new target is set only when the current level at +884 equals the target at
                    // +888, so a fade already in progress is not cut short.
                    if (c.V1 == c.V0) {
                        // Byte 7 of the local buffer filled by the first table call picks the new
                        // target: 128 when it is nonzero, 32 when it is zero. The value is written
                        // to index 0 through SetBrightness.
                        c.V0 = unchecked(mem.ReadU8(unchecked(c.SP + 23u)));
                        if (Pgxp.CpuTracking) Invalidate(2);
                        if (c.V0 == 0) {
                            c.A1 = unchecked(32u);
                            if (Pgxp.CpuTracking) Const(5, c.A1);
                        } else {
                            c.A1 = unchecked(32u);
                            if (Pgxp.CpuTracking) Const(5, c.A1);
                            c.A1 = unchecked(128u);
                            if (Pgxp.CpuTracking) Const(5, c.A1);
                        }
                        c.A0 = unchecked(c.S0);
                        if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                        c.A2 = unchecked(0u);
                        if (Pgxp.CpuTracking) Move(6, 0, c.A2);
                        c.RA = 2147731768u;
                        if (Pgxp.CpuTracking) Const(31, c.RA);
                        SetBrightness__16tScreenCarSelectss(c, m);
                    }
                }
            }
            // Runs whatever the earlier result was. When the signed halfword at object+92 is below
            // 128, it calls a second table entry (offset at +80, address at +84) with A1 set to 0.
            c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.S0 + 92u)));
            if (Pgxp.CpuTracking) Lh(2, unchecked(c.S0 + 92u), c.V0);
            t_0 = c.V0;
            c.V0 = unchecked(((int)c.V0 < 128) ? 1u : 0);
            if (Pgxp.CpuTracking) Slti(2, 2, 128, c.V0, t_0);
            if (c.V0 == 0) {
                c.A1 = unchecked(0u);
                if (Pgxp.CpuTracking) Move(5, 0, c.A1);
            } else {
                c.A1 = unchecked(0u);
                if (Pgxp.CpuTracking) Move(5, 0, c.A1);
                c.V0 = unchecked(mem.ReadU32(unchecked(c.S0 + 96u)));
                if (Pgxp.CpuTracking) Lw(2, unchecked(c.S0 + 96u), c.V0);
                c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.V0 + 80u)));
                if (Pgxp.CpuTracking) Lh(4, unchecked(c.V0 + 80u), c.A0);
                c.V0 = unchecked(mem.ReadU32(unchecked(c.V0 + 84u)));
                if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 84u), c.V0);
                t_0 = c.S0;
                t_1 = c.A0;
                c.A0 = unchecked(t_0 + t_1);
                if (Pgxp.CpuTracking) Add(4, 16, 4, c.A0, t_0, t_1);
                c.RA = 2147731816u;
                Dispatcher.Call(c, m, c.V0);
            }
            // Restores RA and S0 from the stack slots written at the start and releases the
            // 232-byte frame.
            c.RA = unchecked(mem.ReadU32(unchecked(c.SP + 228u)));
            if (Pgxp.CpuTracking) Lw(31, unchecked(c.SP + 228u), c.RA);
            c.S0 = unchecked(mem.ReadU32(unchecked(c.SP + 224u)));
            if (Pgxp.CpuTracking) Lw(16, unchecked(c.SP + 224u), c.S0);
            t_0 = c.SP;
            c.SP = unchecked(c.SP + 232u);
            if (Pgxp.CpuTracking) Addi(29, 29, 232, c.SP, t_0);
        }

        /// <summary>
        /// Hook slot 655: an installed hook replaces the call to
        /// DrawSliders__16tScreenCarSelectR8tCarInfoss_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(655)]
        public static void DrawSliders__16tScreenCarSelectR8tCarInfoss(CpuContext c, IMemory m) {
            var hook = __HookSlots[655];
            if (hook != null) { hook(c, m); return; }
            DrawSliders__16tScreenCarSelectR8tCarInfoss_Orig(c, m);
        }
    }
}
