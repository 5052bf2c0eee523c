/*
 * Recompiled MIPS routines for two pink-slip menu commands and two hook dispatchers, all working
 * on an emulated CPU context and guest memory. The exit routine builds a yes/no dialog in its own
 * stack frame and runs it. On a nonzero answer it calls SavePinkSlipsCarsWithErrorDialogs for
 * players 0 and 1, hides a global dialog, clears a status byte and fills the caller's command
 * record with type 2 and a target pointer. The dialog is torn down on both paths. The continue
 * routine reads bytes from the same global block and writes either type 5 (after bumping a
 * counter) or type 2 into the command record, and each hook dispatcher runs a registered
 * replacement from __HookSlots in place of its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_front;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_ExitPinkSlipsEarly__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
            PSMemory b = ((PSMemory)(m));
            uint s;
            s = c.SP;
            // Reserve a 288-byte guest frame: SP+16 holds the dialog object, SP+184 an 80-byte
            // text buffer, and SP+264..280 the saved S0–S3 and RA, which are reloaded at the end
            // before SP is given back.
            c.SP = c.SP - 288;
            // When PGXP tracking is on, each guest step is mirrored to PgxpCpu using MIPS register
            // numbers (29 is SP, 31 RA, 4–7 A0–A3, 16–19 S0–S3); the guest result does not depend
            // on it.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -288, c.SP, s);
            b.WriteU32(c.SP + 276, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 276, c.S3);
            // S3 keeps the caller's command record pointer across all the calls below, because the
            // A registers are reused as call arguments; the record is only written on the save
            // path.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            uint @as;
            @as = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, @as);
            b.WriteU32(c.SP + 280, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 280, c.RA);
            b.WriteU32(c.SP + 272, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 272, c.S2);
            b.WriteU32(c.SP + 268, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 268, c.S1);
            b.WriteU32(c.SP + 264, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 264, c.S0);
            // RA is set to the guest return address of each call site before the call, matching
            // what the original jal would leave for the callee.
            c.RA = 2147672972;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // tDialogYesNo's constructor runs on the frame object at SP+16 passed in A0.
            __12tDialogYesNo(c, m);
            c.A0 = 158;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint by;
            by = c.SP;
            // S0 is recomputed as SP+16 rather than reusing A0, which the constructor call may
            // have changed; the dialog then gets 802 and 803 at +160 and +164 and a zero halfword
            // at +136.
            c.S0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 16, c.S0, by);
            c.V0 = 802;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
            c.V0 = 803;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S0 + 164, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164, c.V0);
            b.WriteU16(c.S0 + 136, ((ushort)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 136, 0);
            c.RA = 2147673004;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 was set to 158 before the stores; the returned word in V0 is stored into the
            // dialog at +144.
            TextSys_Word__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            b.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
            c.RA = 2147673016;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Only the low 16 bits of Run's result count, because the shift by 16 drops the rest:
            // 0x00010000 becomes 0 and takes the no-save path, while 1 becomes 0x10000 and saves.
            Run__18tDialogInteractive(c, m);
            uint @do;
            @do = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, @do);
            uint @if;
            uint @in;
            uint @is;
            uint on;
            uint @or;
            uint acc;
            uint add;
            uint and;
            // Zero answer: nothing is saved and the command record is left unchanged; control goes
            // straight to the dialog teardown.
            if ((c.V0 == 0)) {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147673036;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800347D4 is called with A0=0 and A1=1 before the save loop and
                // func_80034938 after it, so the two calls bracket both saves.
                func_800347D4(c, m);
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // S1 is the player index and S2 the text buffer at SP+184; both sit in S registers
                // so the loop can read them after each call.
                @if = c.SP;
                c.S2 = c.SP + 184;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 184, c.S2, @if);
                @in = c.S1;
                // The loop test is computed before entry and again at the bottom, so the body runs
                // for S1=0 and S1=1 and stops when S1 reaches 2.
                c.V0 = ((((int)(c.S1)) < ((int)(2))) ? 1u : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, @in);
                while (true) {
                    // Interrupts.Poll runs on every pass, including the final exit check, so
                    // pending guest interrupts are serviced during the saves.
                    Interrupts.Poll(c, m);
                    if ((c.V0 == 0)) {
                        break;
                    }
                    c.A0 = 664;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147673064;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Text 664 is kept in S0 as the format, then PlayerName__Fi returns the name
                    // of player S1 in V0.
                    TextSys_Word__Fi(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2147673076;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PlayerName__Fi(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                    @is = c.S1;
                    c.S0 = c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 1, c.S0, @is);
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    c.RA = 2147673100;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // sprintf(buffer, text 664, name, S1+1) writes into the stack buffer; the
                    // printed number is one-based, so player 0 appears as 1.
                    nfs4_nfs4.sprintf(c, m);
                    on = c.S1;
                    // The index is sign-extended from 16 bits by shifting left then
                    // arithmetic-right, which leaves 0 and 1 unchanged; A1=1 and A2=-1
                    // (uint.MaxValue) are the other two arguments.
                    c.A0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, on);
                    @or = c.A0;
                    c.A0 = ((uint)(((int)(c.A0)) >> 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, @or);
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 2147811328;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Load the object pointer stored at 2147811328+6568 and put the buffer address
                    // into its field +864 before the save call.
                    c.V0 = b.ReadU32(c.V0 + 6568);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
                    // S1 advances to the S1+1 already held in S0 before the call; the loop test
                    // after the call relies on the callee preserving S1.
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    b.WriteU32(c.V0 + 864, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 864, c.S2);
                    c.RA = 2147673136;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SavePinkSlipsCarsWithErrorDialogs__Fsss(c, m);
                    acc = c.S1;
                    c.V0 = ((((int)(c.S1)) < ((int)(2))) ? 1u : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, acc);
                }
                c.RA = 2147673152;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80034938(c, m);
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The pointer at 2147811328+6568 is read from memory again rather than kept in a
                // register, and Hide runs on the object 720 bytes into it.
                c.A0 = b.ReadU32(c.V0 + 6568);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
                add = c.A0;
                c.A0 = c.A0 + 720;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, add);
                c.RA = 2147673168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hide__11tDialogBase(c, m);
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
                c.V1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // Fill the command record: word 0 becomes 2 and word 4 the address 176 bytes into
                // the object whose pointer is stored at 2147811328+7904.
                b.WriteU32(c.S3, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3, c.V1);
                and = c.V0;
                c.V0 = c.V0 + 176;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 176, c.V0, and);
                b.WriteU32(c.S3 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4, c.V0);
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Clear the byte at 2148597760+22716, which is byte 4 of the block the continue
                // routine reads from 2148597760+22712.
                b.WriteU8(c.V0 + 22716, ((byte)(0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 22716, 0);
            }
            uint cue;
            cue = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, cue);
            c.A1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147673212;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Both paths meet here: ___7tScreen runs on the frame dialog with A1=2, then the saved
            // registers are reloaded and the frame is released.
            ___7tScreen(c, m);
            c.RA = b.ReadU32(c.SP + 280);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 280, c.RA);
            c.S3 = b.ReadU32(c.SP + 276);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 276, c.S3);
            c.S2 = b.ReadU32(c.SP + 272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 272, c.S2);
            c.S1 = b.ReadU32(c.SP + 268);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 268, c.S1);
            c.S0 = b.ReadU32(c.SP + 264);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 264, c.S0);
            uint dir;
            dir = c.SP;
            c.SP = c.SP + 288;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 288, c.SP, dir);
        }
        /// <summary>
        /// Dispatcher for hook slot 514: a handler registered in __HookSlots replaces the body
        /// entirely and gets the same context and memory; with none, the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(514)]
        public static void MenuExtended_PinkSlipsContinue__FR12tMenuCommand(CpuContext c, IMemory m) {
            { var __h = __HookSlots[514]; if (__h != null) { __h(c, m); return; } }
            MenuExtended_PinkSlipsContinue__FR12tMenuCommand_Orig(c, m);
        }
        /// <summary>
        /// Chooses the next command from bytes of the block at 2148597760+22712. A1 is (byte 71
        /// &gt;&gt; 1) + 1; if byte 72 and byte 73 are both below A1, byte 70 is incremented and
        /// the record at A0 gets 5, otherwise it gets 2 and a target pointer. Example: byte 71 = 5
        /// gives A1 = 3; bytes 72 = 2 and 73 = 1 give 5, while byte 72 = 3 gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_PinkSlipsContinue__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
            PSMemory b = ((PSMemory)(m));
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint s;
            s = c.V0;
            c.A2 = c.V0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 22712, c.A2, s);
            c.V0 = b.ReadU8(c.A2 + 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = b.ReadU8(c.A2 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint @as;
            @as = c.V0;
            // Bytes are zero-extended, so the signed compares below act on 0..255; byte 71 = 255
            // gives A1 = 128.
            c.V0 = ((uint)(c.V0)) >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, @as);
            uint by;
            by = c.V0;
            c.A1 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 1, c.A1, by);
            uint @do;
            @do = c.V1;
            uint @if;
            @if = c.A1;
            c.V1 = ((((int)(@do)) < ((int)(@if))) ? 1u : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 5, c.V1, @do, @if);
            uint @in;
            uint @is;
            // Byte 72 is at least A1, so go to the shared type-2 path; V0 is reloaded with the
            // base address there because it held the byte.
            if ((c.V1 == 0)) {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU8(c.A2 + 73);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                @in = c.V0;
                @is = c.A1;
                c.V0 = ((((int)(@in)) < ((int)(@is))) ? 1u : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, @in, @is);
                // Both bytes are below A1: bump the counter and set type 5.
                if ((c.V0 != 0)) {
                    c.V0 = 2147811328;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU8(c.A2 + 70);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint @or;
                    @or = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, @or);
                    // Byte 70 is stored back as a byte, so 255 wraps to 0.
                    b.WriteU8(c.A2 + 70, ((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 70, c.V0);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    // Returning here skips the type-2 write, so word 4 of the record is left as it
                    // was.
                    return;
                }
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Shared type-2 path: word 0 of the record becomes 2 and word 4 the address 14460
            // bytes into the object pointed to from 2147811328+7904; the exit routine uses offset
            // 176 of that same object.
            c.V0 = b.ReadU32(c.V0 + 7904);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
            c.V1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            uint on;
            on = c.V0;
            c.V0 = c.V0 + 14460;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14460, c.V0, on);
            b.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        }
        /// <summary>
        /// Same dispatch for hook slot 515, falling back to func_8002E504_Orig when no handler is
        /// registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(515)]
        public static void func_8002E504(CpuContext c, IMemory m) {
            { var __h = __HookSlots[515]; if (__h != null) { __h(c, m); return; } }
            func_8002E504_Orig(c, m);
        }
    }
}
