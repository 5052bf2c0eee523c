/*
 * Two nearly identical step functions each advance a word-sized state held at the address in A0
 * through the values 0, 10, 11 and 20, and return 1 or 0 in V0. Both share a block of globals near
 * 0x80148858, where the result of one call is stored, later passed to another call, and then set
 * to -1. Hook-slot dispatchers run a registered delegate when one is set and otherwise fall back
 * to the _Orig body. Whenever Pgxp.CpuTracking is on, each register change and store in the step
 * functions is mirrored to PgxpCpu, so every tracking call must stay paired with the operation it
 * describes.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Performs one step of the state word at *A0. State 0 runs the open branch and moves to
        /// 10. State 10 checks the flag word at 0x80148858 and either returns 1 or makes a call
        /// whose result decides the next step. State 11 moves to 20 and calls UserFuncOpen. State
        /// 20 releases the stored result and returns 1. Any other value returns 0 without changing
        /// memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800FBF0C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            PSMemory bgt = (PSMemory)m;
            uint sp = c.SP;
            // This is a 32-byte guest stack frame. S0 is saved at +16, S1 at +20 and RA at +24,
            // and the epilogue reloads all three from the same offsets.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, sp); }
            bgt.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            // S1 keeps the state pointer for the whole call, because A0 is overwritten with new
            // arguments before each nested call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            bgt.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            bgt.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.V1 = bgt.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
            // S0 = 10 is the value compared against the state, and the open branch later stores it
            // into the state word.
            c.S0 = 10;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }

            // These flags replace guest branches. checkSlot can set reportStatus, and the else-if
            // chain below then runs at most one of the three tail branches.
            bool checkSlot = false, reportStatus = false, closeFile = false, openFile = false;
            if (c.V1 == c.S0) {
                uint arg = c.V1;
                // This is a signed compare, so a state of 0xFFFFFFFF counts as -1 and takes the
                // below-11 path.
                c.V0 = ((int)c.V1 < 11) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 11, c.V0, arg); }
                checkSlot = true;
            }
            else {
                uint arg = c.V1;
                c.V0 = ((int)c.V1 < 11) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 11, c.V0, arg); }
                // For states of 11 or more, 11 selects reportStatus and 20 selects closeFile. Any
                // other value, such as 15, leaves every flag false and returns V0 = 0.
                if (c.V0 == 0) {
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        reportStatus = true;
                    }
                    else {
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        closeFile = c.V1 == c.V0;
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
                else {
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // For states below 11 other than 10, only 0 selects openFile. A state such as
                    // 5 or -1 just returns V0 = 0.
                    openFile = c.V1 == 0;
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
            }

            if (checkSlot) {
                // The base is 0x80150000 - 30632 = 0x80148858. If the word there is nonzero, the
                // function returns V0 = 1 and leaves the state unchanged.
                c.S0 = 0x80150000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                uint lui_ret = c.S0;
                c.S0 = c.S0 - 30632;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -30632, c.S0, lui_ret); }
                c.V0 = bgt.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                bool busy = c.V0 != 0;
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (!busy) {
                    uint at = c.S0;
                    // The arguments are A0 = 0x80148874 (base + 28) and A1 = 0x8001. The V0 result
                    // is stored at base + 12 = 0x80148864, which is the same word the closeFile
                    // branch reads later.
                    c.A0 = c.S0 + 28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 28, c.A0, at); }
                    uint zero = 0;
                    c.A1 = 0x8001;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0x8001, c.A1, zero); }
                    // RA is set to the guest address following the call, as a jal would do,
                    // because the callee may save and return through it.
                    c.RA = 0x800FBFA0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8010A9AC(c, m);
                    bgt.WriteU32(c.S0 + 12, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                    // The test is signed. A non-negative result falls through to reportStatus in
                    // this same call, so the state goes from 10 to 20 at once.
                    if (unchecked((int)c.V0) >= 0) {
                        reportStatus = true;
                    }
                    else {
                        at = c.S0;
                        // V1 is base - 4 and the store goes to V1 + 4, so the 5 lands at
                        // 0x80148858 itself. That makes the flag nonzero, so later calls in state
                        // 10 return 1 straight away.
                        c.V1 = c.S0 - 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, -4, c.V1, at); }
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        bgt.WriteU32(c.V1 + 4, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4, c.V0); }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
            }

            // This branch is reached from state 11 or from a non-negative result in state 10. It
            // writes 20 to the state before calling UserFuncOpen with A0 = 0x80100000 - 17724 =
            // 0x800FBAC4, then returns 0.
            if (reportStatus) {
                c.V0 = 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint lui_ret = c.A0;
                c.A0 = c.A0 - 17724;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -17724, c.A0, lui_ret); }
                bgt.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                c.RA = 0x800FBFD0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                UserFuncOpen(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else if (closeFile) {
                // 0x80150000 - 30620 = 0x80148864 is the result saved in the checkSlot branch. It
                // is passed to func_8010A9BC and then overwritten with 0xFFFFFFFF. The state stays
                // at 20 and the function returns 1.
                c.S0 = 0x80150000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                uint at = c.S0;
                c.S0 = c.S0 - 30620;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -30620, c.S0, at); }
                c.A0 = bgt.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                c.RA = 0x800FBFEC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010A9BC(c, m);
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                bgt.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0, c.V1); }
            }
            else if (openFile) {
                // A0 = 0x80100000 - 19044 = 0x800FB59C, and the word at 0x80137FB0 is zeroed
                // before the call. Afterwards S0 is stored as the new state, which relies on S0
                // still holding 10 after UserFuncOpen returns, so the next call enters checkSlot.
                c.A0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint lui_ret = c.A0;
                c.A0 = c.A0 - 19044;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -19044, c.A0, lui_ret); }
                c.At = 0x80130000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                bgt.WriteU32(c.At + 32688, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 32688, 0u); }
                c.RA = 0x800FBF74;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                UserFuncOpen(c, m);
                bgt.WriteU32(c.S1, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1, c.S0); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }

            // Only RA, S1, S0 and SP are restored, so the V0 chosen by the branch taken is what
            // the caller sees.
            c.RA = bgt.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = bgt.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = bgt.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint sp_val = c.SP;
            c.SP = sp_val + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, sp_val); }
        }

        /// <summary>
        /// This runs the delegate registered in slot 2207 in place of the default body when one is
        /// set. Otherwise it calls MemCardWriteFile_Orig with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2207)]
        public static void MemCardWriteFile(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[2207];
            if (hook != null) {
                hook(c, m);
            } else {
                MemCardWriteFile_Orig(c, m);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MemCardWriteFile_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // This passes c and m unchanged to LibMcrd.MemCardWriteFile, which reads its arguments
            // from and writes its result to the CPU context.
            LibMcrd.MemCardWriteFile(c, m);
        }

        /// <summary>
        /// This dispatches through hook slot 2208 in the same way, falling back to
        /// func_800FC12C_Orig when the slot is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2208)]
        public static void func_800FC12C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[2208];
            if (hook != null) {
                hook(c, m);
            } else {
                func_800FC12C_Orig(c, m);
            }
        }

        /// <summary>
        /// This matches func_800FBF0C_Orig step for step, except for the guest return addresses,
        /// the reportStatus argument, and the word cleared in the open branch. It uses the same
        /// 0x80148858 flag and 0x80148864 result words, so a state machine driven by either
        /// function sees what the other stored there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800FC12C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory bgt = (PSMemory)m;
            uint sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, sp); }
            bgt.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            bgt.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            bgt.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.V1 = bgt.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
            c.S0 = 10;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }

            bool checkSlot = false, reportStatus = false, closeFile = false, openFile = false;
            if (c.V1 == c.S0) {
                uint arg = c.V1;
                c.V0 = ((int)c.V1 < 11) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 11, c.V0, arg); }
                checkSlot = true;
            }
            else {
                uint arg = c.V1;
                c.V0 = ((int)c.V1 < 11) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 11, c.V0, arg); }
                if (c.V0 == 0) {
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        reportStatus = true;
                    }
                    else {
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        closeFile = c.V1 == c.V0;
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
                else {
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    openFile = c.V1 == 0;
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
            }

            if (checkSlot) {
                c.S0 = 0x80150000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                uint lui_ret = c.S0;
                c.S0 = c.S0 - 30632;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -30632, c.S0, lui_ret); }
                c.V0 = bgt.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                bool busy = c.V0 != 0;
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (!busy) {
                    uint at = c.S0;
                    c.A0 = c.S0 + 28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 28, c.A0, at); }
                    uint zero = 0;
                    c.A1 = 0x8001;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0x8001, c.A1, zero); }
                    c.RA = 0x800FC1C0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8010A9AC(c, m);
                    bgt.WriteU32(c.S0 + 12, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                    if (unchecked((int)c.V0) >= 0) {
                        reportStatus = true;
                    }
                    else {
                        at = c.S0;
                        c.V1 = c.S0 - 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, -4, c.V1, at); }
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        bgt.WriteU32(c.V1 + 4, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4, c.V0); }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
            }

            if (reportStatus) {
                c.V0 = 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint lui_ret = c.A0;
                // A0 here is 0x80100000 - 17224 = 0x800FBCB8, whereas func_800FBF0C_Orig passes
                // 0x800FBAC4 at this point.
                c.A0 = c.A0 - 17224;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -17224, c.A0, lui_ret); }
                bgt.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                c.RA = 0x800FC1F0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                UserFuncOpen(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else if (closeFile) {
                c.S0 = 0x80150000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                uint at = c.S0;
                c.S0 = c.S0 - 30620;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -30620, c.S0, at); }
                c.A0 = bgt.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                c.RA = 0x800FC20C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010A9BC(c, m);
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                bgt.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0, c.V1); }
            }
            else if (openFile) {
                c.A0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint lui_ret = c.A0;
                c.A0 = c.A0 - 19044;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -19044, c.A0, lui_ret); }
                c.At = 0x80130000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // The cleared word is 0x80137FB4 (0x80130000 + 32692), one word past the
                // 0x80137FB0 cleared by func_800FBF0C_Orig.
                bgt.WriteU32(c.At + 32692, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 32692, 0u); }
                c.RA = 0x800FC194;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                UserFuncOpen(c, m);
                // S0 is stored as the next state (10), as in the first function, so a later call
                // takes the flag check.
                bgt.WriteU32(c.S1, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1, c.S0); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }

            c.RA = bgt.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = bgt.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = bgt.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint sp_val = c.SP;
            c.SP = sp_val + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, sp_val); }
        }

        /// <summary>
        /// This dispatches through hook slot 2209, calling the registered delegate when the slot is
        /// non-null and MemCardGetDirentry_Orig otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2209)]
        public static void MemCardGetDirentry(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[2209];
            if (hook != null) {
                hook(c, m);
            } else {
                MemCardGetDirentry_Orig(c, m);
            }
        }

    }
}
