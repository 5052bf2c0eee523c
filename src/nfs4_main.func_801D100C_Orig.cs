/*
 * Walks a seven-bit set of flags held in bits 24–30 of a word reached through the pointer stored
 * at 0x801D6900. For each set flag it rewrites that word and calls the non-zero handler from a
 * seven-entry word table at 0x801D6904, repeating until the flags read back as zero. Afterwards,
 * if the word's top byte is exactly 0x80 or its bit 15 is set, it calls func_801D0E90 once with
 * 0x801D0080 and the word. It then calls func_801D0E90 seven more times with 0x801D009C, an index
 * from 0 to 6 and a word from a 16-byte-stride table. Guest registers live in CpuContext and guest
 * memory in PSMemory, and RA plus S0–S5 are kept in a 48-byte stack frame. func_801D118C runs the
 * delegate in hook slot 42 when one is set and otherwise calls func_801D118C_Orig.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D100C_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            var g = (PSMemory)m;
            uint prev, other;
            c.V0 = 0x801D0000;
            // Each tracking call runs only when Pgxp.CpuTracking is on and passes register
            // numbers: 2 is V0, 3 is V1, 4–6 are A0–A2, 16–21 are S0–S5, 29 is SP and 31 is RA.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V0 now holds the pointer P. P is reloaded from 0x801D6900 before each later use, so
            // a value changed by a handler is picked up.
            c.V0 = g.ReadU32(c.V0 + 0x6900);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x6900, c.V0);
            prev = c.SP;
            // The frame is 48 bytes: S0–S5 go to offsets 16–36 and RA to offset 40, and the
            // epilogue reads them back from the same slots.
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, prev);
            g.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            g.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            g.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            g.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            g.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            g.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            g.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.V0 = g.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            prev = c.V0;
            // Example: if *P is 0x85000123, the shift gives 0x85 and the mask gives 0x05, so flags
            // 0 and 2 are pending; bit 31 is never part of the set.
            c.V0 = c.V0 >> 24;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.S1 = c.V0 & 127;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 127, c.S1, prev);
            if (c.S1 != 0)
            {
                // S4 is the 1 that gets shifted into position, S3 = 0x00FFFFFF keeps the low 24
                // bits in the write-back mask, and S5 is the handler table base.
                c.S4 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.S3 = 0x00ff0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                prev = c.S3;
                c.S3 = c.S3 | 0xffff;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 0xffff, c.S3, prev);
                c.S5 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                prev = c.S5;
                c.S5 = c.S5 + 0x6904;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x6904, c.S5, prev);
                do
                {
                    // Polling at the top of each pass lets pending interrupts be serviced while
                    // this loop runs.
                    Interrupts.Poll(c, m);
                    if (c.S1 == 0)
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        // S0 is the flag index and S2 points at its handler word; both advance
                        // together with each shift of S1.
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.S2 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            prev = c.S0;
                            // Because S1 is at most 127, the shift at the bottom empties it within
                            // seven steps, so S0 never goes past 7.
                            c.V0 = (int)c.S0 < 7 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 7, c.V0, prev);
                            if (c.V0 == 0)
                            {
                                prev = c.S1;
                                c.V0 = c.S1 & 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 1, c.V0, prev);
                                break;
                            }
                            prev = c.S1;
                            c.V0 = c.S1 & 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 1, c.V0, prev);
                            // A clear flag skips the write-back and the call, but the index, table
                            // pointer and mask still advance.
                            if (c.V0 == 0)
                            {
                                prev = c.S0;
                                c.V0 = c.S0 + 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 24, c.V0, prev);
                            }
                            else
                            {
                                prev = c.S0;
                                c.V0 = c.S0 + 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 24, c.V0, prev);
                                c.A0 = 0x801D0000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = g.ReadU32(c.A0 + 0x6900);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x6900, c.A0);
                                prev = c.V0;
                                other = c.S4;
                                // Example: for S0 = 2 the shift is 26, giving 0x04000000, and OR
                                // with S3 gives 0x04FFFFFF.
                                c.V0 = c.S4 << (int)(prev & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, (int)(prev & 31), c.V0, other);
                                c.V1 = g.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                prev = c.V0;
                                other = c.S3;
                                c.V0 = c.V0 | c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, prev, other);
                                prev = c.V1;
                                other = c.V0;
                                // ANDing the freshly reread *P with the mask keeps the low 24 bits
                                // and only this flag's bit. Every other bit of the top byte,
                                // including bit 31, is written back as zero.
                                c.V1 = c.V1 & c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, other);
                                g.WriteU32(c.A0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                // Reads the handler at 0x801D6904 + 4*S0; a zero entry means no
                                // call. RA is set to the guest return address before
                                // Dispatcher.Call runs the target.
                                c.V0 = g.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                if (c.V0 != 0)
                                {
                                    c.RA = 0x801D10B4;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            prev = c.S2;
                            c.S2 = c.S2 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, prev);
                            prev = c.S1;
                            // Shifting right drops the flag just handled, so the lowest remaining
                            // flag is always handled next.
                            c.S1 = c.S1 >> 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 17, 1, c.S1, prev);
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                            if (c.S1 == 0)
                            {
                                break;
                            }
                        }
                    }
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Rereads the flags after the pass, so flags raised while handlers ran are
                    // also served; the outer loop exits only when bits 24–30 read as zero.
                    c.V0 = g.ReadU32(c.V0 + 0x6900);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x6900, c.V0);
                    c.V0 = g.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 >> 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 24, c.V0, prev);
                    prev = c.V0;
                    c.S1 = c.V0 & 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 127, c.S1, prev);
                } while (c.S1 != 0);
            }
            c.A1 = 0x801D0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = g.ReadU32(c.A1 + 0x6900);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x6900, c.A1);
            c.V0 = g.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // The test below enters the reporting block when the top byte of *P is exactly 0x80,
            // or failing that when bit 15 is set.
            c.V1 = 4278190080;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V0;
            other = c.V1;
            c.V0 = c.V0 & c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, other);
            c.V1 = 2147483648;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Example: for 0x80000000 the compare matches and V0 stays non-zero, so the block
            // runs. For 0x81000000, V0 becomes *P & 0x8000, which is 0, so it is skipped. For
            // 0x00008000, bit 15 makes it run.
            if (c.V0 != c.V1)
            {
                c.V0 = g.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 32768;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32768, c.V0, prev);
            }
            if (c.V0 != 0)
            {
                c.A0 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x80, c.A0, prev);
                // The first call gets A0 = 0x801D0080 and A1 = the current value of *P. S0 is
                // reset here to serve as the loop index.
                c.A1 = g.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.RA = 0x801D1134;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D0E90(c, m);
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    // Each pass sets A0 = 0x801D009C, A1 = the index, and A2 = the word at the
                    // base read from 0x801D6924 plus index*16. For example, index 3 reads base+48.
                    c.A0 = c.A0 + 0x9c;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x9c, c.A0, prev);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = g.ReadU32(c.V0 + 0x6924);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x6924, c.V0);
                    prev = c.S0;
                    c.V1 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, prev);
                    prev = c.V1;
                    other = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, other);
                    c.A2 = g.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1, c.A2);
                    prev = c.S0;
                    // S0 is incremented after A1 has taken its old value, so the calls receive
                    // indices 0 to 6 and the test after the call ends the loop when S0 reaches 7.
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    c.RA = 0x801D115C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801D0E90(c, m);
                    prev = c.S0;
                    c.V0 = (int)c.S0 < 7 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 7, c.V0, prev);
                } while (c.V0 != 0);
            }
            // Restores RA and S5–S0 from the slots written in the prologue, then releases the
            // 48-byte frame.
            c.RA = g.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = g.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = g.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = g.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = g.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = g.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = g.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            prev = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(42)]
        public static void func_801D118C(CpuContext c, IMemory m)
        {
            // Hook slot 42 holds an optional replacement delegate. When it is set, it alone runs
            // with the same context and memory, and the return skips func_801D118C_Orig.
            Action<CpuContext, IMemory>? fn = __HookSlots[42];
            if (fn is not null)
            {
                fn(c, m);
                return;
            }

            // With no hook installed, control falls through to the default body.
            func_801D118C_Orig(c, m);
        }
    }
}
