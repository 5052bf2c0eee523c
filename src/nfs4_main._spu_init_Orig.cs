/*
 * Runs an initialisation routine over emulated MIPS state. c holds the register file and m, which
 * must be a PSMemory, holds guest memory; every guest load, store and arithmetic step is done on
 * them and, when Pgxp.CpuTracking is on, mirrored to PgxpCpu. The routine saves S0, S1 and RA on
 * the guest stack and sets bits in a word reached through the pointer at 0x801D6B78. It then
 * clears and programs halfword fields of a block whose address is read from 0x801D6B68, re-reading
 * that pointer before using it after any call. It waits, with a 3840-pass limit, for the low 11
 * bits of the halfword at offset 0x1AE to clear, and fills several globals and a ten-entry
 * halfword array. Only when the argument in A0 is zero does it also reset 24 sixteen-byte records
 * and further fields; it returns 0 in V0 and restores the saved registers and stack pointer before
 * leaving.
 */
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        /// <summary>
        /// Works only through the shared register file and guest memory: the argument arrives in
        /// c.A0, the result leaves in c.V0, and the C# method itself returns nothing. NoInlining
        /// stops the JIT from inlining this body into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void _spu_init_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires the concrete PSMemory type; any other IMemory implementation makes
            // it throw InvalidCastException before any guest state is touched.
            RecompOne.Runtime.Memory.PSMemory mem =  (RecompOne.Runtime.Memory.PSMemory)m;
            // temp_return and temp_v1 hold a register's value from before an operation, so the
            // PGXP mirror call can be given both the source value and the result.
            uint temp_return;
            uint temp_v1;

            // Prologue: reserves 0x20 bytes of guest stack. Slots 0x10, 0x14 and 0x18 receive S0,
            // S1 and RA, and the epilogue reads them back from the same slots, so offsets on both
            // ends must change together.
            c.SP = c.SP - 0x20;
            // Every step below is followed by this same guard. The PgxpCpu call takes register
            // numbers in the standard MIPS numbering (29 is SP, 16 is S0, 4 is A0, 31 is RA) and
            // the values after the step, so it must stay directly behind its operation. With
            // tracking off, only the emulated operation runs.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-0x20, c.SP, c.SP + 32);
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // The incoming argument is parked in S0 because A0 is reused as a scratch pointer at
            // once; S0 is tested again near the end to choose between the short path and the full
            // reset path.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, c.S0);
            c.A0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            // A0 becomes the pointer stored at 0x801D6B78. The decimal offsets in the mirror calls
            // are the same offsets written in decimal, e.g. 27512 is 0x6B78.
            c.A0 = mem.ReadU32(c.A0 + 0x6B78);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A0 + 27512, c.A0);
            // RA must be saved before the first call, because each call below overwrites it with
            // its own return address.
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.V0 = mem.ReadU32(c.A0 + 0x0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            c.V1 = 0xb0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            temp_return = c.V0;
            temp_v1 = c.V1;
            // Read-modify-write: OR with 0xB0000 sets bits 16, 17 and 19 of the word and keeps all
            // other bits, e.g. 0x00000004 becomes 0x000B0004.
            c.V0 |= c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 3, c.V0, (uint)temp_return, (uint)temp_v1);
            mem.WriteU32(c.A0 + 0x0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A0 + 0, c.V0);
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // V0 now holds the block pointer read from 0x801D6B68; halfword offsets such as 0x180
            // or 0x1AE below are relative to it.
            c.V0 = mem.ReadU32(c.V0 + 0x6B68);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
            // At is loaded with 0x801D0000 before each global store, and the store address is At
            // plus the low offset.
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            // The words at 0x801D6B84 and 0x801D6B88 and the halfword at 0x801D6B80 are cleared.
            // That halfword is overwritten with 0x200 later, but only on the path taken when the
            // argument is zero.
            mem.WriteU32(c.At + 0x6B84, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.At + 27524, 0);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6B88, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.At + 27528, 0);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At + 0x6B80, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.At + 27520, 0);
            // Offsets 0x180, 0x182 and 0x1AA of the block are cleared before the first call; 0x1AA
            // gets 0xC000 at the very end, on both paths.
            mem.WriteU16(c.V0 + 0x180, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 384, 0);
            mem.WriteU16(c.V0 + 0x182, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 386, 0);
            mem.WriteU16(c.V0 + 0x1AA, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 426, 0);
            // RA is loaded with the address following the call site before each callee runs, as a
            // jump-and-link would.
            c.RA = 0x801D47BC;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, 0x801D47BC);
            _spu_Fw1ts(c, m);
            // The pointer is read again because the callee may leave any value in V0; the same
            // reload follows every later call before the block is touched.
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x6B68);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
            // Offsets 0x180 and 0x182 are cleared a second time, after the call.
            mem.WriteU16(c.V0 + 0x180, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 384, 0);
            mem.WriteU16(c.V0 + 0x182, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 386, 0);
            // ReadU16 zero-extends while the mirrored Lh is a signed load; masking with 0x7FF
            // keeps only bits 0 to 10, so the sign does not affect the test.
            c.V0 = mem.ReadU16(c.V0 + 0x1AE);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V0 + 430, c.V0);
            temp_return = c.V0;
            c.V0 &= 0x7FF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)2047, c.V0, (uint)temp_return);
            // If the masked bits are already zero, no wait is needed. Both branches leave A0 at 0,
            // which the ten-entry clearing loop further down uses as its counter.
            if (c.V0 == 0)
            {
                c.V1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 0, c.V1);
                c.A0 = (uint)0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {

                // V1 counts passes starting at 1. Trace: if the bits never clear, passes with V1 =
                // 1 to 3840 each re-read offset 0x1AE; when V1 reaches 3841 (0xF01), the unsigned
                // sltiu test yields 0 and the timeout path runs. At most 3840 reads are made.
                c.V1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 0, c.V1);
                temp_return = c.V1;
                c.V1 += 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, (short)1, c.V1, (uint)temp_return);
                while (true)
                {
                    // Gives the runtime a chance to process interrupts on every pass of this wait.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    temp_return = c.V1;
                    c.V0 = c.V1 < 0xF01 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, (uint)temp_return);
                    // Timeout: func_801D0E90 is called with A0 = 0x801D02D0 and A1 = 0x801D02E0,
                    // and initialisation then continues as it does when the bits clear.
                    if (c.V0 == 0)
                    {
                        c.A0 = 0x801D0000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lui(4, c.A0);
                        temp_return = c.A0;
                        c.A0 += 0x2D0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 4, (short)720, c.A0, (uint)temp_return);
                        c.A1 = 0x801D0000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lui(5, c.A1);
                        temp_return = c.A1;
                        c.A1 += 0x2E0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(5, 5, (short)736, c.A1, (uint)temp_return);
                        c.RA = 0x801D4808;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(31, 0x801D4808);
                        func_801D0E90(c, m);
                        // Set to 0 after the call because the callee may change A0, and the
                        // clearing loop below relies on it starting at 0.
                        c.A0 = (uint)0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 0, c.A0);
                        break;
                    }
                    c.V0 = 0x801D0000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // Each pass re-reads the block pointer and then the halfword at 0x1AE,
                    // applying the same 0x7FF mask.
                    c.V0 = mem.ReadU32(c.V0 + 0x6B68);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 0x1AE);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.V0 + 430, c.V0);
                    temp_return = c.V0;
                    c.V0 &= 0x7FF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, (ushort)2047, c.V0, (uint)temp_return);
                    // The bits have cleared, so the wait ends; A0 is set to 0 as on the other
                    // exits.
                    if (c.V0 == 0)
                    {
                        temp_return = c.V1;
                        c.V1 += 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, (short)1, c.V1, (uint)temp_return);
                        c.A0 = (uint)0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 0, c.A0);
                        break;
                    }
                    temp_return = c.V1;
                    c.V1 += 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, (short)1, c.V1, (uint)temp_return);
                }
            }
            // A1 = 0x801E0000 - 0x7A90 = 0x801D8570, the start of the ten halfwords cleared by the
            // loop below.
            c.A1 = 0x801E0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            temp_return = c.A1;
            c.A1 -= 0x7A90;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, (short)(-31376), c.A1, (uint)temp_return);
            // The words at 0x801D6B8C, 0x801D6B90, 0x801D6B94 and 0x801D6B98 receive the constants
            // 2, 3, 8 and 7 in that order.
            c.V0 = (uint)2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)2);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6B8C, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 27532, c.V0);
            c.V0 = (uint)3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)3);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6B90, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 27536, c.V0);
            c.V0 = (uint)8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)8);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6B94, (uint)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 27540, (uint)c.V0);
            c.V0 = (uint)7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)c.V0);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6B98, (uint)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 27544, c.V0);
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x6B68);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
            c.V1 = (uint)4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            // Offset 0x1AC gets 4. V1 is then reused to hold 0xFFFF for the halfwords at 0x18C and
            // 0x18E, while 0x184, 0x186, 0x198 and 0x19A are cleared.
            mem.WriteU16(c.V0 + 0x1AC, (UInt16)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.V0 + 428, c.V1);

            temp_v1 = 0;
            // ORI with the zero register builds 0xFFFF without sign extension; the same form
            // builds 0xC000 further down.
            c.V1 = 0xFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Ori(3, 0, (ushort)65535, c.V1, temp_v1);
            mem.WriteU16(c.V0 + 0x184, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 388, 0);
            mem.WriteU16(c.V0 + 0x186, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 390, 0);
            // 0x18C and 0x18E take 0xFFFF here; on the zero-argument path they are rewritten later
            // with 0xFFFF and 0xFF.
            mem.WriteU16(c.V0 + 0x18C, (UInt16)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.V0 + 396, c.V1);
            mem.WriteU16(c.V0 + 0x18E, (UInt16)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.V0 + 398, c.V1);
            mem.WriteU16(c.V0 + 0x198, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 408, 0);
            mem.WriteU16(c.V0 + 0x19A, (UInt16)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0 + 410, 0);
            // Clears ten consecutive halfwords: A0 counts 1 to 10 with a signed compare against
            // 10, and A1 steps by 2, so the stores land at 0x801D8570 through 0x801D8582. The exit
            // test follows each store, so the tenth store happens before the break.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                mem.WriteU16(c.A1 + 0x0, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.A1, 0);
                temp_return = c.A0;
                c.A0 = c.A0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 1, c.A0, (uint)temp_return);
                c.V0 = ((int)(c.A0) < 10) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 4, (short)10, c.V0, (uint)c.A0);
                if (c.V0 == 0)
                {
                    break;
                }
                temp_return = c.A1;
                c.A1 = c.A1 + 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, 2, c.A1, (uint)temp_return);
            }
            // After this step, A1 points one halfword past the cleared range, at 0x801D8584.
            temp_return = c.A1;
            c.A1 = c.A1 + 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, 2, c.A1, (uint)temp_return);
            // A nonzero argument skips the full reset and only sets the return value. Both paths
            // then share the tail that writes the globals at 0x801D6B9C to 0x801D6BA4 and offset
            // 0x1AA.
            if (c.S0 != 0)
            {
                c.V0 = (uint)0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // Full reset path, taken only when the argument was zero.
                c.V0 = (uint)0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
                c.A0 = 0x801D0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                temp_return = c.A0;
                c.A0 += 0x6BA8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, (short)27560, c.A0, (uint)temp_return);
                c.V0 = 0x801D0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x6B68);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
                c.V1 = (uint)0x200;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(3, (uint)c.V1);
                c.At = 0x801D0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                // The halfword at 0x801D6B80, which was cleared at the start, becomes 0x200 on
                // this path.
                mem.WriteU16(c.At + 0x6B80, (UInt16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.At + 27520, c.V1);
                // Clears offsets 0x190 to 0x196 and 0x1B0 to 0x1B6 of the block, four halfwords
                // each.
                mem.WriteU16(c.V0 + 0x190, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 400, 0);
                mem.WriteU16(c.V0 + 0x192, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 402, 0);
                mem.WriteU16(c.V0 + 0x194, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 404, 0);
                mem.WriteU16(c.V0 + 0x196, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 406, 0);
                mem.WriteU16(c.V0 + 0x1B0, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 432, 0);
                mem.WriteU16(c.V0 + 0x1B2, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 434, 0);
                mem.WriteU16(c.V0 + 0x1B4, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 436, 0);
                mem.WriteU16(c.V0 + 0x1B6, (UInt16)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.V0 + 438, 0);
                // func_801D49E0 is called with A0 = 0x801D6BA8 and A1 = 0x10.
                c.A1 = 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.RA = 0x801D48F8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_801D49E0(c, m);
                // Sets up the record loop: A0 counts records, A2 and A1 carry the constants 0x3FFF
                // and 0x200 stored in each record, and V1 walks the block from its start.
                c.A0 = (uint)0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
                c.A2 = (uint)0x3FFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.A1 = (uint)0x200;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.V1 = 0x801D0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x6B68);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 27496, c.V1);
                // Fills 24 records of 16 bytes each: halfwords +0, +2, +8 and +0xA become 0, +4
                // becomes 0x3FFF and +6 becomes 0x200, while +0xC and +0xE are left unchanged.
                // Since 24 × 16 = 0x180 bytes, the records end exactly where the fields at offset
                // 0x180 begin.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    mem.WriteU16(c.V1 + 0x0, (UInt16)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.V1, 0);
                    mem.WriteU16(c.V1 + 0x2, (UInt16)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.V1 + 2, 0);
                    mem.WriteU16(c.V1 + 0x4, (UInt16)(c.A2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(6, c.V1 + 4, c.A2);
                    mem.WriteU16(c.V1 + 0x6, (UInt16)(c.A1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(5, c.V1 + 6, c.A1);

                    mem.WriteU16(c.V1 + 0x8, (UInt16)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.V1 + 8, 0);
                    mem.WriteU16(c.V1 + 0xA, (UInt16)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.V1 + 10, 0);
                    temp_return = c.A0;
                    c.A0 = c.A0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 1, c.A0, (uint)temp_return);
                    c.V0 = ((int)(c.A0) < 24) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 4, (short)24, c.V0, (uint)c.A0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    temp_return = c.V1;
                    c.V1 += 0x10;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, (short)16, c.V1, (uint)temp_return);
                }
                // V1 ends at block + 0x180, one record past the last one written.
                temp_return = c.V1;
                c.V1 += 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, (short)16, c.V1, (uint)temp_return);
                temp_v1 = 0;
                // 0xFFFF and 0xFF are kept in S1 and S0 because the MIPS calling convention
                // preserves those registers across calls, so they are still valid for the writes
                // after the four calls. The caller's S0 and S1 stay in the stack slots written by
                // the prologue.
                c.S1 = 0xFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Ori(17, 0, (ushort)65535, c.S1, (uint)temp_v1);
                c.V0 = 0x801D0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x6B68);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
                c.S0 = (uint)0xFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);
                // Offsets 0x188 and 0x18A get 0xFFFF and 0xFF. _spu_Fw1ts is then called four
                // times, the same pair is written to 0x18C and 0x18E, and four more calls follow.
                mem.WriteU16(c.V0 + 0x188, (UInt16)(c.S1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(17, c.V0 + 392, c.S1);
                mem.WriteU16(c.V0 + 0x18A, (UInt16)(c.S0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(16, c.V0 + 394, c.S0);
                c.RA = 0x801D4954;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D495C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D4964;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D496C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.V0 = 0x801D0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x6B68);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 27496, c.V0);
                mem.WriteU16(c.V0 + 0x18C, (UInt16)(c.S1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(17, c.V0 + 396, c.S1);
                mem.WriteU16(c.V0 + 0x18E, (UInt16)(c.S0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(16, c.V0 + 398, c.S0);
                c.RA = 0x801D4984;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D498C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D4994;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D499C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts(c, m);
                // Return value 0 on this path, the same as on the other branch.
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
            }
            // Shared tail: the word at 0x801D6B9C becomes 1, offset 0x1AA of the block becomes
            // 0xC000 (bits 14 and 15), and the words at 0x801D6BA0 and 0x801D6BA4 are cleared.
            c.A0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 0x6B68);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A0 + 27496, c.A0);
            c.V1 = (uint)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6B9C, (uint)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.At + 27548, c.V1);
            temp_v1 = 0;
            c.V1 = 0xC000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Ori(3, 0, (ushort)49152, c.V1, temp_v1);
            mem.WriteU16(c.A0 + 0x1AA, (UInt16)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.A0 + 426, c.V1);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6BA0, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.At + 27552, 0);
            c.At = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x6BA4, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.At + 27556, 0);
            // Epilogue: restores RA, S1 and S0 from the slots the prologue wrote and releases the
            // 0x20 bytes, so the caller gets back its SP and saved registers; V0 still holds 0.
            c.RA = mem.ReadU32(c.SP + 0x18);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            temp_return = c.SP;
            c.SP = c.SP + 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 32, c.SP, (uint)temp_return);
        }
    }
}
