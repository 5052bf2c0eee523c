/*
 * MIPS-style routines running on a shared CpuContext register file and guest memory, where each
 * public entry first checks a numbered hook slot and otherwise runs its _Orig body. The bodies
 * follow guest calling conventions: they move SP, spill RA and saved registers into guest memory,
 * set RA to the guest return address before each call, and restore everything before returning.
 * func_80027968_Orig zeroes several global words and then loads default records and front-end
 * structures. func_800279CC_Orig clears and later sets the same word at 0x8013E55C, around a
 * two-index retry loop driven by the flag word at 0x80051DC0, so these words are state shared
 * between the two routines. When Pgxp.CpuTracking is on, every register or memory step is also
 * mirrored into the PGXP tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// A non-null entry in slot 424 replaces the body completely: the hook gets the same
        /// context and memory, and func_80027960_Orig is not run, so a hook that wants the stock
        /// behaviour must call _Orig itself.
        /// </summary>
        [HookSlot(424)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80027960(CpuContext c, IMemory m) {
            var hook = __HookSlots[424];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_80027960_Orig(c, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80027960_Orig(CpuContext c, IMemory m) {
            // Returns zero in V0, the MIPS result register, with no stack frame or memory access.
            c.V0 = 0x00000000;
            // In PGXP numbering register 2 is V0 and 0 is the hard-wired zero register, so the
            // tracker records V0 as a copy of zero.
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Slot 425 follows the same replace-or-fall-through rule as slot 424.
        /// </summary>
        [HookSlot(425)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80027968(CpuContext c, IMemory m) {
            var hook = __HookSlots[425];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_80027968_Orig(c, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80027968_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Reserves a 0x18-byte guest frame; only SP+0x10 is used, to hold RA across the three
            // calls below.
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, c.SP + 0x18);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80140000 - 0x1AA0 is 0x8013E560, and the next store hits 0x8013E55C;
            // func_800279CC_Orig later sets both of these, so this resets them to zero.
            memory.WriteU32((uint)(c.V0 - 0x1AA0), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x1AA0, 0);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            memory.WriteU32((uint)(c.V0 - 0x1AA4), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x1AA4, 0);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Clears 0x80051D98 and, after RA is spilled, the flag at 0x80051DC0 that
            // func_800279CC_Orig checks before probing an index; clearing it lets index 0 be
            // probed if nothing sets it in between.
            memory.WriteU32((uint)(c.V0 + 0x1D98), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1D98, 0);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA has to be spilled before the first call overwrites it; otherwise the final return
            // would use the callee's link value.
            memory.WriteU32((uint)(c.SP + 0x10), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            memory.WriteU32((uint)(c.V0 + 0x1DC0), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1DC0, 0);
            // Each call sets RA to the guest address just past the call site, as a MIPS jal would,
            // so callees that save or inspect RA see the expected link value.
            c.RA = 0x80027994;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.NFS4_LoadingIcon__Fv(c, m);
            // V0 = 1 is stored to 0x80051C50 before the call, and Stattool_GetAllDefaultRecords
            // receives A0 = 0x8011604C and A1 = 0.
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var t0 = c.A0;
            c.A0 = (uint)(c.A0 + 0x604C);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x604C, c.A0, t0);
            c.A1 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            memory.WriteU32((uint)(c.V1 + 0x1C50), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x1C50, c.V0);
            c.RA = 0x800279B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stattool_GetAllDefaultRecords__FP13tRecordBufferb(c, m);
            c.RA = 0x800279B8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InitFrontEndStructure__Fv(c, m);
            // RA is reloaded before the last store. The byte write of zero to 0x80115BF8 happens
            // after InitFrontEndStructure__Fv returns, so it overrides whatever that call left
            // there.
            c.RA = memory.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            memory.WriteU8((uint)c.V0 + 0x5BF8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x5BF8, 0);
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, c.SP - 0x18);
            return;
        }

        /// <summary>
        /// Slot 426 works the same way: a registered hook runs instead of func_800279CC_Orig.
        /// </summary>
        [HookSlot(426)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_800279CC(CpuContext c, IMemory m) {
            var hook = __HookSlots[426];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_800279CC_Orig(c, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_800279CC_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // 0x28-byte frame with RA at +0x20 and S3..S0 at +0x1C..+0x10, because the loop keeps
            // its counters in saved registers across calls.
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x28, c.SP, c.SP + 0x28);
            c.A0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x8013E55C is zeroed here and set to 1 only at the very end, while 0x8013E560 is set
            // to 1 up front; func_80027968_Orig zeroes both.
            memory.WriteU32((uint)(c.V0 - 0x1AA4), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x1AA4, 0);
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32((uint)(c.SP + 0x20), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            memory.WriteU32((uint)(c.SP + 0x1C), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            memory.WriteU32((uint)(c.SP + 0x18), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            memory.WriteU32((uint)(c.SP + 0x14), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            memory.WriteU32((uint)(c.SP + 0x10), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            memory.WriteU32((uint)(c.V1 - 0x1AA0), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x1AA0, c.V0);
            c.RA = 0x80027A04;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800347D4 is called with A0 = A1 = 0 before the loop, and func_80034938 runs
            // after it.
            func_800347D4(c, m);
            // S1 is the index, running 0 and 1 for two passes; S3 holds 0x80050000 as the base for
            // the flag at +0x1DC0.
            c.S1 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S3 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            while (true) {
                Interrupts.Poll(c, m);

                c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, c.S1);
                if (c.V0 == 0) break;
                c.V0 = memory.ReadU32((uint)(c.S3 + 0x1DC0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x1DC0, c.V0);
                // A non-zero flag skips probing this index. The flag is zeroed at the end of every
                // pass, so in this method only its value on entry can cause a skip, unless
                // something invoked in between writes it.
                if (c.V0 != 0) {
                    c.S0 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    var t2 = c.S1;
                    c.S0 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // Shifting left 16 and then arithmetic right 16 sign-extends the low half of
                    // S1, so A0 carries the index as a signed 16-bit value; 0 and 1 pass through
                    // unchanged.
                    c.S2 = (uint)(c.S1 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 17, 16, c.S2, t2);
                    var t1 = c.S2;
                    c.A0 = (uint)((int)c.S2 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 18, 16, c.A0, t1);

                    while (true) {
                        Interrupts.Poll(c, m);

                        c.A1 = 0x00000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                        c.RA = 0x80027A3C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_80034F70 gets A0 = index and A1 = A2 = 0, and only the low 16 bits
                        // of its V0 result are used.
                        func_80034F70(c, m);
                        var t3 = c.V0;
                        c.V0 = (uint)(c.V0 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t3);
                        var t4 = c.V0;
                        // V1 = 1 when the low 16 bits of the result are zero. A result of
                        // 0x00010000 shifts to 0, giving V1 = 1 and ending the retries; a result
                        // of 5 gives V1 = 0 and another attempt.
                        c.V1 = (uint)((c.V0 < 1) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 2, 1, c.V1, t4);
                        var t5 = c.S0;
                        c.S0 = (uint)(c.S0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t5);
                        var t6 = c.S0;
                        // S0 counts attempts, and the loop stops on the third no matter what,
                        // storing the last V1 to the flag. Each index is therefore tried at most
                        // three times.
                        c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, t6);
                        if (c.V0 == 0) {
                            memory.WriteU32((uint)(c.S3 + 0x1DC0), c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 0x1DC0, c.V1);
                            break;
                        }
                        memory.WriteU32((uint)(c.S3 + 0x1DC0), c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 0x1DC0, c.V1);
                        // Below three attempts, the flag is stored each time and a zero low half
                        // ends the loop early; A0 is recomputed from S2 because the call may have
                        // changed it.
                        if (c.V1 != 0) {
                            var t8 = c.S2;
                            c.A0 = (uint)((int)c.S2 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 18, 16, c.A0, t8);
                            break;
                        }
                        var t7 = c.S2;
                        c.A0 = (uint)((int)c.S2 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 18, 16, c.A0, t7);
                    }
                }

                // The flag is zeroed after every pass, skipped or not, so the value the inner loop
                // stored lasts only until here.
                memory.WriteU32((uint)(c.S3 + 0x1DC0), 0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 0x1DC0, 0);
                var t10 = c.S1;
                c.S1 = (uint)(c.S1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t10);
            }
            c.RA = 0x80027A70;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Once both indexes are done, func_80034938 and then SetPads__Fv run, and the saved
            // registers are reloaded from the frame.
            func_80034938(c, m);
            c.RA = 0x80027A78;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPads__Fv(c, m);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.RA = memory.ReadU32((uint)(c.SP + 0x20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            c.S3 = memory.ReadU32((uint)(c.SP + 0x1C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            c.S2 = memory.ReadU32((uint)(c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = memory.ReadU32((uint)(c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Setting 0x8013E55C to 1 is the last store before the frame is released, so it reads
            // 1 only after the loop and both trailing calls have returned.
            memory.WriteU32((uint)(c.V1 - 0x1AA4), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x1AA4, c.V0);
            c.SP = (uint)(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, c.SP - 0x28);
            return;
        }

        /// <summary>
        /// Slot 427 uses the same rule: a registered hook replaces Front_InitGraphics__Fv_Orig.
        /// </summary>
        [HookSlot(427)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void Front_InitGraphics__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[427];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Front_InitGraphics__Fv_Orig(c, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void Front_InitGraphics__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // 0x40-byte frame with RA at +0x38 and a scratch buffer from +0x10 that sprintf fills
            // and func_800EB354 then reads.
            c.SP = c.SP - 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x40, c.SP, c.SP + 0x40);
            c.A0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            memory.WriteU32((uint)(c.SP + 0x38), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x38, c.RA);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 0x80027AB8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // initlinkmode is called with A0 = 0, A1 = 1, A2 = 1.
            nfs4_nfs4.initlinkmode(c, m);
            var t2 = c.SP;
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, t2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // sprintf receives the buffer at SP+0x10, the pointer 0x8001144C as its format and the
            // word loaded from 0x801177AC as its one extra argument.
            c.A2 = memory.ReadU32((uint)(c.V0 + 0x77AC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x77AC, c.A2);
            var t1 = c.A1;
            c.A1 = (uint)(c.A1 + 0x144C);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x144C, c.A1, t1);
            c.RA = 0x80027AD0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            var t0 = c.SP;
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, t0);
            c.A1 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // func_800EB354 gets the formatted buffer, zero, 100 (0x64) and the address
            // 0x8013E558, which is 0x80140000 - 0x1AA8.
            c.A2 = 0x00000064;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            var t7 = c.A3;
            c.A3 = (uint)(c.A3 - 0x1AA8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -0x1AA8, c.A3, t7);
            c.RA = 0x80027AE8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB354(c, m);
            // A zero result means this routine never returns: it loops forever, only polling
            // interrupts.
            if (c.V0 == 0) {
                while (true) {
                    Interrupts.Poll(c, m);
                }
            }
            c.RA = 0x80027B00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // On a non-zero result, Platform_ResetDCTBuffer__Fv and Init_PSX_FrontEnd__Fv run in
            // that order before the frame is torn down.
            nfs4_nfs4.Platform_ResetDCTBuffer__Fv(c, m);
            c.RA = 0x80027B08;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Init_PSX_FrontEnd__Fv(c, m);
            c.RA = memory.ReadU32((uint)(c.SP + 0x38));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA);
            c.SP = (uint)(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x40, c.SP, c.SP - 0x40);
            return;
        }

        /// <summary>
        /// Slot 428 uses the same rule: a registered hook runs instead of the body.
        /// </summary>
        [HookSlot(428)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void Front_InitGraphicsAndDisplayLoading__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[428];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Front_InitGraphicsAndDisplayLoading__Fv_Orig(c, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void Front_InitGraphicsAndDisplayLoading__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, c.SP + 0x18);
            memory.WriteU32((uint)(c.SP + 0x10), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.RA = 0x80027B28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls guest address 0x80027AA0 through the dispatcher instead of a direct method, so
            // whatever the runtime maps to that address runs. RA is saved around the call because
            // the callee's link value overwrites it.
            Dispatcher.Call(c, m, 0x80027AA0);
            c.RA = memory.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, c.SP - 0x18);
            return;
        }

        /// <summary>
        /// Only the hook check is shown here. With slot 429 empty it forwards to
        /// Front_Menu__F21tFront_ProcessingType_Orig with the same context, so any arguments pass
        /// through unchanged in the CpuContext registers.
        /// </summary>
        [HookSlot(429)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void Front_Menu__F21tFront_ProcessingType(CpuContext c, IMemory m) {
            var hook = __HookSlots[429];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Front_Menu__F21tFront_ProcessingType_Orig(c, m);
        }

    }
}
