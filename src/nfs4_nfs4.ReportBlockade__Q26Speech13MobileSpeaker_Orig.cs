/*
 * Runs a set of routines for speaker objects as direct operations on a register context and
 * emulated memory. Arguments arrive in A0–A3, results leave in V0, and each call site sets RA
 * before calling the next routine. Each method marked with HookSlot first checks __HookSlots at
 * its slot number; when an entry is set, only that entry runs, otherwise the matching _Orig body
 * runs. Several bodies share one global record whose address is the word at GP+2108, and they read
 * its fields or return addresses inside it. While Pgxp.CpuTracking is on, register changes are
 * mirrored to PgxpCpu with register numbers (2 for V0, 4 for A0, 29 for SP, 31 for RA) and the
 * prior operand values.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the speaker record in A0 and keeps it in S1 for the whole body, saving S0, S1 and
        /// RA in a 40-byte frame at SP+24, +28 and +32 and restoring them at the end. It copies the
        /// word at S1+96 into field +908 of the global record and makes two table-driven calls
        /// through the pointer at S1+76. A value from the first result is stored at S1+60, and the
        /// second result goes to FindLocation__Q26Speech7SpeakerP8Car_tObj. It then sets S1+36 to 4
        /// and takes one of two speech paths chosen by S1+20, ending with SPCH_PlaySpeech.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReportBlockade__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // V1 holds the global record pointer only until the store into its +908 field below;
            // the later load from S1+76 replaces it.
            c.V1 = mem.ReadU32(c.GP + 2108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2108u, c.V1);
            uint __old_sp = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, __old_sp);
            mem.WriteU32(c.SP + 28u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // S1 is saved before it is reused, so the caller's S1 survives; from here on S1 is the
            // speaker record and is relied on across every call that follows.
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 32u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.V0 = mem.ReadU32(c.S1 + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
            mem.WriteU32(c.V1 + 908u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 908u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
            // The table at S1+76 holds a signed 16-bit offset at +240 and a routine address at
            // +244. The offset is sign-extended, so a negative value moves the pointer backward:
            // -8 makes the called routine's A0 equal S1-8.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 240u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
            // Both operands are captured before A0 is overwritten, because A0 is a source and also
            // the destination, and PgxpCpu.Add needs the values the sum was built from.
            uint __old_0 = c.S1;uint __old_1 = c.A0;
            c.A0 = __old_0 + __old_1; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __old_0, __old_1);
            c.RA = 2148113548;
            // Dispatcher.Call runs the routine at the address in V0. Its result comes back in V0
            // and is treated as a pointer whose word at +4 is read next.
            Dispatcher.Call(c, m, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            // V1 is loaded again from S1+76 rather than reused, since after the call no register
            // is relied on to still hold the table pointer.
            c.V1 = mem.ReadU32(c.S1 + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 76u, c.V1);
            mem.WriteU32(c.S1 + 60u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60u, c.V0);
            // The second call uses the same offset-plus-address scheme from fields +200 and +204
            // of that table; its V0 result becomes A1 for FindLocation.
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 200u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 200u, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 204u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 204u, c.V0);
            uint __old_2 = c.S1;uint __old_3 = c.A0;
            c.A0 = __old_2 + __old_3; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __old_2, __old_3);
            c.RA = 2148113580;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 2148113592; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
            // The state at S1+20 is read before S1+36 is set to 4, and it alone decides the
            // branch: a value of 2 takes the else path, and any other value takes the first path.
            c.V1 = mem.ReadU32(c.S1 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 20u, c.V1);
            c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S1 + 36u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36u, c.V0);
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                // Sets up SPCHNFS_W_D_SPBLT_PLC. A0 is S1+80, A1 is the record itself, A2 is the
                // address of the field just set to 4, A3 is the word at S1+56, and two more values
                // go on the stack.
                uint __old_4 = c.S1; c.A0 = c.S1 + 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)80, c.A0, __old_4);
                c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                uint __old_9 = c.A1; c.A2 = c.A1 + 36u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)36, c.A2, __old_9);
                c.A3 = mem.ReadU32(c.A1 + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 56u, c.A3);
                c.V1 = mem.ReadU32(c.A1 + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 52u, c.V1);
                uint __old_10 = c.A1; c.V0 = c.A1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)4, c.V0, __old_10);
                // SP+16 and SP+20 lie below the saved registers at SP+24..32, so these stack
                // arguments leave the saved S0, S1 and RA intact. SP+16 gets the word at S1+52 and
                // SP+20 gets the address S1+4.
                mem.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                mem.WriteU32(c.SP + 16u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                c.RA = 2148113708; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCHNFS_W_D_SPBLT_PLC(c, m);
            }
            else
            {
                uint __old_5 = c.S1; c.A0 = c.S1 + 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)80, c.A0, __old_5);
                // S0 holds S1+80 so the value survives the two calls that follow and can be passed
                // again to func_80094BFC; this is why S0 is saved in the frame.
                uint __old_6 = c.S1; c.S0 = c.S1 + 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)80, c.S0, __old_6);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // A1 is the value stored at S1+60 after the first dispatched call, so this path
                // depends on that earlier store.
                c.A1 = mem.ReadU32(c.S1 + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 60u, c.A1);
                c.A2 = mem.ReadU32(c.S1 + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56u, c.A2);
                uint __old_7 = c.S1; c.A3 = c.S1 + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)24, c.A3, __old_7);
                c.RA = 2148113640; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCHNFS_C_A_INTRO(c, m);
                c.RA = 2148113648; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_PlaySpeech(c, m);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // A2 is the word at S1+52 and A3 is the address S1+4, the same two values the
                // other path passes on the stack.
                c.A2 = mem.ReadU32(c.A1 + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 52u, c.A2);
                uint __old_8 = c.A1; c.A3 = c.A1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, (short)4, c.A3, __old_8);
                c.RA = 2148113668; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80094BFC(c, m);
            }
            // Both paths end here, so SPCH_PlaySpeech is called once on the first path and twice
            // on the else path.
            c.RA = 2148113716; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_PlaySpeech(c, m);
            // Restores RA, S1 and S0 from the frame and then releases its 40 bytes; none of these
            // loads depends on another.
            c.RA = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint __old_11 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __old_11);
        }

        /// <summary>func_80099D48 @ 0x80099D48 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(857)]
        public static void func_80099D48(CpuContext c, IMemory m)
        {
            // A set hook fully replaces the body, so func_80099D48_Orig does not run while slot
            // 857 holds an entry.
            var __hookSlot = __HookSlots[857]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099D48_Orig(c, m);
        }

        /// <summary>func_80099D48 @ 0x80099D48 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099D48_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Returns in V0 the word at offset 100 of the object in A0, without a frame and
            // without touching any other register.
            c.V0 = mem.ReadU32(c.A0 + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 100u, c.V0);
        }

        /// <summary>func_80099D54 @ 0x80099D54 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(858)]
        public static void func_80099D54(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[858]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099D54_Orig(c, m);
        }

        /// <summary>func_80099D54 @ 0x80099D54 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099D54_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Follows the same pattern as the +100 reader and returns the word at A0+92.
            c.V0 = mem.ReadU32(c.A0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 92u, c.V0);
        }

        /// <summary>func_80099D60 @ 0x80099D60 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(859)]
        public static void func_80099D60(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[859]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099D60_Orig(c, m);
        }

        /// <summary>func_80099D60 @ 0x80099D60 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099D60_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Returns an address, not a loaded value: the global record pointer plus 728, so
            // callers get a pointer into that record.
            c.V0 = mem.ReadU32(c.GP + 2108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
            uint __old_12 = c.V0;
            c.V0 = c.V0 + 728u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)728, c.V0, __old_12);
        }

        /// <summary>func_80099D6C @ 0x80099D6C (32 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(860)]
        public static void func_80099D6C(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[860]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099D6C_Orig(c, m);
        }

        /// <summary>func_80099D6C @ 0x80099D6C (32 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099D6C_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint __old_13 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __old_13);
            // The caller's A1 moves to A2 before A1 is overwritten. FindClosestLocationTo then
            // receives the global record in A0, the address of its +216 field in A1 and the
            // caller's argument in A2.
            c.A0 = mem.ReadU32(c.GP + 2108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2108u, c.A0);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            uint __old_14 = c.A0; c.A1 = c.A0 + 216u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)216, c.A1, __old_14);
            c.RA = 2148113796; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FindClosestLocationTo__6SpeechPQ26Speech12LocationBanki(c, m);
            // The result of FindClosestLocationTo stays in V0 untouched and becomes this routine's
            // result; only RA and SP are restored.
            c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __old_15 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __old_15);
        }

        /// <summary>
        /// Wrapper for slot 861; when no hook is set, GetCarBank__Q26Speech13MobileSpeakeri_Orig
        /// computes the bank address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(861)]
        public static void GetCarBank__Q26Speech13MobileSpeakeri(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[861]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            GetCarBank__Q26Speech13MobileSpeakeri_Orig(c, m);
        }

        /// <summary>
        /// Computes the global record pointer plus A1 times 12, treating A1 as an index with a
        /// 12-byte stride. A1 is doubled, A1 is added again to give 3*A1, and the result is shifted
        /// left by 2 to give 12*A1. For A1 = 5 the steps give 10, 15, then 60, so V0 is the global
        /// pointer plus 60. Nothing is read at that address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCarBank__Q26Speech13MobileSpeakeri_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint __old_16 = c.A1;
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __old_16);
            uint __old_17 = c.V1;uint __old_18 = c.A1;
            c.V1 = __old_17 + __old_18; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __old_17, __old_18);
            // The global pointer load sits between the two arithmetic steps but does not affect
            // them; only the final add combines it.
            c.V0 = mem.ReadU32(c.GP + 2108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
            uint __old_19 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __old_19);
            uint __old_20 = c.V0;uint __old_21 = c.V1;
            c.V0 = __old_20 + __old_21; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old_20, __old_21);
        }

        /// <summary>func_80099DAC @ 0x80099DAC (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(862)]
        public static void func_80099DAC(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[862]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099DAC_Orig(c, m);
        }

        /// <summary>func_80099DAC @ 0x80099DAC (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099DAC_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Returns the same +96 field of the A0 object that IsSuper follows and ReportBlockade
            // copies into the global record.
            c.V0 = mem.ReadU32(c.A0 + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 96u, c.V0);
        }

        /// <summary>IsSuper__Q26Speech13MobileSpeaker @ 0x80099DB8 (28 bytes)</summary>
        /// <remarks>int __thiscall IsSuper(Speech::MobileSpeaker * this)</remarks>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(863)]
        public static void IsSuper__Q26Speech13MobileSpeaker(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[863]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            IsSuper__Q26Speech13MobileSpeaker_Orig(c, m);
        }

        /// <summary>IsSuper__Q26Speech13MobileSpeaker @ 0x80099DB8 (28 bytes)</summary>
        /// <remarks>int __thiscall IsSuper(Speech::MobileSpeaker * this)</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IsSuper__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Follows the pointer at A0+96 and tests bit 6 of the word at +608 of the object it
            // points to, returning 0 or 1. For a word of 64, the shift by 6 gives 1 and &1 gives
            // 1; for 128, the shift gives 2 and &1 gives 0.
            c.V0 = mem.ReadU32(c.A0 + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
            uint __old_22 = c.V0;
            c.V0 = c.V0 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, __old_22);
            uint __old_23 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, __old_23);
        }

        /// <summary>func_80099DD4 @ 0x80099DD4 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(864)]
        public static void func_80099DD4(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[864]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099DD4_Orig(c, m);
        }

        /// <summary>func_80099DD4 @ 0x80099DD4 (12 bytes)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099DD4_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Like the +728 routine, returns the address of global record field +796 rather than
            // the word stored there.
            c.V0 = mem.ReadU32(c.GP + 2108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
            uint __old_24 = c.V0;
            c.V0 = c.V0 + 796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)796, c.V0, __old_24);
        }

        /// <summary>
        /// Wrapper for slot 865: a set hook replaces the call, otherwise func_80099DE0_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(865)]
        public static void func_80099DE0(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[865]; if (__hookSlot != null) { __hookSlot(c, m); return; }
            func_80099DE0_Orig(c, m);
        }
    }
}
