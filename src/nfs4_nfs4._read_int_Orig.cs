/*
 * Runs one step of a CD sector read against a shared state block at 0x8013D580 (called B below),
 * working through the registers in c and the memory in m. A mode of 1 in the low byte of A0
 * fetches a sector. Any other mode cancels by setting the remaining count at B+20 to -1. A fetch
 * may first check a 3-word header against the expected position in B+32. It then copies [B+16]
 * words through the pointer at B+8 and advances the pointer, count and position. Counters from
 * VSync_nfs4(-1) then decide whether to finish: the count is zero or 1200 ticks have passed.
 * Finishing reinstalls the CD callbacks, calls CdControlF and may call a handler stored at B+64.
 */
#pragma warning disable CS8981
using System.Runtime;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using s16 = System.Int16;
using s32 = System.Int32;
using u16 = System.UInt16;
using u32 = System.UInt32;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the mode in A0 and an argument in A1. The argument is kept in S1 and at B+52 and
        /// is later passed to the completion handler. No result is returned in a register: the
        /// outcome stays in the state block at B.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _read_int_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast requires m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            var b = (PSMemory) m;
            // vAddr is scratch. It holds either the address of a load or store, or a register's
            // value before an operation, which the PGXP calls take as the source operand.
            uint vAddr;
            // Starts true, so a remaining count of zero at the second check goes straight to the
            // finishing sequence; only the timeout test in the nonzero branch can clear it.
            bool finish = true;

            // The frame is 48 bytes: S0, S1 and RA go to SP+32, +36 and +40, and SP+16 is the
            // 3-word header buffer. Each Pgxp.CpuTracking block reports the step just done to
            // PgxpCpu with MIPS register numbers (29 SP, 16 S0, 17 S1, 31 RA, 2 V0, 3 V1, 4 A0, 5
            // A1).
            vAddr = c.SP;
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(@s32)(-48)), c.SP, vAddr);
            vAddr = (c.SP + 36) + (0);
            b.WriteU32(vAddr, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, vAddr, c.S1);
            // S1 keeps the second argument for the whole call, because A1 is overwritten by the
            // fetch calls before the handler needs the argument at the end.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 5, c.S1);
            // Builds B. 32788 is 0x8014, so the shift gives 0x80140000, and subtracting 10880
            // gives 0x8013D580. Later bases from the same high half are offsets into this block:
            // -10872 is B+8, -10848 is B+32, -10816 is B+64 and -10812 is B+68.
            c.V1 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            vAddr = c.V1;
            c.V1 = c.V1 - 10880;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)(@s32)(-10880)), c.V1, vAddr);
            vAddr = c.A0;
            // Only the low byte of the mode counts, so 0x101 acts like 1 and 0x100 acts like 0.
            c.A0 = c.A0 & 255;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 4, unchecked((@u16)(255)), c.A0, vAddr);
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // RA must be saved, because it is reloaded before every call below and restored from
            // SP+40 in the epilogue.
            vAddr = (c.SP + 40) + (0);
            b.WriteU32(vAddr, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, vAddr, c.RA);
            vAddr = (c.SP + 32) + (0);
            b.WriteU32(vAddr, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, vAddr, c.S0);
            // The argument is stored before any branch, so it is recorded even when the call only
            // cancels.
            vAddr = (c.V1 + 52) + (0);
            b.WriteU32(vAddr, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, vAddr, c.S1);
            // A mode other than 1 sets the count at B+20 to -1 and skips to the VSync checks.
            // There the negative count triggers _read_issue(1), and the nonzero count leads to the
            // timeout test.
            if (c.A0 != c.V0)
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                vAddr = (c.V1 + 20) + (0);
                b.WriteU32(vAddr, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, vAddr, c.V0);
            }
            else
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                vAddr = (c.V1 + 20) + (0);
                // The load replaces the -1 just placed in V0. A count of zero or less fetches
                // nothing and goes on to the VSync checks.
                c.V0 = b.ReadU32(vAddr);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, vAddr, c.V0);
                if (unchecked((@s32)(c.V0)) > unchecked((@s32)(0)))
                {
                    vAddr = (c.V1 + 16) + (0);
                    // B+16 is the number of words per transfer. The header check below runs only
                    // when it equals 512.
                    c.V1 = b.ReadU32(vAddr);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, vAddr, c.V1);
                    c.V0 = 512;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        // Bit 0 of the flags word at B+68 selects the transfer style. When it is
                        // clear, CdGetSector is used alone. When it is set, CdGetSector2 is used
                        // between callback changes and a CdDataSync.
                        vAddr = (c.V0 - 10812) + (0);
                        c.V0 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, vAddr, c.V0);
                        vAddr = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, unchecked((@u16)(1)), c.V0, vAddr);
                        // Reads 3 words into the frame buffer at SP+16, which CdPosToInt converts
                        // below.
                        if (c.V0 == 0)
                        {
                            vAddr = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 29, unchecked((short)(@s32)(16)), c.A0, vAddr);
                            c.A1 = 3;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(5, c.A1);
                            c.RA = 2148569852;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CdGetSector(c, m);
                        }
                        else
                        {
                            // A0 is set to SP+16 and then zeroed, so CdDataCallback receives 0.
                            // CdGetSector2 then reads the 3 words into SP+16, CdDataSync(0) waits,
                            // and the callback at 0x80110000-27440 is installed afterwards.
                            vAddr = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 29, unchecked((short)(@s32)(16)), c.A0, vAddr);
                            c.A0 = 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(4, 0, c.A0);
                            c.RA = 2148569804;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CdDataCallback(c, m);
                            vAddr = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 29, unchecked((short)(@s32)(16)), c.A0, vAddr);
                            c.A1 = 3;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(5, c.A1);
                            c.RA = 2148569816;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CdGetSector2(c, m);
                            c.A0 = 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(4, 0, c.A0);
                            c.RA = 2148569824;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CdDataSync(c, m);
                            c.A0 = unchecked((@u32)((@s32)(@s16)(32785) << (int)(16)));
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(4, c.A0);
                            vAddr = c.A0;
                            c.A0 = c.A0 - 27440;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 4, unchecked((short)(@s32)(-27440)), c.A0, vAddr);
                            c.RA = 2148569836;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CdDataCallback(c, m);
                        }
                        vAddr = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, unchecked((short)(@s32)(16)), c.A0, vAddr);
                        c.RA = 2148569860;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // CdPosToInt turns the header in the buffer into a number in V0, which is
                        // compared with the expected position stored at B+32.
                        CdPosToInt(c, m);
                        c.S0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(16, c.S0);
                        vAddr = c.S0;
                        c.S0 = c.S0 - 10848;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(16, 16, unchecked((short)(@s32)(-10848)), c.S0, vAddr);
                        vAddr = (c.S0) + (0);
                        c.V1 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, vAddr, c.V1);
                        // On a mismatch, puts prints the text at 0x80060000-32664 and the count at
                        // S0-32+20, which is B+20, becomes -1. Execution still goes on to the data
                        // transfer below.
                        if (c.V0 != c.V1)
                        {
                            c.A0 = unchecked((@u32)((@s32)(@s16)(32774) << (int)(16)));
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(4, c.A0);
                            vAddr = c.A0;
                            c.A0 = c.A0 - 32664;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 4, unchecked((short)(@s32)(-32664)), c.A0, vAddr);
                            c.RA = 2148569896;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            puts(c, m);
                            vAddr = c.S0;
                            c.V1 = c.S0 - 32;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(3, 16, unchecked((short)(@s32)(-32)), c.V1, vAddr);
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            vAddr = (c.V1 + 20) + (0);
                            b.WriteU32(vAddr, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, vAddr, c.V0);
                        }
                    }
                    // Moves [B+16] words to the address held at B+8, and the flag bit again
                    // selects the call. Only the CdGetSector path below updates the pointer, count
                    // and position afterwards.
                    c.V0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    vAddr = (c.V0 - 10812) + (0);
                    c.V0 = b.ReadU32(vAddr);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, vAddr, c.V0);
                    vAddr = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, unchecked((@u16)(1)), c.V0, vAddr);
                    if (c.V0 != 0)
                    {
                        c.V0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        vAddr = c.V0;
                        c.V0 = c.V0 - 10872;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, unchecked((short)(@s32)(-10872)), c.V0, vAddr);
                        vAddr = (c.V0) + (0);
                        c.A0 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, vAddr, c.A0);
                        vAddr = (c.V0 + 8) + (0);
                        c.A1 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(5, vAddr, c.A1);
                        c.RA = 2148569956;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // This path leaves B+8, B+20 and B+32 unchanged here.
                        CdGetSector2(c, m);
                    }
                    else
                    {
                        c.S0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(16, c.S0);
                        vAddr = c.S0;
                        c.S0 = c.S0 - 10872;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(16, 16, unchecked((short)(@s32)(-10872)), c.S0, vAddr);
                        vAddr = (c.S0) + (0);
                        c.A0 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, vAddr, c.A0);
                        vAddr = (c.S0 + 8) + (0);
                        c.A1 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(5, vAddr, c.A1);
                        c.RA = 2148569988;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CdGetSector(c, m);
                        // A0 is B again, since S0 is B+8. Example: a pointer of 0x80100000 with
                        // 512 words moves to 0x80100800, because 512 << 2 is 2048 bytes. The count
                        // at B+20 drops by one and the position at B+32 rises by one, so the next
                        // header check expects the next sector.
                        vAddr = c.S0;
                        c.A0 = c.S0 - 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 16, unchecked((short)(@s32)(-8)), c.A0, vAddr);
                        vAddr = (c.S0 + 8) + (0);
                        c.V0 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, vAddr, c.V0);
                        vAddr = (c.S0) + (0);
                        c.V1 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, vAddr, c.V1);
                        vAddr = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, c.V0, vAddr);
                        vAddr = c.V1;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, c.V1, vAddr, c.V0);
                        vAddr = (c.A0 + 8) + (0);
                        b.WriteU32(vAddr, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, vAddr, c.V1);
                        vAddr = (c.A0 + 20) + (0);
                        c.V0 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, vAddr, c.V0);
                        vAddr = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, unchecked((short)(@s32)(-1)), c.V0, vAddr);
                        vAddr = (c.A0 + 20) + (0);
                        b.WriteU32(vAddr, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, vAddr, c.V0);
                        vAddr = (c.A0 + 32) + (0);
                        c.V0 = b.ReadU32(vAddr);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, vAddr, c.V0);
                        vAddr = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, unchecked((short)(@s32)(1)), c.V0, vAddr);
                        vAddr = (c.A0 + 32) + (0);
                        b.WriteU32(vAddr, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, vAddr, c.V0);
                    }
                }
            }
            // Every path reaches this point. VSync_nfs4(-1) leaves a counter in V0, which is
            // stored at B+24.
            c.A0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            c.RA = 2148570060;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            VSync_nfs4(c, m);
            // From here on S0 is B, replacing whatever value the branches left in it.
            c.S0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            vAddr = c.S0;
            c.S0 = c.S0 - 10880;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, unchecked((short)(@s32)(-10880)), c.S0, vAddr);
            vAddr = (c.S0 + 24) + (0);
            b.WriteU32(vAddr, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, vAddr, c.V0);
            vAddr = (c.S0 + 20) + (0);
            c.V0 = b.ReadU32(vAddr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, vAddr, c.V0);
            // A negative count, such as the -1 set by the cancel path or a header mismatch, calls
            // _read_issue(1) before the timeout test.
            if (unchecked((@s32)(c.V0)) < unchecked((@s32)(0)))
            {
                c.A0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.RA = 2148570096;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                _read_issue(c, m);
            }
            c.A0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            c.RA = 2148570104;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            VSync_nfs4(c, m);
            // Timeout test on a fresh counter: V1 becomes 1 when [B+28] + 1200 is below it,
            // compared as signed. Example: a start of 1000 and a current value of 2201 give 2200 <
            // 2201, so the count is forced to -1.
            vAddr = (c.S0 + 28) + (0);
            c.V1 = b.ReadU32(vAddr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, vAddr, c.V1);
            vAddr = c.V1;
            c.V1 = c.V1 + 1200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)(@s32)(1200)), c.V1, vAddr);
            vAddr = c.V1;
            c.V1 = (unchecked((@s32)(vAddr)) < unchecked((@s32)(c.V0))) ? (1u) : (0x0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(3, 3, 2, c.V1, vAddr, c.V0);
            // V0 is set to -1 before the branch, so the store below writes -1.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 != 0)
            {
                vAddr = (c.S0 + 20) + (0);
                b.WriteU32(vAddr, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, vAddr, c.V0);
            }
            vAddr = (c.S0 + 20) + (0);
            c.V0 = b.ReadU32(vAddr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, vAddr, c.V0);
            // A zero count finishes at once. Otherwise a third VSync reading repeats the timeout
            // test, and only a timeout finishes. When neither applies, the method just restores
            // the frame and returns, leaving the callbacks in place.
            if (c.V0 != 0)
            {
                c.A0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.RA = 2148570156;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                VSync_nfs4(c, m);
                vAddr = (c.S0 + 28) + (0);
                c.V1 = b.ReadU32(vAddr);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, vAddr, c.V1);
                vAddr = c.V1;
                c.V1 = c.V1 + 1200;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, unchecked((short)(@s32)(1200)), c.V1, vAddr);
                vAddr = c.V1;
                c.V1 = (unchecked((@s32)(vAddr)) < unchecked((@s32)(c.V0))) ? (1u) : (0x0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(3, 3, 2, c.V1, vAddr, c.V0);
                finish = c.V1 != 0;
            }
            if (finish)
            {
                // Reinstalls the ready callback whose address is at B+44. The data callback at
                // B+48 is reinstalled only when flag bit 0 is set.
                vAddr = (c.S0 + 44) + (0);
                c.A0 = b.ReadU32(vAddr);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, vAddr, c.A0);
                c.RA = 2148570192;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CdReadyCallback(c, m);
                c.V0 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                vAddr = (c.V0 - 10812) + (0);
                c.V0 = b.ReadU32(vAddr);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, vAddr, c.V0);
                vAddr = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, unchecked((@u16)(1)), c.V0, vAddr);
                if (c.V0 != 0)
                {
                    vAddr = (c.S0 + 48) + (0);
                    c.A0 = b.ReadU32(vAddr);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, vAddr, c.A0);
                    c.RA = 2148570228;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CdDataCallback(c, m);
                }
                // Installs the sync callback at 0x80110000-28120 and then calls CdControlF with 9
                // and a zero second argument.
                c.A0 = unchecked((@u32)((@s32)(@s16)(32785) << (int)(16)));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                vAddr = c.A0;
                c.A0 = c.A0 - 28120;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, unchecked((short)(@s32)(-28120)), c.A0, vAddr);
                c.RA = 2148570240;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CdSyncCallback(c, m);
                c.A0 = 9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2148570252;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CdControlF(c, m);
                c.V1 = unchecked((@u32)((@s32)(@s16)(32788) << (int)(16)));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                // B+64 holds an optional handler address. B+36 is set to 1 whether or not a
                // handler is present.
                vAddr = (c.V1 - 10816) + (0);
                c.V1 = b.ReadU32(vAddr);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, vAddr, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                vAddr = (c.S0 + 36) + (0);
                b.WriteU32(vAddr, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, vAddr, c.V0);
                // The handler gets A0 = 2 when the count reached zero and 5 otherwise (a timeout
                // or a nonzero count), with A1 set to the saved second argument. It is called by
                // address through Dispatcher.Call, because its target is only known from memory at
                // run time.
                if (c.V1 != 0)
                {
                    vAddr = (c.S0 + 20) + (0);
                    c.V0 = b.ReadU32(vAddr);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, vAddr, c.V0);
                    c.A0 = 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                    if (c.V0 == 0)
                    {
                        c.A0 = 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2148570300;
                    Dispatcher.Call(c, m, c.V1);
                }
            }
            // The epilogue runs on every path. It restores RA, S1 and S0 from the frame and pops
            // the 48 bytes, so the caller's saved registers and SP come back unchanged.
            vAddr = (c.SP + 40) + (0);
            c.RA = b.ReadU32(vAddr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, vAddr, c.RA);
            vAddr = (c.SP + 36) + (0);
            c.S1 = b.ReadU32(vAddr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, vAddr, c.S1);
            vAddr = (c.SP + 32) + (0);
            c.S0 = b.ReadU32(vAddr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, vAddr, c.S0);
            vAddr = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(@s32)(48)), c.SP, vAddr);
        }
    }
}
