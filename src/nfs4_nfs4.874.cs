/*
 * Translated MIPS routine that fills a three-word status record for a sound stream, plus a
 * hook-dispatching entry point. SNDSTRM_status_Orig takes the record pointer from A1 and zeroes
 * it. It returns -10 in V0 when a global flag byte is zero, or -8 when iSNDstreamgetstreamptr
 * yields no stream. Otherwise it reads the stream between iSNDenteraudio and iSNDleaveaudio,
 * stores a signed byte, a word reached through the stream's first field and a scaled frame count,
 * and returns 0. Each register and memory step is mirrored into PgxpCpu while CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSTRM_status_Orig(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        uint sp = c.SP;
        // Reserves a 32-byte frame. S0, S1 and RA are saved at offsets 16, 20 and 24 and restored
        // in the epilogue, so the callees may overwrite them.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, sp); }
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        // S1 keeps the caller's record pointer (A1) across the calls below.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ram.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // All three record words are cleared first, so an early -10 or -8 return leaves a zeroed
        // record.
        ram.WriteU32(c.S1 + 8, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 8, 0); }
        ram.WriteU32(c.S1 + 4, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 4, 0); }
        ram.WriteU32(c.S1, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1, 0); }
        // The flag byte is sign-extended, but only zero versus non-zero decides the branch.
        c.V0 = (uint)((sbyte)ram.ReadU8(c.V0 - 29736));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0) {
            c.V0 = 4294967286;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            // This -10 is overwritten by the call's return value.
            c.V0 = 4294967286;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // RA is loaded with the guest return address before each call, as a MIPS jal would
            // leave it.
            c.RA = 2148438128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDstreamgetstreamptr(c, m);
            // S0 holds the stream pointer. Zero means no stream, which gives the -8 result.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            if (c.S0 == 0) {
                c.V0 = 4294967288;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 4294967288;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.RA = 2148438148;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Every path past this call reaches iSNDleaveaudio before returning 0.
                iSNDenteraudio(c, m);
                c.V0 = ram.ReadU8(c.S0 + 22);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint before = c.V0;
                // Shifting left and then arithmetic right by 24 sign-extends the byte. For
                // example, 0xFF becomes -1 and is stored as the record's first word.
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, before); }
                before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, before); }
                ram.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                // The same byte is read again unsigned. When it is zero, the second and third
                // record words stay 0.
                c.V0 = ram.ReadU8(c.S0 + 22);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 != 0) {
                    // The second record word is the word at offset 4 of the structure that the
                    // stream's first field points to.
                    c.V0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    c.V0 = ram.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4, c.V0); }
                    ram.WriteU32(c.S1 + 4, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4, c.V0); }
                    // The halfword at offset 28 is the divisor. When it is zero, the third word is
                    // left at 0 and no division happens.
                    c.V0 = ram.ReadU16(c.S0 + 28);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 28, c.V0); }
                    if (c.V0 != 0) {
                        c.A0 = ram.ReadU32(c.S0 + 12);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12, c.A0); }
                        c.RA = 2148438232;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        SNDPKTPLAY_unsafeframesoutstanding(c, m);
                        uint prev = c.V0;
                        // The shifts and adds compute 1000 times the returned count: ((n*32 - n)*4
                        // + n)*8 = 1000n, so n = 3 gives 3000.
                        c.V1 = c.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 5, c.V1, prev); }
                        uint lhs = c.V1;
                        uint rhs = c.V0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                        c.V0 = ram.ReadU16(c.S0 + 28);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 28, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 << 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, prev); }
                        uint dividend = c.V1;
                        uint divisor = c.V0;
                        // A zero divisor leaves LO and HI as they were and calls Bios.Break.
                        if (divisor != 0) {
                            c.LO = dividend / divisor;
                            c.HI = dividend % divisor;
                        }
                        if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, dividend, divisor, false); }
                        if (c.V0 == 0) {
                            Bios.Break(c, m);
                        }
                        // The third record word is the quotient, for example 3000 / 250 = 12. The
                        // remainder in HI is dropped.
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                        ram.WriteU32(c.S1 + 8, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 8, c.V1); }
                    }
                }
                c.RA = 2148438292;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSNDleaveaudio(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
        }
        // The epilogue restores the saved registers and frees the frame on every path, with V0
        // left at -10, -8 or 0.
        c.RA = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint oldSp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, oldSp); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1808)]
    public static void SNDSTRM_requeststatus(CpuContext c, IMemory m) {
        // A non-null hook in slot 1808 runs in place of SNDSTRM_requeststatus_Orig. The original
        // runs only when the slot is empty.
        var slot = __HookSlots[1808];
        if (slot is not null) { slot(c, m); return; }
        SNDSTRM_requeststatus_Orig(c, m);
    }
}
