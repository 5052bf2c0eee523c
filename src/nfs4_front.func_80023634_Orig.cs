/*
 * Works on an emulated MIPS register context and memory to match an input string against a small
 * table and to manage two adjacent 32-bit flag words, at 2148794368 minus 6832 and minus 6828.
 * func_80023634_Orig encodes its A0 string into an 8-byte stack buffer and compares it with the
 * first 8 bytes of three 12-byte table entries. On a match it plays a sound, shows a dialog,
 * passes the entry's word at offset 8 to func_800233A0 and sets that bit in the first flag word.
 * FECheat_IsCheatEnabled tests one bit of the two words ORed together, FECheat_SaveBonus copies
 * the second word out through A0, and func_80023778 loads it back from A0, clears the first word
 * and replays func_800233A0 for each set bit 0 to 14. Each register operation is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is on, and public entry points check a mod hook slot before
 * running the _Orig body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Returns 1 in V0 when the encoded A0 string matches a table entry and its side effects
        /// have run, otherwise 0. Callee-saved S0, S1, S2 and RA are spilled to the stack and
        /// restored before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80023634_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            {
                uint prev = c.SP;
                // Frame layout: SP+16 to SP+23 is the 8-byte encode buffer, and S0, S1, S2 and RA
                // are saved at SP+24, 28, 32 and 36.
                c.SP -= 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) (-40), c.SP, prev); }
            }
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            {
                uint prev = c.SP;
                // A1 is the destination buffer for FECheat_EncodeString__FPcT0, and A0 is passed
                // through unchanged from this method's caller.
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short) 16, c.A1, prev); }
            }
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
            mem.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
            // RA is loaded with the emulated return address before each call, as a jal would set
            // it.
            c.RA = 2147628628;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_front.FECheat_EncodeString__FPcT0(c, m);
            // S2 counts table entries from 0, and A2 below holds the matching byte offset 0, 12 or
            // 24.
            c.S2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 17, c.S2); }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint prev = c.V0;
                // T0 is the table base; each entry is 12 bytes, of which the first 8 are compared.
                c.T0 = c.V0 + 6928;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short) 6928, c.T0, prev); }
            }
            {
                uint prev = c.SP;
                c.A3 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short) 16, c.A3, prev); }
            }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            bool found = false;
            while (true) {
                Interrupts.Poll(c, m);
                {
                    uint prev = c.S2;
                    c.V0 = (uint)(((int) c.S2 < 3) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short) 3, c.V0, prev); }
                }
                // After the third entry fails, S2 is 3, found stays false, and S1 is still 0, so
                // the method returns 0.
                if (c.V0 == 0) {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    break;
                }
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                {
                    uint lhs = c.A1;
                    uint rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 6, c.V0, lhs, rhs); }
                }
                // The inner loop compares byte A1 of the current entry with byte A1 of the encode
                // buffer, for A1 from 0 to 7.
                bool mismatch = false;
                while (true) {
                    Interrupts.Poll(c, m);
                    {
                        uint lhs = c.V0;
                        uint rhs = c.T0;
                        // V0 held A1 + A2, so adding T0 gives the address of byte A1 within the
                        // current entry.
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs); }
                    }
                    {
                        uint lhs = c.A3;
                        uint rhs = c.A1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 5, c.V1, lhs, rhs); }
                    }
                    c.A0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // On the first differing byte, V0 is set to 8 while A1 is below 8, so the
                    // equality test after the loop fails.
                    if (c.A0 != c.V0) {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mismatch = true;
                        break;
                    }
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    {
                        uint prev = c.A1;
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short) 1, c.A1, prev); }
                    }
                    {
                        uint prev = c.A1;
                        c.V0 = (uint)(((int) c.A1 < 8) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short) 8, c.V0, prev); }
                    }
                    // All 8 bytes were equal, so A1 is exactly 8 here.
                    if (c.V0 == 0) {
                        break;
                    }
                    {
                        uint lhs = c.A1;
                        uint rhs = c.A2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 6, c.V0, lhs, rhs); }
                    }
                }
                if (!mismatch) {
                    {
                        uint lhs = c.A1;
                        uint rhs = c.A2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 6, c.V0, lhs, rhs); }
                    }
                    // V0 is overwritten with 8 so that the A1 == V0 test after the loop succeeds
                    // on a full match.
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                // For example, if entry 1 differs at byte 3, then A1 = 3 and V0 = 8, so A2 moves
                // from 12 to 24 and S2 from 1 to 2 before the next entry is tried.
                if (c.A1 == c.V0) {
                    c.A2 += 12;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short) 12, c.A2, c.A2 - 12); }
                    found = true;
                    break;
                } else {
                    c.A2 += 12;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short) 12, c.A2, c.A2 - 12); }
                    {
                        uint prev = c.S2;
                        c.S2 = c.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short) 1, c.S2, prev); }
                    }
                }
            }
            if (found) {
                // 26 is passed in A0 as the argument to AudioCmn_PlayFESFX__Fi.
                c.A0 = 26;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147628736;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                c.S1 = 2147811328;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
                // S0 becomes the pointer stored at 2147811328+6568, plus 568; being callee-saved,
                // it survives the TextSys_Word__Fi call.
                c.S0 = mem.ReadU32(c.S1 + 6568);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S1 + 6568, c.S0); }
                // 635 is the argument to TextSys_Word__Fi, whose V0 result is stored below.
                c.A0 = 635;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                {
                    uint prev = c.S0;
                    c.S0 = c.S0 + 568;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) 568, c.S0, prev); }
                }
                c.RA = 2147628756;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // The pointer is read again because A0 is not preserved across the call; V0 is
                // then stored at pointer+568+144.
                c.A0 = mem.ReadU32(c.S1 + 6568);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 6568, c.A0); }
                mem.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                {
                    uint prev = c.A0;
                    c.A0 = c.A0 + 568;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short) 568, c.A0, prev); }
                }
                c.RA = 2147628772;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Display__11tDialogBase receives pointer+568 in A0, the same base that the field
                // at +144 was just written to.
                Display__11tDialogBase(c, m);
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                {
                    uint prev = c.V0;
                    c.V0 = c.V0 + 6928;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 6928, c.V0, prev); }
                }
                {
                    uint prev = c.S2;
                    // S0 = S2*12 + table base, computed as (S2*2 + S2) << 2. For a match at S2 =
                    // 2: 4, then 6, then 24, giving base+24, the same offset A2 reached for that
                    // entry.
                    c.S0 = c.S2 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 18, 1, c.S0, prev); }
                }
                {
                    uint lhs = c.S0;
                    uint rhs = c.S2;
                    c.S0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 18, c.S0, lhs, rhs); }
                }
                {
                    uint prev = c.S0;
                    c.S0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, prev); }
                }
                {
                    uint lhs = c.S0;
                    uint rhs = c.V0;
                    c.S0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs); }
                }
                // The word at offset 8 of the matched entry is both the argument to func_800233A0
                // and the bit index set below.
                c.A0 = mem.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 8, c.A0); }
                // S1 = 1 becomes the return value, replacing the 0 returned when nothing matches.
                c.S1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                c.RA = 2147628808;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800233A0(c, m);
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // The entry word is read again after the call; S0 still points at the entry
                // because it is callee-saved.
                c.V0 = mem.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8, c.V0); }
                c.V1 = mem.ReadU32(c.A0 - 6832);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 - 6832, c.V1); }
                {
                    uint shift = c.V0;
                    uint value = c.S1;
                    // The shift amount is masked to 0 to 31 as MIPS sllv does. For example, an
                    // entry word of 5 gives the mask 32, which is ORed into the first flag word.
                    c.V0 = value << ((int) shift & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, (int)shift & 31, c.V0, value); }
                }
                {
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs); }
                }
                mem.WriteU32(c.A0 - 6832, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 - 6832, c.V1); }
            }
            // V0 = S1: 1 after a match, 0 when no entry matched. The saved registers and SP are
            // then restored in the reverse of the prologue's order.
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            {
                uint prev = c.SP;
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) 40, c.SP, prev); }
            }
        }

        /// <summary>Hook this slot from a mod to override FECheat_IsCheatEnabled__F10tCheatCode. Call FECheat_IsCheatEnabled__F10tCheatCode_Orig to run the original code.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(300)]
        public static void FECheat_IsCheatEnabled__F10tCheatCode(CpuContext c, IMemory m) {
            // The slot is read on every call, so installing or clearing a hook takes effect at the
            // next call; a hook runs instead of the body and must call the _Orig method itself to
            // keep the original behaviour.
            Action<CpuContext, IMemory> h = __HookSlots[300];
            if (h != null) { h(c, m); return; }
            FECheat_IsCheatEnabled__F10tCheatCode_Orig(c, m);
        }

        /// <summary>
        /// Returns 1 in V0 when bit (A0 &amp; 31) is set in either flag word, otherwise 0. For
        /// example, A0 = 3 with words 2 and 8 gives OR 10, mask 8 and AND 8, so V0 = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FECheat_IsCheatEnabled__F10tCheatCode_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = mem.ReadU32(c.V0 - 6832);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6832, c.V0); }
            c.V1 = mem.ReadU32(c.V1 - 6828);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 6828, c.V1); }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                // A bit set in either word counts, so bits set by func_80023634_Orig and bits
                // loaded by func_80023778 are both reported.
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
            }
            c.V1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            {
                uint shift = c.A0;
                uint value = c.V1;
                c.V1 = value << ((int) shift & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, (int)shift & 31, c.V1, value); }
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
            }
            {
                uint lhs = 0;
                uint rhs = c.V0;
                // The unsigned 0 < x test turns any nonzero masked value into exactly 1.
                c.V0 = (uint)((lhs < rhs) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 0, 2, c.V0, lhs, rhs); }
            }
        }

        /// <summary>Hook this slot from a mod to override FECheat_SaveBonus__FRUl. Call FECheat_SaveBonus__FRUl_Orig to run the original code.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(301)]
        public static void FECheat_SaveBonus__FRUl(CpuContext c, IMemory m) {
            // Same dispatch as the other wrappers: a hook in slot 301 replaces the body below.
            Action<CpuContext, IMemory> h = __HookSlots[301];
            if (h != null) { h(c, m); return; }
            FECheat_SaveBonus__FRUl_Orig(c, m);
        }

        /// <summary>
        /// Only the second flag word, the one func_80023778 reloads, is written to the address in
        /// A0; the first word set by func_80023634_Orig is not copied out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FECheat_SaveBonus__FRUl_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 6828);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6828, c.V0); }
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
        }

        /// <summary>Hook this slot from a mod to override func_80023778. Call func_80023778_Orig to run the original code.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(302)]
        public static void func_80023778(CpuContext c, IMemory m) {
            // A hook in slot 302 runs in place of func_80023778_Orig.
            Action<CpuContext, IMemory> h = __HookSlots[302];
            if (h != null) { h(c, m); return; }
            func_80023778_Orig(c, m);
        }

        /// <summary>
        /// Resets the flag words from saved data: the first word is cleared and the second is
        /// loaded from the word at A0. func_800233A0 is then called with each index from 0 to 14
        /// whose bit is set in the second word, in ascending order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80023778_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            {
                uint prev = c.SP;
                c.SP -= 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) (-32), c.SP, prev); }
            }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            c.S2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            // The saved word is read before the stores, using the A0 pointer, which is not needed
            // after this.
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Clearing the first word leaves only the reloaded bits visible to
            // FECheat_IsCheatEnabled.
            mem.WriteU32(c.V0 - 6832, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 6832, 0); }
            mem.WriteU32(c.S1 - 6828, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 - 6828, c.V1); }
            // The second word is re-read on every pass, so a change made to it by func_800233A0
            // affects the later bits; bits 15 to 31 are never examined.
            do {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1 - 6828);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 - 6828, c.V0); }
                {
                    uint shift = c.S0;
                    uint value = c.S2;
                    c.V1 = value << ((int) shift & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 18, (int)shift & 31, c.V1, value); }
                }
                {
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                }
                // S2 is the constant 1, so V1 is the single-bit mask 1 << S0. For example, a saved
                // word of 5 calls func_800233A0 with 0 and then with 2.
                if (c.V0 != 0) {
                    // The bit index itself is the argument passed in A0.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2147629000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800233A0(c, m);
                }
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) 1, c.S0, c.S0 - 1); }
                {
                    uint prev = c.S0;
                    // The loop stops once S0 reaches 15, after indices 0 to 14 have been checked.
                    c.V0 = (uint)(((int) c.S0 < 15) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short) 15, c.V0, prev); }
                }
            } while (c.V0 != 0);
            // Callee-saved registers and RA are restored from the 32-byte frame before SP is
            // released.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            {
                uint prev = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) 32, c.SP, prev); }
            }
        }

        /// <summary>Hook this slot from a mod to override FECheat_IsTheUserACryBabyCheater__Fv. Call FECheat_IsTheUserACryBabyCheater__Fv_Orig to run the original code.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(303)]
        public static void FECheat_IsTheUserACryBabyCheater__Fv(CpuContext c, IMemory m) {
            // A hook in slot 303 replaces FECheat_IsTheUserACryBabyCheater__Fv_Orig, which
            // otherwise runs with the same context and memory.
            Action<CpuContext, IMemory> h = __HookSlots[303];
            if (h != null) { h(c, m); return; }
            FECheat_IsTheUserACryBabyCheater__Fv_Orig(c, m);
        }
    }
}
