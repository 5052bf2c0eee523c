/*
 * Switches a screen object, whose address arrives in A0, to a new state given in A1, working on
 * the emulated MIPS registers in CpuContext and on PSMemory. The new state is stored at object
 * offset 284. Only when it differs from the current state, the code first resets display data if
 * the old state was 2 or 3, then checks four slot pointers in the object against a row of a
 * per-state byte table in global memory. States 0, 2, 5 and 6 then run a setup block: 0 and 2
 * clear a ten-record array and call TransitionOn and TurnOn, while 5 and 6 stop music, rebuild a
 * global word table and call TransitionOff. S0, S1 and S2 hold the object, the new state and the
 * old state across the nested calls, and each register or memory step is also reported to the Pgxp
 * tracker when CPU tracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_front {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetState__16tScreenCarSelecti_Orig(CpuContext c, IMemory m) {
            // The typed reads and writes go through PSMemory, while the untyped m is passed
            // unchanged to every callee.
            var mem = (PSMemory)m;
            uint prev = c.SP;
            uint lhs, rhs;
            bool skipSetup = false;
            // The 32-byte frame keeps S0 at +16, S1 at +20, S2 at +24 and RA at +28, so the
            // callee-saved registers and the return address survive the nested calls and are
            // restored at the end.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // V0 gets the current state, sign-extended, to compare with the new state in S1. S2
            // keeps a second copy that is read again only in the state 0/2 setup, where it decides
            // whether TransitionOn is called.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 284u, c.V0);
            c.S2 = mem.ReadU16(c.S0 + 284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S0 + 284u, c.S2);
            // If the state is unchanged, the write and the slot pass are skipped, but the
            // state-specific setup further down still runs.
            if (c.S1 == c.V0) {
                prev = c.S2;
                c.V0 = c.S2 - 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(-2), c.V0, prev);
            } else {
                prev = c.S2;
                c.V0 = c.S2 - 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(-2), c.V0, prev);
                // Masking to 16 bits makes the unsigned test below true only for old states 2 and
                // 3. For example, old state 3 gives (3-2)&0xFFFF = 1, which is below 2, while old
                // state 0 gives 0xFFFE, which is not.
                prev = c.V0;
                c.V0 = c.V0 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prev);
                // For any other old state, only the new state is written to offset 284.
                if (c.V0 == 0u) {
                    mem.WriteU16(c.S0 + 284u, (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 284u, c.S1);
                } else {
                    mem.WriteU16(c.S0 + 284u, (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 284u, c.S1);
                    prev = c.S0;
                    // A0 points 772 bytes into the object, the same address that is later passed
                    // to TurnOn__10tVideoWall.
                    c.A0 = c.S0 + 772u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)772, c.A0, prev);
                    // Before each call, RA is loaded with the emulated return address, as a jal
                    // instruction would set it.
                    c.RA = 2147727544u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80037050(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // SetBrightness__16tScreenCarSelectss receives the object in A0 and zero in
                    // both A1 and A2.
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    c.RA = 2147727560u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetBrightness__16tScreenCarSelectss(c, m);
                    // All-ones truncated to a halfword stores 0xFFFF, which is -1 when read as
                    // signed, into both offset 286 and offset 288.
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 286u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 286u, c.V0);
                    mem.WriteU16(c.S0 + 288u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 288u, c.V0);
                }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                // T0 is the base of a byte table with four entries per state, and A3 = state*4
                // picks that state's row. T1 keeps all-ones to use as a halfword 0xFFFF marker in
                // the loop.
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.T0 = c.V0 + 9268u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)9268, c.T0, prev);
                prev = c.S1;
                c.A3 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 17, 2, c.A3, prev);
                c.T1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                prev = c.A2;
                c.V0 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, prev);
                // The counter lives in A2 and is cut to a signed 16-bit value by each <<16 and
                // >>16 pair. It runs 0 to 3, one pass per slot.
                while (true) {
                    // Interrupts.Poll runs at the top of every pass, so pending emulated
                    // interrupts are checked while the loop runs.
                    Interrupts.Poll(c, m);
                    prev = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, lhs, rhs);
                    // Slot i is the word at object + 268 + i*4. A zero word means the slot is
                    // empty.
                    c.A0 = mem.ReadU32(c.A1 + 268u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 268u, c.A0);
                    if (c.A0 == 0u) {
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 7, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                        // The table byte at T0 + state*4 + i is sign-extended. A negative byte
                        // leaves an empty slot empty.
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        if ((int)c.V1 < 0) {
                            prev = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            prev = c.V0;
                            // The entry address is object + 100 + byte*24, built as
                            // ((byte*2)+byte)<<3. For example, byte 3 gives 72+100, so the slot
                            // points at object+172.
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                            prev = c.V0;
                            c.V0 = c.V0 + 100u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)100, c.V0, prev);
                            lhs = c.S0;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                            // The slot gets the entry pointer, the entry's halfword at +16 is
                            // cleared, and the pointer is read back from the slot so the halfword
                            // at +20 can be set to 1.
                            mem.WriteU32(c.A1 + 268u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 268u, c.V0);
                            mem.WriteU16(c.V0 + 16u, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 16u, 0u);
                            c.V1 = mem.ReadU32(c.A1 + 268u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 268u, c.V1);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 20u, c.V0);
                        }
                        prev = c.A2;
                        c.V0 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, prev);
                    } else {
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 7, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                        // For a filled slot, the entry's signed halfword at +22 is compared with
                        // the table byte for this state and position.
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 22u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 22u, c.V1);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V1 == c.V0) {
                            prev = c.A2;
                            c.V0 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, prev);
                        } else {
                            prev = c.A2;
                            c.V0 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, prev);
                            // When they differ, the entry's halfword at +20 is set to 0xFFFF. When
                            // they match, the entry is left as it is.
                            mem.WriteU16(c.A0 + 20u, (ushort)c.T1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A0 + 20u, c.T1);
                        }
                    }
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                    prev = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                    prev = c.V0;
                    // The loop stops once the incremented counter is no longer below 4.
                    c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, prev);
                    if (c.V0 == 0u) {
                        break;
                    }
                    prev = c.A2;
                    c.V0 = c.A2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, prev);
                }
                prev = c.A2;
                c.V0 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, prev);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 == c.V0) {
                // For state 2, V0 = 2-5 wraps to 0xFFFFFFFD, so the unsigned test below 2 gives a
                // flag of 0.
                prev = c.S1;
                c.V0 = (uint)((int)c.S1 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)3, c.V0, prev);
                prev = c.S1;
                c.V0 = c.S1 - 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)(-5), c.V0, prev);
            } else {
                prev = c.S1;
                c.V0 = (uint)((int)c.S1 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)3, c.V0, prev);
                // This branch handles states 3 and above, compared as signed values.
                if (c.V0 == 0u) {
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 7 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)7, c.V0, prev);
                    // States 7 and above set skipSetup, so only the frame restore follows.
                    if (c.V0 == 0u) {
                        prev = c.S1;
                        c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)5, c.V0, prev);
                        skipSetup = true;
                    } else {
                        prev = c.S1;
                        c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)5, c.V0, prev);
                        // States 3 and 4 also skip the setup.
                        if (c.V0 != 0u) {
                            skipSetup = true;
                        } else {
                            prev = c.S1;
                            // States 5 and 6 give V0 = 0 or 1, which passes the unsigned test
                            // below 2 and sets the flag to 1.
                            c.V0 = c.S1 - 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)(-5), c.V0, prev);
                        }
                    }
                } else {
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 7 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)7, c.V0, prev);
                    // Among the states below 3, only state 0 continues, with V0 = 0xFFFFFFFB and
                    // therefore a flag of 0. State 1 and negative states skip the setup.
                    if (c.S1 == 0u) {
                        prev = c.S1;
                        c.V0 = c.S1 - 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)(-5), c.V0, prev);
                    } else {
                        prev = c.S1;
                        c.V0 = c.S1 - 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)(-5), c.V0, prev);
                        skipSetup = true;
                    }
                }
            }
            if (!skipSetup) {
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prev);
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The flag stored at offset 904 is 1 for states 5 and 6 and 0 for states 0 and 2.
                // It is read back into A2 to choose the branch below.
                mem.WriteU32(c.S0 + 904u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 904u, c.V0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // One global word, at 0x80140000 minus 4212, is loaded into both A0 and A1. A0 is
                // copied to offset 912 here, and A1 to offset 908 in either branch.
                c.A0 = mem.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 4212u, c.A0);
                c.A1 = mem.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 4212u, c.A1);
                c.A2 = mem.ReadU32(c.S0 + 904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 904u, c.A2);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A global word at 0x80050000 plus 6576 is set to 1, and object offset 916 is
                // cleared, before the branch.
                mem.WriteU32(c.V1 + 6576u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 6576u, c.V0);
                mem.WriteU32(c.S0 + 916u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 916u, 0u);
                mem.WriteU32(c.S0 + 912u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 912u, c.A0);
                if (c.A2 == 0u) {
                    mem.WriteU32(c.S0 + 908u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 908u, c.A1);
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    // The loop clears ten 48-byte records that start at object+292: the word at +0
                    // and the halfword at +4 of each one. The stride is built as (i*2+i)<<4.
                    while (true) {
                        Interrupts.Poll(c, m);
                        prev = c.A2;
                        c.V0 = c.A2 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, prev);
                        prev = c.A2;
                        c.A0 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, (short)1, c.A0, prev);
                        c.A2 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                        prev = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, lhs, rhs);
                        prev = c.A0;
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, prev);
                        prev = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, prev);
                        prev = c.A0;
                        // The break comes after the word store but before the halfword store, so
                        // the last record's halfword is cleared after the loop. For i=9 that
                        // record starts at object+724.
                        c.A0 = (uint)((int)c.A0 < 10 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, (short)10, c.A0, prev);
                        mem.WriteU32(c.V1 + 292u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 292u, 0u);
                        if (c.A0 == 0u) {
                            break;
                        }
                        mem.WriteU16(c.V1 + 296u, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 296u, 0u);
                    }
                    mem.WriteU16(c.V1 + 296u, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 296u, 0u);
                    // The old state saved in S2 is sign-extended. If it was 1, TransitionOn is
                    // skipped and only A0 is set.
                    prev = c.S2;
                    c.V0 = c.S2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    if (c.V0 == c.V1) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } else {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // TransitionOn__7tScreen22tScreen_TransitionTypeP5tMenu is called with the
                        // object, 2 and 0.
                        c.A1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 2147728088u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        TransitionOn__7tScreen22tScreen_TransitionTypeP5tMenu(c, m);
                    }
                    prev = c.S0;
                    // TurnOn__10tVideoWall is called with object+772 whether or not TransitionOn
                    // ran.
                    c.A0 = c.S0 + 772u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)772, c.A0, prev);
                    c.RA = 2147728096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    TurnOn__10tVideoWall(c, m);
                } else {
                    mem.WriteU32(c.S0 + 908u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 908u, c.A1);
                    c.A0 = 1000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147727856u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // AudioMus_StopSong__Fi is called with 1000 in A0.
                    nfs4_nfs4.AudioMus_StopSong__Fi(c, m);
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    // A3 is the base of a global word table. The object's word at 924, cut to its
                    // low 10 bits (0 to 1023), goes to table+36, and object offset 920 is cleared.
                    c.V0 = c.V0 + 8968u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8968, c.V0, prev);
                    c.V1 = mem.ReadU32(c.S0 + 924u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 924u, c.V1);
                    c.A3 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                    mem.WriteU32(c.S0 + 920u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 920u, 0u);
                    prev = c.V1;
                    c.V1 = c.V1 & 1023u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)1023, c.V1, prev);
                    mem.WriteU32(c.A3 + 36u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 36u, c.V1);
                    while (true) {
                        Interrupts.Poll(c, m);
                        prev = c.A2;
                        c.A0 = c.A2 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 16, c.A0, prev);
                        prev = c.A0;
                        // Shifting left 16 and then arithmetically right 14 sign-extends the
                        // 16-bit counter and multiplies it by 4, so A0 addresses word i of the
                        // table.
                        c.A0 = (uint)((int)c.A0 >> 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, prev);
                        lhs = c.A0;
                        rhs = c.A3;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, lhs, rhs);
                        prev = c.A2;
                        c.V1 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)1, c.V1, prev);
                        c.A2 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                        prev = c.V1;
                        c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                        // A1 becomes word[i+10] minus word[i+5], and V0 becomes word[i+5] minus
                        // A1, which equals 2*word[i+5] minus word[i+10] in wrapping 32-bit
                        // arithmetic. For example, 100 and 130 give 70 for word[i].
                        c.A1 = mem.ReadU32(c.A0 + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 40u, c.A1);
                        c.V0 = mem.ReadU32(c.A0 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)5, c.V1, prev);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.A1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
                        // The counter covers i = 0 to 4. The break comes before the store, so
                        // word[4] is written after the loop.
                        if (c.V1 == 0u) {
                            break;
                        }
                        mem.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    }
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    // Four consecutive words at 0x80050000 plus 12456 are all set to 0x10000,
                    // written from offset 12 down to offset 0.
                    c.A3 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    prev = c.A3;
                    c.V1 = c.A3 + 12456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, (short)12456, c.V1, prev);
                    c.V0 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32(c.V1 + 12u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12u, c.V0);
                    mem.WriteU32(c.V1 + 8u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
                    mem.WriteU32(c.V1 + 4u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                    mem.WriteU32(c.A3 + 12456u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 12456u, c.V0);
                    c.RA = 2147727988u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu is called with the
                    // object, 2 and 0.
                    TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu(c, m);
                }
            }
            // RA, S2, S1 and S0 are reloaded from the frame and SP is moved back by 32, so the
            // caller sees its callee-saved registers unchanged.
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
        }
    }
}
