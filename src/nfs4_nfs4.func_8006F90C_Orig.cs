/*
 * Three sibling routines compute a product from three flags in a record. Each takes an index in A0
 * and reads a record pointer from the word table at 0x80110CA0. It then follows the pointer stored
 * at offset 648 of that record and tests the words at +60, +64 and +68 against 1. Starting from
 * 0x10000, every flag equal to 1 calls fixedmult with the running value in A0 and a global word in
 * A1, and the product is kept in A0 and finally returned in V0. The routines differ only in which
 * column of a three-row global table they read. The public entry points first check a hook slot
 * and fall back to the _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// The body reads column 0 of the global table, at 0x80110000 minus 5828, 5812 and 5796,
        /// one row per flag. With no flag equal to 1 it returns 0x10000 unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F90C_Orig(CpuContext c, IMemory m) {
            // The cast assumes the memory object is always a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            uint _tmp_1, _tmp_2, _tmp_3, _tmp_4, _tmp_5, _tmp_6;
            _tmp_1 = c.SP;
            // This opens a 32-byte frame. RA goes to +24, S1 to +20 and S0 to +16, and the same
            // slots are read back before the frame is released. Every PgxpCpu call in this file
            // repeats the register operation it follows, using MIPS register numbers (29 SP, 2 V0,
            // 4 A0, 5 A1, 16 S0, 17 S1, 31 RA), and runs only while tracking is on.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _tmp_1);
            // V0 becomes the address of the record pointer table: 0x80110000 plus 3232 gives
            // 0x80110CA0.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp_2 = c.V0;
            c.V0 = c.V0 + 3232;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3232, c.V0, _tmp_2);
            _tmp_3 = c.A0;
            // The index is scaled to a word offset with 32-bit wraparound, so index 2 reads the
            // table entry at 0x80110CA8.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _tmp_3);
            _tmp_4 = c.A0;
            _tmp_5 = c.V0;
            c.A0 = _tmp_4 + _tmp_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _tmp_4, _tmp_5);
            // RA, S1 and S0 must be saved before the first fixedmult call. That call overwrites
            // RA, and this routine keeps its own state in S0 and S1.
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 holds the record pointer for the whole routine. The code relies on fixedmult
            // preserving S0 under the MIPS callee-saved rule, because the later flag reads go
            // through S0 again.
            c.S0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
            // The word at offset 648 is itself a pointer. The three flags live in the structure it
            // points to, not in the record itself.
            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60, c.V0);
            // S1 holds the constant 1 that all three flag tests compare against, so it survives
            // the fixedmult calls without being reloaded.
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // A0 is 0x10000 on both paths. The flag only decides whether it is first multiplied by
            // the column-0 word of row 0.
            if (c.V0 != c.S1) {
                c.A0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A1 is the second fixedmult operand and A0, still 0x10000, is the first.
                c.A1 = mem.ReadU32(c.V0 - 5828);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5828, c.A1);
                // RA is set to the address fixedmult would return to. It matters only during the
                // call, because the saved RA is restored before returning.
                c.RA = 2147940700u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // fixedmult returns its result in V0, and moving it into A0 makes it the running
                // value for the next flag.
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }

            // The pointer at +648 is read again rather than kept in a register, because V0 was
            // overwritten by the flag value and by the fixedmult result.
            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64, c.V0);
            // When the second flag is not 1, A0 keeps the value from the first step.
            if (c.V0 != c.S1) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Row 1 of the table lies 16 bytes past row 0, so column 0 here is 0x80110000
                // minus 5812. For example, with flags at +60 and +68 equal to 1 and +64 equal to
                // 0, the result is fixedmult(fixedmult(0x10000, row 0), row 2).
                c.A1 = mem.ReadU32(c.V0 - 5812);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5812, c.A1);
                c.RA = 2147940740u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }

            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68, c.V0);
            // The third flag multiplies by row 2, 32 bytes past row 0.
            if (c.V0 != c.S1) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = mem.ReadU32(c.V0 - 5796);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5796, c.A1);
                c.RA = 2147940780u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            // The caller's RA, S1 and S0 are restored, undoing the RA constants loaded before each
            // fixedmult call.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // The result leaves in V0. A0 is not restored, so callers see the product in both V0
            // and A0.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            _tmp_6 = c.SP;
            // Releasing the 32 bytes returns SP to its value on entry.
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _tmp_6);
            return;
        }

        /// <summary>
        /// The hook wrapper runs either the hook in slot 351 or the _Orig body, never both. A hook
        /// therefore takes over the whole computation, including the V0 result and the register and
        /// stack effects.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlotAttribute(351)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F9C8(CpuContext c, IMemory m) {
            // The slot is read on every call, so setting or clearing the entry in __HookSlots
            // takes effect on the next call without any other step.
            Action<CpuContext, IMemory> __HookFn = __HookSlots[351];
            if (__HookFn != null) { __HookFn(c, m); }
            else {
                func_8006F9C8_Orig(c, m);
            }
        }
        /// <summary>
        /// This body matches the one above step for step except for the table column. It reads
        /// column 1, at 0x80110000 minus 5824, 5808 and 5792, each 4 bytes after the column-0 word
        /// of the same row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F9C8_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint _tmp_1, _tmp_2, _tmp_3, _tmp_4, _tmp_5, _tmp_6;
            _tmp_1 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _tmp_1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp_2 = c.V0;
            c.V0 = c.V0 + 3232;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3232, c.V0, _tmp_2);
            _tmp_3 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _tmp_3);
            _tmp_4 = c.A0;
            _tmp_5 = c.V0;
            c.A0 = _tmp_4 + _tmp_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _tmp_4, _tmp_5);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // This uses the same table at 0x80110CA0 and the same record layout, so a given index
            // tests the same three flags in all three routines.
            c.S0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60, c.V0);
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            if (c.V0 != c.S1) {
                c.A0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is row 0, column 1. For the flags at +60 and +64 both equal to 1, the
                // result is fixedmult(fixedmult(0x10000, this word), the word at minus 5808).
                c.A1 = mem.ReadU32(c.V0 - 5824);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5824, c.A1);
                c.RA = 2147940888u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }

            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64, c.V0);
            if (c.V0 != c.S1) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = mem.ReadU32(c.V0 - 5808);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5808, c.A1);
                // The RA constants differ from the first routine's only because this body's call
                // sites sit at other addresses. The flow is the same.
                c.RA = 2147940928u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }

            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68, c.V0);
            if (c.V0 != c.S1) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is row 2, column 1, reached only when the word at +68 equals 1.
                c.A1 = mem.ReadU32(c.V0 - 5792);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5792, c.A1);
                c.RA = 2147940968u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            // Restoring from the same offsets it saved to keeps this routine's frame layout the
            // same as its siblings'.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            _tmp_6 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _tmp_6);
            return;
        }

        /// <summary>
        /// Slot 352 gives the third routine its own hook, independent of slot 351.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlotAttribute(352)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FA84(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookFn = __HookSlots[352];
            if (__HookFn != null) { __HookFn(c, m); }
            else {
                func_8006FA84_Orig(c, m);
            }
        }
        /// <summary>
        /// This body reads column 2, at 0x80110000 minus 5820, 5804 and 5788. The three routines
        /// together cover the first three words of each 16-byte row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FA84_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint _tmp_1, _tmp_2, _tmp_3, _tmp_4, _tmp_5, _tmp_6;
            _tmp_1 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _tmp_1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp_2 = c.V0;
            c.V0 = c.V0 + 3232;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3232, c.V0, _tmp_2);
            _tmp_3 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _tmp_3);
            _tmp_4 = c.A0;
            _tmp_5 = c.V0;
            c.A0 = _tmp_4 + _tmp_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _tmp_4, _tmp_5);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60, c.V0);
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            if (c.V0 != c.S1) {
                c.A0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is row 0, column 2. With all three flags equal to 1 the result chains three
                // fixedmult calls over this word and the words at minus 5804 and minus 5788.
                c.A1 = mem.ReadU32(c.V0 - 5820);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5820, c.A1);
                c.RA = 2147941076u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }

            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64, c.V0);
            if (c.V0 != c.S1) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is row 1, column 2, used only when the word at +64 equals 1.
                c.A1 = mem.ReadU32(c.V0 - 5804);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5804, c.A1);
                c.RA = 2147941116u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }

            c.V0 = mem.ReadU32(c.S0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68, c.V0);
            if (c.V0 != c.S1) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is row 2, column 2. If none of the flags equals 1, no call is made and the
                // routine returns 0x10000.
                c.A1 = mem.ReadU32(c.V0 - 5788);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5788, c.A1);
                c.RA = 2147941156u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // As in the siblings, the product is returned in V0.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            _tmp_6 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _tmp_6);
            return;
        }

        /// <summary>
        /// Slot 353 follows the same pattern: a non-null hook fully replaces the body, and a null
        /// slot runs the _Orig version.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlotAttribute(353)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FB40(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookFn = __HookSlots[353];
            if (__HookFn != null) { __HookFn(c, m); }
            else {
                func_8006FB40_Orig(c, m);
            }
        }
    }
}
