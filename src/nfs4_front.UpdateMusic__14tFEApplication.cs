/*
 * Three front-end routines run on the emulated CPU context and memory, each reached through a hook
 * stub that forwards to an installed replacement or else to its _Orig body. The SetMenu body puts
 * a menu pointer into a per-index slot of the object passed in A0. For index 0 it first copies the
 * menu's music bits into the object's first word and runs UpdateMusic, which sets the music volume
 * from a global byte and then plays or stops a song chosen by those bits. SetMenu then makes
 * virtual calls through the menus' tables and passes the menu's screen word to SetScreen, which
 * records it and may start a transition off on the screen it replaces. State passes only through
 * guest registers and guest memory, and each register operation is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS8600, CS8602, CS8625, CS0169, CS0219, CS1720, CS8632

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Entry point that callers use, including SetMenu below, so a delegate in __HookSlots[11]
        /// replaces the whole routine even for inner calls; with the slot empty the call falls
        /// through to the unmodified body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(11)]
        public static void UpdateMusic__14tFEApplication(CpuContext c, IMemory m)
        {
            // The slot is read into a local once, so the null check and the call see the same
            // delegate.
            var __slot_hook = __HookSlots[11];
            if (__slot_hook != null) { __slot_hook(c, m); return; }
            UpdateMusic__14tFEApplication_Orig(c, m);
        }

        /// <summary>
        /// Expects A0 to hold the object pointer. Sets the music volume, then picks a song from
        /// bits 0x1000 to 0x8000 of the object's first word, testing 0x1000 first, so the lowest
        /// set bit wins; with none set the song is stopped. S0, RA and SP are restored from its
        /// 24-byte frame before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateMusic__14tFEApplication_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The high half 32785 << 16 gives the base 0x80110000, and the volume byte is read at
            // offset 23545 from it as an unsigned value from 0 to 255.
            c.V0 = unchecked((uint)((uint)(unchecked((short)32785) << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8((c.V0 + (uint)23545));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var __sp_in = c.SP;
            // Opens a 24-byte frame and saves S0 and RA there, because S0 is reused to keep the
            // object pointer across the volume call and RA is overwritten by each call below.
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __sp_in);
            mem.WriteU32((c.SP + (uint)16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
            // A0 is about to be replaced by the volume argument, so the object pointer is kept in
            // S0 for the flag read after the call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((c.SP + (uint)20), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)20, c.RA);
            {
                // Shift, add, shift and subtract compute 35 times the byte in steps: 8v, then 9v,
                // then 36v, then 35v.
                var _v = (c.V0 << 3);
                c.A0 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, c.V0);
            }
            var __t_223 = c.A0;
            var __t_224 = c.V0;
            c.A0 = (uint)(unchecked(__t_223 + __t_224));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __t_223, __t_224);
            var __pc_232 = c.A0;
            {
                var _v = (c.A0 << 2);
                c.A0 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __pc_232);
            }
            var __t_236 = c.A0;
            var __t_237 = c.V0;
            c.A0 = (uint)(unchecked(__t_236 - __t_237));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __t_236, __t_237);
            var __pc_245 = c.A0;
            {
                // The arithmetic shift by 6 divides by 64, scaling 0..255 to 0..139. For 255:
                // 35*255 = 8925 and 8925 >> 6 = 139. For 100: 3500 >> 6 = 54. The product stays
                // far below 2^31, so the signed shift never sees a negative value.
                var _v = (uint)((int)c.A0 >> 6);
                c.A0 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, __pc_245);
            }
            // RA gets a fixed guest return address before each call, as a jump-and-link would set
            // it, so a callee or hook that reads RA sees the expected caller.
            c.RA = 2147565156u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_Volume__Fi(c, m);
            // The saved object pointer is dereferenced and replaced by the word it points to. All
            // the flag tests below use this word, and S0 is restored from the frame at the end.
            c.S0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
            var __pc_265 = c.S0;
            {
                var _v = (uint)(c.S0 & 0x1000u);
                c.V0 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)4096u), c.V0, __pc_265);
            }
            // Zero means bit 0x1000 is clear. When it is set, the else branch calls
            // AudioMus_PlaySong with A0 = 0x80010000 + 68.
            if ((uint)(c.V0) == (uint)(0))
            {
                c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var __pc_292 = c.S0;
                {
                    var _v = (uint)(c.S0 & 0x2000u);
                    c.V0 = _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)8192u), c.V0, __pc_292);
                }
                // Bit 0x2000 selects offset 76 and is tested only when 0x1000 is clear.
                if ((uint)(c.V0) == (uint)(0))
                {
                    c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var __pc_329 = c.S0;
                    {
                        var _v = (uint)(c.S0 & 0x4000u);
                        c.V0 = _v;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)16384u), c.V0, __pc_329);
                    }
                    // Bit 0x4000 selects offset 84 and bit 0x8000 selects offset 96. With the word
                    // 0x3000, 0x1000 is tested first, so only offset 68 plays.
                    if ((uint)(c.V0) == (uint)(0))
                    {
                        c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var __pc_366 = c.S0;
                        {
                            var _v = (uint)(c.S0 & 0x8000u);
                            c.V0 = _v;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)32768u), c.V0, __pc_366);
                        }
                        if ((uint)(c.V0) == (uint)(0))
                        {
                            c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // With none of bits 0x1000 to 0x8000 set, AudioMus_StopSong is called
                            // with A0 = 1000 instead of playing a song.
                            c.A0 = 1000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147565284u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.AudioMus_StopSong__Fi(c, m);
                        }
                        else
                        {
                            c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            var __t_394 = c.A0;
                            c.A0 = (uint)(__t_394 + (uint)96);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)96, c.A0, __t_394);
                            c.RA = 2147565268u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.AudioMus_PlaySong__FPc(c, m);
                        }
                    }
                    else
                    {
                        c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var __t_357 = c.A0;
                        c.A0 = (uint)(__t_357 + (uint)84);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)84, c.A0, __t_357);
                        c.RA = 2147565240u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.AudioMus_PlaySong__FPc(c, m);
                    }
                }
                else
                {
                    c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var __t_320 = c.A0;
                    c.A0 = (uint)(__t_320 + (uint)76);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)76, c.A0, __t_320);
                    c.RA = 2147565212u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.AudioMus_PlaySong__FPc(c, m);
                }
            }
            else
            {
                c.A0 = unchecked((uint)((uint)(unchecked((short)32769) << 16)));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var __t_283 = c.A0;
                c.A0 = (uint)(__t_283 + (uint)68);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)68, c.A0, __t_283);
                c.RA = 2147565184u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioMus_PlaySong__FPc(c, m);
            }
            // The epilogue restores RA and S0 and releases the 24 bytes, so the caller sees its S0
            // and SP unchanged.
            c.RA = mem.ReadU32((c.SP + (uint)20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)20, c.RA);
            c.S0 = mem.ReadU32((c.SP + (uint)16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
            var __sp_out = c.SP;
            c.SP = (uint)(c.SP + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_out);
        }

        /// <summary>
        /// Hook stub for slot 12, with the same forwarding as slot 11. The _Orig body calls the
        /// slot 11 and slot 13 stubs, so hooks on those also apply when they are reached from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(12)]
        public static void SetMenu__14tFEApplicationsP5tMenu(CpuContext c, IMemory m)
        {
            var __slot_hook = __HookSlots[12];
            if (__slot_hook != null) { __slot_hook(c, m); return; }
            SetMenu__14tFEApplicationsP5tMenu_Orig(c, m);
        }

        /// <summary>
        /// Arguments are A0 = object, A1 = 16-bit index, A2 = menu pointer. Does nothing when the
        /// menu already equals the word at object + 4 + 4*index. Otherwise it stores the menu at
        /// object + 20 + 4*index, runs the menu virtual calls, and passes the menu's word at offset
        /// 80 to SetScreen with the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetMenu__14tFEApplicationsP5tMenu_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var __sp_in = c.SP;
            // The 32-byte frame holds S0, S1, S2 and RA, all needed across the calls below: S1
            // keeps the object, S0 the menu and S2 the raw index.
            c.SP = (uint)(c.SP - 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __sp_in);
            mem.WriteU32((c.SP + (uint)20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32((c.SP + (uint)16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            {
                // Shifting left and then arithmetic-right by 16 sign-extends the low half of A1,
                // so 0x0001 gives 1 and 0xFFFF gives -1. V1 keeps this index for the zero test
                // further down.
                var _v = (c.A1 << 16);
                c.V0 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, c.A1);
            }
            var __pc_22 = c.V0;
            {
                var _v = (uint)((int)c.V0 >> 16);
                c.V1 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, __pc_22);
            }
            var __pc_26 = c.V1;
            {
                // Index times 4 plus the object gives the slot base; the load at +4 reads the
                // entry that is compared against the new menu.
                var _v = (c.V1 << 2);
                c.V0 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __pc_26);
            }
            var __t_34 = c.S1;
            var __t_35 = c.V0;
            c.V0 = (uint)(unchecked(__t_34 + __t_35));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __t_34, __t_35);
            mem.WriteU32((c.SP + (uint)28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)28, c.RA);
            mem.WriteU32((c.SP + (uint)24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)24, c.S2);
            c.V0 = mem.ReadU32((c.V0 + (uint)4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)4, c.V0);
            var __pc_64 = c.S0;
            var __pc_65 = c.V0;
            // When the same menu is already in that slot, only S2 is set and control goes straight
            // to the epilogue, with no music, virtual calls or screen change.
            if ((uint)(__pc_64) == (uint)(__pc_65))
            {
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            }
            else
            {
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                // The music is refreshed only for index 0.
                if ((uint)(c.V1) == (uint)(0))
                {
                    c.V0 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.V1 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    var __pc_111 = c.V0;
                    {
                        // Bits 0xF000 of the menu's first word hold the selection that UpdateMusic
                        // tests. If they differ from the object's whole first word, that word is
                        // replaced by these bits alone, clearing any lower bits, and UpdateMusic
                        // runs with A0 still holding the object pointer.
                        var _v = (uint)(c.V0 & 0xf000u);
                        c.V0 = _v;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)61440u), c.V0, __pc_111);
                    }
                    var __pc_119 = c.V0;
                    var __pc_120 = c.V1;
                    if ((uint)(__pc_119) != (uint)(__pc_120))
                    {
                        var __pc_124 = c.V0;
                        mem.WriteU32((c.S1 + (uint)0), __pc_124);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, __pc_124);
                        c.RA = 2147565396u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        UpdateMusic__14tFEApplication(c, m);
                    }
                }
                // Virtual call on the new menu. Its word at +104 points to a table whose entry at
                // +64 holds a signed 16-bit adjustment, added to the menu pointer to form A0, and
                // whose word at +68 is the target guest address.
                c.V0 = mem.ReadU32((c.S0 + (uint)104));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)104, c.V0);
                var __pc_145 = c.V0;
                c.A0 = (uint)(short)mem.ReadU16(__pc_145 + (uint)64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, __pc_145 + (uint)64, c.A0);
                c.V0 = mem.ReadU32((c.V0 + (uint)68));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)68, c.V0);
                var __pc_156 = c.V0;
                var __t_161 = c.S0;
                var __t_162 = c.A0;
                c.A0 = (uint)(unchecked(__t_161 + __t_162));
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, __t_161, __t_162);
                c.RA = 2147565424u;
                // Dispatcher.Call runs whatever routine sits at that guest address; RA is set
                // first, as for direct calls.
                Dispatcher.Call(c, m, __pc_156);
                var __t_167 = c.V0;
                // XOR with 1 makes V0 zero only when the call returned exactly 1. That case just
                // stores the menu; any other return, such as 0 or 2, takes the else branch.
                c.V0 = c.V0 ^ 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)1u), c.V0, __t_167);
                var __pc_171 = c.V0;
                if ((uint)(__pc_171) == (uint)(0))
                {
                    var __pc_181 = c.S2;
                    {
                        var _v = (c.S2 << 16);
                        c.V0 = _v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, __pc_181);
                    }
                    var __pc_185 = c.V0;
                    {
                        // Shifting left 16 and then arithmetic-right 14 sign-extends the index and
                        // multiplies it by 4 in one step: index 3 gives 12, and index -1 gives -4.
                        var _v = (uint)((int)c.V0 >> 14);
                        c.V0 = _v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, __pc_185);
                    }
                    var __t_193 = c.S1;
                    var __t_194 = c.V0;
                    c.V0 = (uint)(unchecked(__t_193 + __t_194));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __t_193, __t_194);
                    // The new menu goes into the slot at object + 20 + 4*index.
                    mem.WriteU32((c.V0 + (uint)20), c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + (uint)20, c.S0);
                }
                else
                {
                    var __pc_231 = c.S2;
                    {
                        var _v = (c.S2 << 16);
                        c.V0 = _v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, __pc_231);
                    }
                    var __pc_235 = c.V0;
                    {
                        var _v = (uint)((int)c.V0 >> 14);
                        c.V0 = _v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, __pc_235);
                    }
                    var __t_243 = c.S1;
                    var __t_244 = c.V0;
                    c.V0 = (uint)(unchecked(__t_243 + __t_244));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __t_243, __t_244);
                    // V1 is the entry at +4 for this index, the same one the new menu was compared
                    // with above.
                    c.V1 = mem.ReadU32((c.V0 + (uint)4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + (uint)4, c.V1);
                    var __pc_255 = c.V1;
                    if ((uint)(__pc_255) == (uint)(0))
                    {
                        mem.WriteU32((c.V0 + (uint)20), c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + (uint)20, c.S0);
                    }
                    else
                    {
                        mem.WriteU32((c.V0 + (uint)20), c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + (uint)20, c.S0);
                        // A second virtual call is made on that entry only when both the entry and
                        // the new menu are non-zero, using table offset 40 for the adjustment and
                        // 44 for the target. A zero menu or an empty entry only stores the
                        // pointer.
                        if ((uint)(c.S0) != (uint)(0))
                        {
                            c.V0 = mem.ReadU32((c.V1 + (uint)104));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + (uint)104, c.V0);
                            var __pc_298 = c.V0;
                            c.A0 = (uint)(short)mem.ReadU16(__pc_298 + (uint)40);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, __pc_298 + (uint)40, c.A0);
                            c.V0 = mem.ReadU32((c.V0 + (uint)44));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)44, c.V0);
                            var __pc_309 = c.V0;
                            var __t_314 = c.V1;
                            var __t_315 = c.A0;
                            c.A0 = (uint)(unchecked(__t_314 + __t_315));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __t_314, __t_315);
                            c.RA = 2147565496u;
                            Dispatcher.Call(c, m, __pc_309);
                        }
                    }
                }
                // Every path that got past the equality check ends here: SetScreen receives the
                // object, the sign-extended index and the menu's word at offset 80.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                var __pc_237 = c.S2;
                c.A1 = (uint)(__pc_237 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, __pc_237);
                var __pc_241 = c.S0;
                c.A2 = mem.ReadU32((__pc_241 + (uint)80));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, __pc_241 + (uint)80, c.A2);
                var __pc_247 = c.A1;
                {
                    var _v = (uint)((int)c.A1 >> 16);
                    c.A1 = _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __pc_247);
                }
                c.RA = 2147565536u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetScreen__14tFEApplicationsP7tScreen(c, m);
            }
            // The epilogue restores RA, S2, S1 and S0 and frees the 32-byte frame; the equal-menu
            // path also lands here.
            c.RA = mem.ReadU32((c.SP + (uint)28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)28, c.RA);
            c.S2 = mem.ReadU32((c.SP + (uint)24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)24, c.S2);
            c.S1 = mem.ReadU32((c.SP + (uint)20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)20, c.S1);
            c.S0 = mem.ReadU32((c.SP + (uint)16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
            var __sp_out = c.SP;
            c.SP = (uint)(c.SP + (uint)32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp_out);
        }

        /// <summary>
        /// Hook stub for slot 13, which is also the path SetMenu uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(13)]
        public static void SetScreen__14tFEApplicationsP7tScreen(CpuContext c, IMemory m)
        {
            var __slot_hook = __HookSlots[13];
            if (__slot_hook != null) { __slot_hook(c, m); return; }
            SetScreen__14tFEApplicationsP7tScreen_Orig(c, m);
        }

        /// <summary>
        /// Arguments are A0 = object, A1 = 16-bit index, A2 = screen pointer. Compares A2 with the
        /// word at object + 12 + 4*index. When they differ, it stores A2 at object + 28 + 4*index,
        /// and if both the old entry and A2 are non-zero it calls TransitionOff on the old entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetScreen__14tFEApplicationsP7tScreen_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var __sp_in = c.SP;
            // A 24-byte frame with only RA saved at +16, since this body uses no callee-saved
            // registers.
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __sp_in);
            var __pc_5 = c.A1;
            {
                // The same sign extension and scaling by 4 as in SetMenu: index 2 gives 8, and
                // 0xFFFE gives -8.
                var _v = (c.A1 << 16);
                c.A1 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __pc_5);
            }
            var __pc_9 = c.A1;
            {
                var _v = (uint)((int)c.A1 >> 14);
                c.A1 = _v;
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 14, c.A1, __pc_9);
            }
            var __t_15 = c.A0;
            var __t_16 = c.A1;
            c.A0 = (uint)(unchecked(__t_15 + __t_16));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, __t_15, __t_16);
            mem.WriteU32((c.SP + (uint)16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)16, c.RA);
            c.V0 = mem.ReadU32((c.A0 + (uint)12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + (uint)12, c.V0);
            var __pc_29 = c.A2;
            var __pc_30 = c.V0;
            // Equal pointers leave memory untouched and skip the transition.
            if ((uint)(__pc_29) != (uint)(__pc_30))
            {
                if ((uint)(c.V0) == (uint)(0))
                {
                    mem.WriteU32((c.A0 + (uint)28), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + (uint)28, c.A2);
                }
                else
                {
                    mem.WriteU32((c.A0 + (uint)28), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + (uint)28, c.A2);
                    // A null new screen only records the pointer. With both set, the old screen
                    // goes in A0 to TransitionOff with A1 = 2 and A2 = 0; the +12 entry itself is
                    // left as read.
                    if ((uint)(c.A2) == (uint)(0))
                    {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    }
                    else
                    {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.A1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 2147565624u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu(c, m);
                    }
                }
            }
            // Restores RA and releases the frame; apart from the transition call's effects, the
            // write at +28 is the only lasting change.
            c.RA = mem.ReadU32((c.SP + (uint)16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)16, c.RA);
            var __sp_out = c.SP;
            c.SP = (uint)(c.SP + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_out);
        }
    }
}
