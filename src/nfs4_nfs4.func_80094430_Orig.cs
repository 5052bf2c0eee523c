/*
 * Builds fixed-layout event records on the emulated MIPS stack and passes each one to
 * SPCH_AddEvent. The wrappers shown also let a registered hook replace a routine. Each _Orig
 * routine opens a 72-byte frame and saves RA. It then zeroes a 12-word record at SP+16..SP+63 and
 * writes an event code into the record's first word. Argument values, or words read through
 * argument pointers, go into the words after it, and the record's address is passed in A0. Each
 * wrapper reads its slot in __HookSlots and runs either the hook or the _Orig body, never both.
 * When Pgxp.CpuTracking is set, every register and memory step is mirrored to PgxpCpu using MIPS
 * register numbers (29 SP, 31 RA, 2 V0, 3 V1, 4 A0, 8 T0).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Functions
        /// <summary>
        /// Builds event 380. Word 0 is 380, followed by *A0, *A1, A2 itself, *A3, the fifth
        /// argument's value and the word pointed to by the sixth argument. Words 7 to 11 stay zero
        /// from the clearing loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80094430_Orig(CpuContext c, IMemory m)
        {
            var fm = (PSMemory)m;
            // Opens a 72-byte frame; the old SP is kept only so the PGXP call can record the
            // source operand of the subtraction.
            uint ___tmp_31 = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, ___tmp_31);
            // RA is saved at SP+64 because the call below overwrites it, and it is reloaded just
            // before the frame is released.
            fm.WriteU32((c.SP + 64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 64u), c.RA);
            // T0 counts down from 11 while V0 walks down from SP+60, so the loop clears 12 words:
            // SP+60, 56, and so on down to 16. The store at SP+16 takes T0 from 0 to -1, and the
            // loop exits before V0 steps again.
            c.T0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint ___tmp_32 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, ___tmp_32);
            while (true)
            {
                // Interrupts.Poll is called on every pass, ahead of the store.
                Poll(c, m);
                fm.WriteU32((c.V0), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0), 0u);
                uint ___tmp_char_8 = c.T0;
                c.T0 = c.T0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, ___tmp_char_8);
                // The cast makes the test signed: 0 - 1 wraps to 0xFFFFFFFF, which only reads as
                // negative as an int and so ends the loop.
                if ((int)(c.T0) < 0) break;
                uint ___tmp_char_4 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_4);
            }
            // This leaves V0 at SP+12, but the event code overwrites V0 right after, so only the
            // PGXP record sees this value.
            uint ___tmp_char_5 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_5);
            // The event code goes in word 0 at SP+16, the same address that is later passed in A0.
            c.V0 = 380u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            fm.WriteU32((c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
            // A0 and A1 are treated as pointers and the words they point to are copied, whereas A2
            // is stored below as a plain value.
            c.V0 = fm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            fm.WriteU32((c.SP + 20u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 20u), c.V0);
            c.V0 = fm.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            fm.WriteU32((c.SP + 28u), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (c.SP + 28u), c.A2);
            fm.WriteU32((c.SP + 24u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
            // With this 72-byte frame, SP+88 is the caller's SP+16, which under the MIPS o32
            // convention holds the fifth argument; SP+92 holds the sixth. For example, with caller
            // SP = X, this SP = X-72 and X+16 = SP+88.
            c.V0 = fm.ReadU32((c.SP + 88u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 88u), c.V0);
            c.V1 = fm.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
            fm.WriteU32((c.SP + 36u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 36u), c.V0);
            // The sixth argument is a pointer: it is loaded here and dereferenced below, so the
            // record gets the word it points to, not the address.
            c.V0 = fm.ReadU32((c.SP + 92u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 92u), c.V0);
            fm.WriteU32((c.SP + 32u), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.SP + 32u), c.V1);
            c.V0 = fm.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            uint ___tmp_char_11 = c.SP;
            // A0 is replaced by the record address only after the read through the incoming A0 is
            // done.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ___tmp_char_11);
            fm.WriteU32((c.SP + 40u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 40u), c.V0);
            // RA is loaded with a fixed constant before the call, as a jal would set it.
            c.RA = 2148091028u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The record lives in this frame and is discarded on return, so it is valid only for
            // the duration of this call.
            SPCH_AddEvent(c, m);
            c.RA = fm.ReadU32((c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 64u), c.RA);
            uint ___tmp_34 = c.SP;
            // Releases the frame, restoring SP to its value on entry.
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, ___tmp_34);
        }

        /// <summary>
        /// Dispatcher for hook slot 757. A registered hook runs instead of func_800944A4_Orig,
        /// which is then skipped entirely; otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(757)]
        public static void func_800944A4(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed or removed at runtime takes
            // effect on the next call.
            Action<CpuContext, IMemory>? ___hook = __HookSlots[757];
            if (___hook != null) { ___hook(c, m); return; }
            func_800944A4_Orig(c, m);
        }

        /// <summary>
        /// Builds event 383 with two payload words, *A0 and *A1, in words 1 and 2; words 3 to 11
        /// stay zero. The loop counter here is V1 instead of T0, with the same 12 stores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800944A4_Orig(CpuContext c, IMemory m)
        {
            var fm = (PSMemory)m;
            uint ___tmp_35 = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, ___tmp_35);
            fm.WriteU32((c.SP + 64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 64u), c.RA);
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint ___tmp_36 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, ___tmp_36);
            while (true)
            {
                Poll(c, m);
                fm.WriteU32((c.V0), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0), 0u);
                uint ___tmp_char_15 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, ___tmp_char_15);
                if ((int)(c.V1) < 0) break;
                uint ___tmp_char_13 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_13);
            }
            uint ___tmp_char_14 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_14);
            // Event code 383; the stores that follow fill only the two words after it.
            c.V0 = 383u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            fm.WriteU32((c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
            c.V0 = fm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            fm.WriteU32((c.SP + 20u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 20u), c.V0);
            c.V0 = fm.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint ___tmp_char_18 = c.SP;
            // A1 has already been dereferenced, so reusing A0 for the record address loses
            // nothing.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ___tmp_char_18);
            fm.WriteU32((c.SP + 24u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
            c.RA = 2148091112u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Same call contract as the 380 builder: A0 points at the 48-byte zero-filled record
            // on this frame.
            SPCH_AddEvent(c, m);
            c.RA = fm.ReadU32((c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 64u), c.RA);
            uint ___tmp_37 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, ___tmp_37);
        }

        /// <summary>
        /// Dispatcher for hook slot 758, with the same hook-or-original rule as slot 757.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(758)]
        public static void SPCHNFS_D_C_PERP_APPREHENSION_REPLY(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? ___hook = __HookSlots[758];
            if (___hook != null) { ___hook(c, m); return; }
            SPCHNFS_D_C_PERP_APPREHENSION_REPLY_Orig(c, m);
        }

        /// <summary>
        /// Builds event 384. Unlike the other builders, A0 itself is stored as word 1, while A1 and
        /// A2 are dereferenced into words 2 and 3. Words 4 to 11 stay zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_D_C_PERP_APPREHENSION_REPLY_Orig(CpuContext c, IMemory m)
        {
            var fm = (PSMemory)m;
            uint ___tmp_38 = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, ___tmp_38);
            fm.WriteU32((c.SP + 64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 64u), c.RA);
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint ___tmp_39 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, ___tmp_39);
            while (true)
            {
                Poll(c, m);
                fm.WriteU32((c.V0), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0), 0u);
                uint ___tmp_char_22 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, ___tmp_char_22);
                if ((int)(c.V1) < 0) break;
                uint ___tmp_char_20 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_20);
            }
            uint ___tmp_char_21 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_21);
            c.V0 = 384u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            fm.WriteU32((c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
            // A0 is copied into the record as a value before it is overwritten with the record
            // address below.
            fm.WriteU32((c.SP + 20u), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.SP + 20u), c.A0);
            c.V0 = fm.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            fm.WriteU32((c.SP + 24u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
            c.V0 = fm.ReadU32(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            uint ___tmp_char_25 = c.SP;
            // By this point every incoming argument has been consumed, so A0 can now carry the
            // record pointer.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ___tmp_char_25);
            fm.WriteU32((c.SP + 28u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 28u), c.V0);
            c.RA = 2148091200u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = fm.ReadU32((c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 64u), c.RA);
            uint ___tmp_40 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, ___tmp_40);
        }

        /// <summary>
        /// Dispatcher for hook slot 759, with the same hook-or-original rule as the other slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(759)]
        public static void func_80094550(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? ___hook = __HookSlots[759];
            if (___hook != null) { ___hook(c, m); return; }
            func_80094550_Orig(c, m);
        }

        /// <summary>
        /// Builds event 385 with the same words 1 to 6 as event 380. It adds word 7, the word
        /// pointed to by the seventh argument, and leaves words 8 to 11 zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80094550_Orig(CpuContext c, IMemory m)
        {
            var fm = (PSMemory)m;
            uint ___tmp_41 = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, ___tmp_41);
            fm.WriteU32((c.SP + 64u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 64u), c.RA);
            c.T0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint ___tmp_42 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, ___tmp_42);
            while (true)
            {
                Poll(c, m);
                fm.WriteU32((c.V0), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0), 0u);
                uint ___tmp_char_29 = c.T0;
                c.T0 = c.T0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, ___tmp_char_29);
                if ((int)(c.T0) < 0) break;
                uint ___tmp_char_27 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_27);
            }
            uint ___tmp_char_28 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, ___tmp_char_28);
            c.V0 = 385u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            fm.WriteU32((c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
            c.V0 = fm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            fm.WriteU32((c.SP + 20u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 20u), c.V0);
            c.V0 = fm.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // A2 is stored as a value, not dereferenced, matching word 3 of the 380 record.
            fm.WriteU32((c.SP + 28u), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (c.SP + 28u), c.A2);
            fm.WriteU32((c.SP + 24u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
            c.V0 = fm.ReadU32((c.SP + 88u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 88u), c.V0);
            c.V1 = fm.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
            fm.WriteU32((c.SP + 36u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 36u), c.V0);
            c.V0 = fm.ReadU32((c.SP + 92u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 92u), c.V0);
            fm.WriteU32((c.SP + 32u), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.SP + 32u), c.V1);
            c.V0 = fm.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            fm.WriteU32((c.SP + 40u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 40u), c.V0);
            // SP+96 is the caller's SP+24, the seventh argument; it is a pointer, and the word it
            // points to is stored at SP+44.
            c.V0 = fm.ReadU32((c.SP + 96u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 96u), c.V0);
            c.V0 = fm.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            uint ___tmp_char_32 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ___tmp_char_32);
            // SP+44 is word 7 of the record; words after it keep the zeros from the loop.
            fm.WriteU32((c.SP + 44u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 44u), c.V0);
            c.RA = 2148091336u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = fm.ReadU32((c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 64u), c.RA);
            uint ___tmp_43 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, ___tmp_43);
        }

        /// <summary>
        /// Dispatcher for hook slot 760: a registered hook replaces func_800945D8_Orig, and
        /// otherwise that body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(760)]
        public static void func_800945D8(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? ___hook = __HookSlots[760];
            if (___hook != null) { ___hook(c, m); return; }
            func_800945D8_Orig(c, m);
        }
        #endregion
    }
}
