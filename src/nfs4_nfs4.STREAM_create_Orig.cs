/*
 * Validates a request to lay out a stream control block in emulated memory and, if it passes,
 * fills that block and returns a pointer into it in V0; otherwise V0 ends as 0. The five inputs
 * arrive in MIPS registers A0–A3 plus a stack slot, and are kept in S0–S4 for the whole body.
 * After the size and range checks, the block starts with a header: a constant tag, a mutex handle
 * from allocmutex, table pointers, counts and zeroed fields. The header is followed by three
 * packed tables of 100-, 12- and 16-byte entries, and each table is filled by its own loop. Every
 * register or memory step is also reported to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs: A0 is the 100-byte entry count, A1 the 12-byte entry count, A2 the 16-byte entry
    /// count, A3 the block base address, and the fifth argument is the block size in bytes. Output
    /// is V0. S0–S4 and RA are restored before returning, so the caller's values survive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void STREAM_create_Orig(CpuContext c, IMemory m)
    {
        // Casts to PSMemory so the word reads and writes below go through that type's WriteU32 and
        // ReadU32.
        var memory = (PSMemory)m;
        // Keeps the incoming SP so the PGXP record of the 40-byte frame allocation can name both
        // the old and new stack pointer.
        uint sp = c.SP;
        c.SP = c.SP - 40u;
        // Each guarded PgxpCpu call repeats the step just above it, using MIPS register numbers
        // (29 is SP, 16–20 are S0–S4, 31 is RA, 2 is V0). This keeps the tracked state in step
        // when tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sp);
        // Saves the callee-saved registers S0–S4 and RA at frame offsets 16–36, because they are
        // overwritten below. The epilogue reloads them from the same offsets.
        memory.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 holds the 100-byte entry count from A0. It must survive the calls to STREAM_overhead
        // and allocmutex, which may change the argument registers.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 holds the 12-byte entry count from A1.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        memory.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // S3 holds the 16-byte entry count from A2.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        memory.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        // Reads the fifth argument: SP+56 in this 40-byte frame is the caller's SP+16. S4 is the
        // total block size, used in the size check and to compute the end pointer stored at +36.
        c.S4 = memory.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
        memory.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        // S0 holds the block base from A3. Every header write below is relative to it.
        c.S0 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
        // Puts a fixed return address in RA before each call, as a MIPS jump-and-link does. The
        // callee and PGXP then see the same link value.
        c.RA = 0x801ca9b4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // STREAM_overhead returns its value in V0; the only use here is the subtraction below.
        STREAM_overhead(c, m);
        {
        // V0 = block size minus overhead, computed as unsigned 32-bit, so an overhead larger than
        // the size wraps to a value that is negative when read as signed.
        uint _lka0 = c.S4, _lkk2 = c.V0, _v = _lka0 - _lkk2;
        c.V0 = _v;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 2, _v, _lka0, _lkk2);
        }
        {
        uint _lka0 = c.V0, _lkk2 = 24576u;
        // Signed test: fewer than 24576 bytes left after the overhead (including a wrapped
        // negative result) rejects the request with V0 = 0. For example, size 30000 with overhead
        // 4000 leaves 26000 and passes.
        c.V0 = (uint)((int)_lka0 < (int)_lkk2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)24576, c.V0, _lka0);
        }
        if (c.V0 != 0u)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            // Marks the rejection paths that leave through the shared exit at the end, which polls
            // interrupts once and returns 0.
            bool hang = false;
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            {
            uint _lkk1 = c.S1, _lkk2 = 2u;
            // A 100-byte entry count below 2 (signed, so negatives too) is rejected.
            c.V0 = (uint)((int)_lkk1 < (int)_lkk2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2, c.V0, _lkk1);
            }
            if (c.V0 == 0u)
            {
                {
                uint _lkk1 = c.S1, _lkk2 = 257u;
                // A count of 257 or more is rejected, so the accepted range for S1 is 2 through
                // 256.
                c.V0 = (uint)((int)_lkk1 < (int)_lkk2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)257, c.V0, _lkk1);
                }
                if (c.V0 == 0u)
                {
                    {
                    uint _lkk1 = c.S2, _lkk2 = 1u;
                    // Whatever is computed into V0 on a rejection path is replaced by 0 at the
                    // exit.
                    c.V0 = _lkk1 - _lkk2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(-1), c.V0, _lkk1);
                    }
                    hang = true;
                }
                else
                {
                    {
                    uint _lkk1 = c.S2, _lkk2 = 1u;
                    c.V0 = _lkk1 - _lkk2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(-1), c.V0, _lkk1);
                    }
                    {
                    uint _lka0 = c.V0, _lkk2 = 16u;
                    // Unsigned test on S2 - 1 accepts only S2 from 1 to 16. S2 = 0 wraps to
                    // 0xFFFFFFFF and fails, as do negative counts.
                    c.V0 = (uint)(_lka0 < _lkk2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)16, c.V0, _lka0);
                    }
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    else
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        // A 16-byte entry count of zero or less is rejected.
                        if ((int)c.S3 <= 0)
                        {
                            {
                            uint _lkk1 = c.S2, _lkk2 = c.S3;
                            c.V0 = (uint)((int)_lkk1 < (int)_lkk2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 19, c.V0, _lkk1, _lkk2);
                            }
                            hang = true;
                        }
                        else
                        {
                            {
                            uint _lkk1 = c.S2, _lkk2 = c.S3;
                            // S2 < S3 is rejected, so the 16-byte entry count may not exceed the
                            // 12-byte entry count. With S2 = 4, S3 may be 1 through 4.
                            c.V0 = (uint)((int)_lkk1 < (int)_lkk2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 19, c.V0, _lkk1, _lkk2);
                            }
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            }
                            else
                            {
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                // Builds a 32-bit constant from an upper half (LUI) and a lower
                                // half (ORI) and stores it as the first header word at +0.
                                c.V0 = 1297219584u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                {
                                uint _lkk1 = c.V0;
                                c.V0 = (uint)_lkk1 | (uint)21587;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)21587, c.V0, _lkk1);
                                }
                                memory.WriteU32(c.S0, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                                c.RA = 0x801ca9fcu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // allocmutex returns its result in V0, and the write to +4 below
                                // stores it in the header.
                                allocmutex(c, m);
                                // Sets A0, A1 and A2 for the memset call further down (base+92,
                                // byte 0, 64 bytes). None of the steps in between write these
                                // three registers.
                                c.A0 = c.S0 + 92u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)92, c.A0, c.S0);
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.A2 = 64u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                memory.WriteU32(c.S0 + 4u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                                // Header +8 points at base+172, where the first table starts, just
                                // after the 172-byte header.
                                c.V0 = c.S0 + 172u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)172, c.V0, c.S0);
                                memory.WriteU32(c.S0 + 8u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                                // Header +36 is base + total size, the end of the whole block.
                                c.V0 = c.S0 + c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 20, c.V0, c.S0, c.S4);
                                memory.WriteU32(c.S0 + 36u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                                // Stores the constant 150 at +44; only this store is shown for
                                // that field.
                                c.V0 = 150u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU32(c.S0 + 44u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
                                {
                                uint _lkk2 = 1u;
                                // Computes 100 * S1 with shifts and adds: S1*2 + S1 = 3*S1,
                                // shifted left 3 gives 24*S1, plus S1 gives 25*S1, and the shift
                                // by 2 below gives 100*S1. With S1 = 4 the steps are 8, 12, 96,
                                // 100, then 400.
                                c.V0 = c.S1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.S1;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _lka1, _lka2);
                                }
                                {
                                uint _lka1 = c.V0, _lkk2 = 3u;
                                c.V0 = _lka1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _lka1);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.S1;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _lka1, _lka2);
                                }
                                // V1 re-reads the first-table start from +8 in memory, so the
                                // table pointers chain off the stored value.
                                c.V1 = memory.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                                {
                                uint _lka1 = c.V0, _lkk2 = 2u;
                                c.V0 = _lka1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lka1);
                                }
                                // The three counts are kept in the header at +12, +20 and +28,
                                // each beside its table pointer (+8, +16, +24).
                                memory.WriteU32(c.S0 + 12u, c.S1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 12u, c.S1);
                                memory.WriteU32(c.S0 + 20u, c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 20u, c.S2);
                                memory.WriteU32(c.S0 + 28u, c.S3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 28u, c.S3);
                                // Clears header words +40, +52, +56, +60, +76, +80 and +84. Words
                                // +92 through +155 are cleared by memset.
                                memory.WriteU32(c.S0 + 40u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 40u, 0u);
                                memory.WriteU32(c.S0 + 52u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 52u, 0u);
                                memory.WriteU32(c.S0 + 56u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 56u, 0u);
                                memory.WriteU32(c.S0 + 60u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 60u, 0u);
                                memory.WriteU32(c.S0 + 76u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 76u, 0u);
                                memory.WriteU32(c.S0 + 80u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 80u, 0u);
                                memory.WriteU32(c.S0 + 84u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 84u, 0u);
                                {
                                uint _lka1 = c.V1, _lka2 = c.V0;
                                // Second-table start = first-table start + 100*S1, stored at +16.
                                // With S1 = 4 it is base+172+400 = base+572.
                                c.V1 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lka1, _lka2);
                                }
                                {
                                uint _lkk2 = 1u;
                                // Computes 12 * S2 as (S2*2 + S2) << 2. With S2 = 3: 6, 9, then
                                // 36.
                                c.V0 = c.S2 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, c.S2);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.S2;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _lka1, _lka2);
                                }
                                {
                                uint _lka1 = c.V0, _lkk2 = 2u;
                                c.V0 = _lka1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lka1);
                                }
                                memory.WriteU32(c.S0 + 16u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
                                {
                                uint _lka1 = c.V1, _lka2 = c.V0;
                                // Third-table start = second-table start + 12*S2, stored at +24.
                                // With the numbers above it is base+572+36 = base+608.
                                c.V1 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lka1, _lka2);
                                }
                                memory.WriteU32(c.S0 + 24u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24u, c.V1);
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                {
                                uint _lkj2 = 4u;
                                // 16 * S3 by a 4-bit shift. It is added to the third-table start
                                // to give the end of all three tables, stored at +32.
                                c.V1 = c.S3 << (int)(_lkj2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 4, c.V1, c.S3);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.V1;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lka1, _lka2);
                                }
                                memory.WriteU32(c.S0 + 32u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                                // The end-of-tables address is also stored in +64, +68 and +72,
                                // passed through A3, T0 and T1.
                                c.A3 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                                c.T0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                                c.T1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
                                c.V1 = memory.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                                // Stores the constant 50 at +48.
                                c.V0 = 50u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU32(c.S0 + 48u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 48u, c.V0);
                                memory.WriteU32(c.S0 + 64u, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 64u, c.A3);
                                memory.WriteU32(c.S0 + 68u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 68u, c.T0);
                                memory.WriteU32(c.S0 + 72u, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 72u, c.T1);
                                // +88 starts as a copy of the first-table start read back from +8.
                                memory.WriteU32(c.S0 + 88u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
                                c.RA = 0x801caa44u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Clears the 64 bytes at base+92 through base+155 with the
                                // arguments set up earlier.
                                memset(c, m);
                                // A1 is reset to 0 after the call, because the called routine may
                                // leave any value in it. A1 serves as the loop index and the
                                // stored zero below.
                                c.A1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                // S1 is at least 2 on this path, so the loop below runs. Both
                                // branches clear header +156.
                                if ((int)c.S1 <= 0)
                                {
                                    memory.WriteU32(c.S0 + 156u, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 156u, 0u);
                                }
                                else
                                {
                                    memory.WriteU32(c.S0 + 156u, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 156u, 0u);
                                    // A2 is the byte offset of the next entry (starting at 100)
                                    // and A0 the offset of the current one (starting at 0). Both
                                    // advance by 100 each pass.
                                    c.A2 = 100u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.A0 = c.A1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                                    while (true)
                                    {
                                        // Polls interrupts on each pass so interrupt handling can
                                        // run while a long table is filled.
                                        Interrupts.Poll(c, m);
                                        c.V1 = memory.ReadU32(c.S0 + 8u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                                        {
                                        uint _lka1 = c.V1, _lka2 = c.A0;
                                        // The first-table start is re-read from +8 on each pass,
                                        // then the current entry's offset is added to it.
                                        c.V1 = _lka1 + _lka2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _lka1, _lka2);
                                        }
                                        {
                                        uint _lka1 = c.A0;
                                        c.A0 = _lka1 + 100u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)100, c.A0, _lka1);
                                        }
                                        // Each 100-byte entry gets its index at +0 and zero at +4.
                                        memory.WriteU32(c.V1, c.A1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1, c.A1);
                                        memory.WriteU32(c.V1 + 4u, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 4u, 0u);
                                        c.V0 = memory.ReadU32(c.S0 + 8u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                                        {
                                        uint _lka1 = c.A1;
                                        c.A1 = _lka1 + 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, _lka1);
                                        }
                                        {
                                        uint _lka1 = c.V0, _lka2 = c.A2;
                                        c.V0 = _lka1 + _lka2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, _lka1, _lka2);
                                        }
                                        // Entry +12 links to the next entry: table start +
                                        // (i+1)*100. With S1 = 4, entry 0 points at start+100 and
                                        // entry 3 points at start+400, one past the table. The
                                        // write after the loop replaces that last link with zero.
                                        memory.WriteU32(c.V1 + 12u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12u, c.V0);
                                        {
                                        uint _lkj1 = c.A1, _lkj2 = c.S1;
                                        c.V0 = (uint)((int)_lkj1 < (int)_lkj2 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 17, c.V0, _lkj1, _lkj2);
                                        }
                                        // Stops once the incremented index reaches S1, so all S1
                                        // entries are written.
                                        if (c.V0 == 0u)
                                        {
                                            break;
                                        }
                                        {
                                        uint _lka1 = c.A2;
                                        c.A2 = _lka1 + 100u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)100, c.A2, _lka1);
                                        }
                                    }
                                    {
                                    uint _lka1 = c.A2;
                                    c.A2 = _lka1 + 100u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)100, c.A2, _lka1);
                                    }
                                    c.A1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                }
                                {
                                uint _lkk2 = 1u;
                                // Recomputes first-table start + 100*S1, the address one past the
                                // last 100-byte entry.
                                c.V0 = c.S1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.S1;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _lka1, _lka2);
                                }
                                {
                                uint _lka1 = c.V0, _lkk2 = 3u;
                                c.V0 = _lka1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _lka1);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.S1;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _lka1, _lka2);
                                }
                                c.V1 = memory.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                                {
                                uint _lka1 = c.V0, _lkk2 = 2u;
                                c.V0 = _lka1 << (int)(_lkk2 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lka1);
                                }
                                {
                                uint _lka1 = c.V0, _lka2 = c.V1;
                                c.V0 = _lka1 + _lka2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lka1, _lka2);
                                }
                                if ((int)c.S2 <= 0)
                                {
                                    // V0 - 88 is the +12 link field of the last entry (V0 - 100 +
                                    // 12). With S1 = 4 that is start+312, so the chain of links
                                    // ends with zero.
                                    memory.WriteU32(c.V0 - 88u, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 88u, 0u);
                                }
                                else
                                {
                                    memory.WriteU32(c.V0 - 88u, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 88u, 0u);
                                    // A0 = 1 is the value written to +8 of every 12-byte entry,
                                    // and V1 is the byte offset, stepping by 12.
                                    c.A0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    c.V1 = c.A1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                    while (true)
                                    {
                                        // Fills S2 entries in the second table (S2 is 1 to 16
                                        // here) as 0, 0, 1, re-reading the table start from +16 on
                                        // each pass.
                                        Interrupts.Poll(c, m);
                                        c.V0 = memory.ReadU32(c.S0 + 16u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                                        {
                                        uint _lka1 = c.A1;
                                        c.A1 = _lka1 + 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, _lka1);
                                        }
                                        {
                                        uint _lka1 = c.V0, _lka2 = c.V1;
                                        c.V0 = _lka1 + _lka2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lka1, _lka2);
                                        }
                                        memory.WriteU32(c.V0, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                                        memory.WriteU32(c.V0 + 4u, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4u, 0u);
                                        memory.WriteU32(c.V0 + 8u, c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 8u, c.A0);
                                        {
                                        uint _lkj1 = c.A1, _lkj2 = c.S2;
                                        c.V0 = (uint)((int)_lkj1 < (int)_lkj2 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 18, c.V0, _lkj1, _lkj2);
                                        }
                                        // Stops after S2 entries.
                                        if (c.V0 == 0u)
                                        {
                                            break;
                                        }
                                        {
                                        uint _lka1 = c.V1;
                                        c.V1 = _lka1 + 12u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12, c.V1, _lka1);
                                        }
                                    }
                                    {
                                    uint _lka1 = c.V1;
                                    c.V1 = _lka1 + 12u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12, c.V1, _lka1);
                                    }
                                }
                                if ((int)c.S3 <= 0)
                                {
                                    c.A1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                }
                                else
                                {
                                    c.A1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                    {
                                    // A0 = index * 16 is the byte offset of the current 16-byte
                                    // entry, recomputed from the index on each pass.
                                    uint _lkk1 = c.A1, _lkk2 = 4u;
                                    c.A0 = _lkk1 << (int)(_lkk2 & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 4, c.A0, _lkk1);
                                    }
                                    while (true)
                                    {
                                        // Fills S3 entries in the third table, re-reading its
                                        // start from +24 on each pass.
                                        Interrupts.Poll(c, m);
                                        c.V1 = c.A1 + 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)1, c.V1, c.A1);
                                        c.V0 = memory.ReadU32(c.S0 + 24u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                                        c.A1 = c.V1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                                        {
                                        uint _lka1 = c.V0, _lka2 = c.A0;
                                        c.V0 = _lka1 + _lka2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _lka1, _lka2);
                                        }
                                        // Each 16-byte entry stores the block base at +0, so an
                                        // entry can lead back to its header.
                                        memory.WriteU32(c.V0, c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
                                        // +4 holds the 1-based index (1 to S3), because A1 is
                                        // incremented before this store, and +8 is zeroed.
                                        memory.WriteU32(c.V0 + 4u, c.A1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 4u, c.A1);
                                        memory.WriteU32(c.V0 + 8u, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
                                        {
                                        uint _lkj1 = c.A1, _lkj2 = c.S3;
                                        c.V0 = (uint)((int)_lkj1 < (int)_lkj2 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 19, c.V0, _lkj1, _lkj2);
                                        }
                                        // Stops after S3 entries.
                                        if (c.V0 == 0u)
                                        {
                                            break;
                                        }
                                        {
                                        uint _lkq1 = c.A1, _lkq2 = 4u;
                                        c.A0 = _lkq1 << (int)(_lkq2 & 31);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 4, c.A0, _lkq1);
                                        }
                                    }
                                    {
                                    uint _lkj1 = c.A1, _lkj2 = 4u;
                                    c.A0 = _lkj1 << (int)(_lkj2 & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 4, c.A0, _lkj1);
                                    }
                                }
                                // On success V0 is the third-table start read from +24. That
                                // nonzero pointer is what the caller gets back.
                                c.V0 = memory.ReadU32(c.S0 + 24u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                            }
                        }
                    }
                }
            }
            else
            {
                {
                uint _lkk1 = c.S1, _lkk2 = 257u;
                c.V0 = (uint)((int)_lkk1 < (int)_lkk2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)257, c.V0, _lkk1);
                }
                hang = true;
            }
            // Shared rejection exit: polls interrupts once and returns 0 in V0.
            if (hang)
            {
                Interrupts.Poll(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // Restores RA and S0–S4 from the frame slots used at entry, then releases the 40 bytes. SP
        // is then back to its value on entry.
        c.RA = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _spp = c.SP;
        // Releases the frame. SP must match the entry value, or the caller's stack offsets break.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _spp);
    }
}
}
