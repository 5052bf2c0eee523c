/*
 * Copies a header record, chosen by the index in A1, from a source table into the caller's buffer
 * at A0. It then rebases pointer fields in the copy so that they point into that buffer. It
 * returns -10 in V0 when a flag byte in a global structure is zero, and passes a negative
 * SNDbankheadersize result straight back. Otherwise it returns 0 after storing the buffer address
 * in a second table at the same index. S0–S3 and RA are saved in a 40-byte stack frame and
 * restored on every path, and each Pgxp call mirrors the step before it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDbankheadercopy_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        uint a0;
        uint a1;
        uint v0;
        uint sp;
        sp = c.SP;
        c.SP -= 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp);
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps the destination buffer for the whole method, because A0 is reused for call
        // arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.A0);
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        psm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        v0 = c.V0;
        // S2 becomes the base of a global structure: offset 60 holds the flag byte and offset 152
        // holds the pointer to the source table.
        c.S2 = c.V0 - 29796;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -29796, c.S2, v0);
        psm.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        psm.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The flag byte is sign-extended, so any nonzero value, negative ones included, takes the
        // copy path.
        c.V0 = (uint)((sbyte)psm.ReadU8(c.S2 + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.A1);
        if (c.V0 == 0)
        {
            // 4294967286 is -10 as a signed return value; nothing is copied or recorded on this
            // path.
            c.V0 = 4294967286;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.S3);
            c.RA = 2148435928;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SNDbankheadersize takes the index in A0 and returns a byte count in V0; RA is set to
            // the call site's return address first.
            SNDbankheadersize(c, psm);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.V0);
            // For a negative size nothing is copied or recorded, and V0 still holds that negative
            // value as the result.
            if ((int)c.A2 < 0)
            {
                a1 = c.S3;
                c.S0 = c.S3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 1, c.S0, c.S3);
            }
            else
            {
                a0 = c.S3;
                c.S0 = c.S3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 1, c.S0, c.S3);
                a0 = c.S0;
                a1 = c.S3;
                // Table entries are 12 bytes wide: index*2 + index, then shifted left by 2. For
                // example, index 5 gives 10, then 15, then byte offset 60.
                c.S0 = c.S0 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, a0, a1);
                c.V0 = psm.ReadU32(c.S2 + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 152, c.V0);
                a1 = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, a1);
                a0 = c.S0;
                a1 = c.V0;
                c.V0 = c.S0 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, a0, a1);
                // The entry's first word is the source address, passed in A1 together with the
                // destination in A0 and the size in A2.
                c.A1 = psm.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.S1);
                c.RA = 2148435968;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB420(c, psm);
                // The table pointer and source address are loaded again after the call, since the
                // call may change V0 and the argument registers; S0 still holds the byte offset.
                c.V0 = psm.ReadU32(c.S2 + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 152, c.V0);
                a0 = c.S0;
                a1 = c.V0;
                c.S0 = c.S0 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, a0, a1);
                c.S0 = psm.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, 0);
                // The halfword at source+6 is the entry count, read zero-extended; a count of 0
                // skips rebasing entirely.
                c.V0 = psm.ReadU16(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                c.T0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 16, c.S0);
                if (c.V0 != 0)
                {
                    // A0 and A2 walk the source and A1 and A3 walk the destination in 4-byte
                    // steps; T0 and S0 both keep the source base.
                    c.T1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(9, 4);
                    c.A3 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.S1);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.S0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.S1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
                    while (true)
                    {
                        // Emulated interrupts are serviced once per pass, so that a long table
                        // does not hold them off.
                        Interrupts.Poll(c, psm);
                        c.V0 = psm.ReadU8(c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // The byte at source+4 is read from the fixed header, not from each entry,
                        // so a single field kind (offset 20 when it is 4, otherwise offset 12) is
                        // rebased for the whole loop.
                        if (c.V0 == c.T1)
                        {
                            c.V0 = psm.ReadU32(c.A0 + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
                            // A zero word stays zero in the copy: the subtraction result is
                            // discarded and nothing is written.
                            if (c.V0 == 0)
                            {
                                a0 = c.V0;
                                a1 = c.T0;
                                c.V0 = c.V0 - c.T0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, a0, a1);
                            }
                            else
                            {
                                a0 = c.V0;
                                a1 = c.T0;
                                c.V0 = c.V0 - c.T0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, a0, a1);
                                a0 = c.S1;
                                a1 = c.V0;
                                // Rebasing computes value - sourceBase + destBase. For example, a
                                // source at 0x1000 holding 0x1040, with the destination at 0x2000,
                                // writes 0x2040.
                                c.V0 = c.S1 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, a0, a1);
                                psm.WriteU32(c.A1 + 20, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 20, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = psm.ReadU32(c.A2 + 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 12, c.V0);
                            // Same rule as the offset-20 case: zero stays zero, and any other
                            // value is moved from source-relative to destination-relative.
                            if (c.V0 == 0)
                            {
                                a0 = c.V0;
                                a1 = c.S0;
                                c.V0 = c.V0 - c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, a0, a1);
                            }
                            else
                            {
                                a0 = c.V0;
                                a1 = c.S0;
                                c.V0 = c.V0 - c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, a0, a1);
                                a0 = c.S1;
                                a1 = c.V0;
                                c.V0 = c.S1 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, a0, a1);
                                psm.WriteU32(c.A3 + 12, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 12, c.V0);
                            }
                        }
                        a1 = c.A3;
                        c.A3 = c.A3 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, a1);
                        a1 = c.A2;
                        c.A2 = c.A2 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, a1);
                        a1 = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a1);
                        // The count is reread from the source header on each pass. The loop ends
                        // once the signed counter is no longer below it, so it runs exactly count
                        // times.
                        c.V0 = psm.ReadU16(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                        a1 = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, a1);
                        a0 = c.V1;
                        a1 = c.V0;
                        c.V0 = (uint)((int)a0 < (int)a1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, a0, a1);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        // A0 advances only when another pass follows; the increment after the loop
                        // brings it level with the other cursors.
                        a0 = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0);
                    }
                    a0 = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0);
                }
                // V0 = 0 marks success.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, 0);
                c.V1 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                a1 = c.S3;
                c.A0 = c.S3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 1, c.A0, c.S3);
                a0 = c.A0;
                a1 = c.S3;
                c.A0 = c.A0 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 19, c.A0, a0, a1);
                // A second global table, read from the same base region, uses the same 12-byte
                // entries; the first word of its entry receives the destination buffer address.
                c.V1 = psm.ReadU32(c.V1 - 29644);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 29644, c.V1);
                a0 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, a0);
                a0 = c.A0;
                a1 = c.V1;
                c.A0 = c.A0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0, a1);
                psm.WriteU32(c.A0, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A0, c.S1);
            }
        }
        // Restores the saved registers and frees the frame, leaving V0 as set on the chosen path.
        c.RA = psm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = psm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        sp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp);
    }
}
