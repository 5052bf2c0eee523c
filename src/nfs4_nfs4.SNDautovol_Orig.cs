/*
 * Emulated MIPS routines operate on a CpuContext register file and PSMemory. Arguments arrive in
 * A0–A2 and results return in V0, and callee-saved registers are kept in a frame carved from SP.
 * SNDautovol_Orig checks a global enable byte and wraps its work between iSNDenteraudio and
 * iSNDleaveaudio. For each key that iSNDpatchkey reports on the iSNDgetchan result, it writes a
 * target and a divided difference into a 100-byte record. SNDSTRM_getvol_Orig checks the same
 * byte, locates a stream and asks SNDgetvol for its volume, falling back to a byte in the stream
 * block. Public entry points route through __HookSlots, and each register step is mirrored into
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0 (passed to iSNDgetchan), A1 (the divisor) and A2 (the target). Returns -10
        /// in V0 when the enable byte is zero, otherwise whatever iSNDgetchan returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDautovol_Orig(CpuContext c, IMemory m)
        {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        var sp = c.SP;
        // The 48-byte frame uses SP+16 for the iSNDpatchkey cursor and SP+24..44 for S0–S4 and RA,
        // which the epilogue restores.
        c.SP = c.SP - 48u;         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-48), c.SP, sp);
        mem.WriteU32(c.SP + 24u, c.S0);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.S0 = c.A0;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 28u, c.S1);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.S1 = c.A1;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
        // V0 is 0x80150000, so S3 becomes a fixed global block base. The method reads the enable
        // byte at +60 and the record table pointer at +148 from it.
        c.V0 = 2148859904u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 36u, c.S3);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        var v0_1 = c.V0;
        c.S3 = c.V0 - 29796u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, (short)(-29796), c.S3, v0_1);
        mem.WriteU32(c.SP + 44u, c.RA);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S4);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 32u, c.S2);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        // The byte is sign-extended, and any nonzero value takes the main path.
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.S3 + 60u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
        // A2 is moved into S4 so it survives the calls that follow.
        c.S4 = c.A2;         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 6, c.S4);
        // RA is loaded with the guest return address before each call, so the callee sees the link
        // value it expects.
        c.RA = 2148437768u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.iSNDenteraudio(c, m);
        c.A0 = c.S0;         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148437776u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.iSNDgetchan(c, m);
        c.S2 = c.V0;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
        // A negative iSNDgetchan result skips the loop but still passes through iSNDleaveaudio and
        // is returned unchanged.
        if ((int)c.S2 >= 0)
        {
        // An A1 of zero or below is forced to 1, so the divide uses a positive divisor. For
        // example, A1 = 0 stores the whole difference at +20.
        if ((int)c.S1 > 0)
        {
        c.V0 = 4294967295u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
        c.V0 = 4294967295u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.S1 = 1u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
        }
        // The -1 at SP+16 is the starting cursor passed by address to iSNDpatchkey. After each
        // call the word there is read back as a record index.
        mem.WriteU32(c.SP + 16u, c.V0);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        var s4_20Uint = c.S4;
        // The target is A2 shifted left 16, so A2 = 5 gives 0x50000. This value is written to +24
        // of every matching record.
        c.S0 = c.S4 << 16;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 20, 16, c.S0, s4_20Uint);
        while (true)
        {
            // Interrupts are polled on each pass, so pending handlers run between keys.
            RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A0 = c.S2;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
        var spUint = c.SP;
        c.A1 = c.SP + 16u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, spUint);
        c.RA = 2148437820u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.iSNDpatchkey(c, m);
            // The loop ends as soon as iSNDpatchkey returns 0.
            if (c.V0 == 0u) break;
        c.V1 = mem.ReadU32(c.SP + 16u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 16u, c.V1);
        var v1Uint = c.V1;
        // The shifts and adds compute index*100 in steps: 2i+i = 3i, then <<3 gives 24i, +i gives
        // 25i, and <<2 gives 100i. Index 2 therefore lands 200 bytes into the table at S3+148.
        c.V0 = c.V1 << 1;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, v1Uint);
        var v0_1Uint = c.V0;
        var v1_1Uint = c.V1;
        c.V0 = v0_1Uint + v1_1Uint;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0_1Uint, v1_1Uint);
        var v0_2Uint = c.V0;
        c.V0 = c.V0 << 3;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, v0_2Uint);
        var v0_3Uint = c.V0;
        var v1_2Uint = c.V1;
        c.V0 = v0_3Uint + v1_2Uint;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0_3Uint, v1_2Uint);
        c.V1 = mem.ReadU32(c.S3 + 148u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S3 + 148u, c.V1);
        var v0_4Uint = c.V0;
        c.V0 = c.V0 << 2;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v0_4Uint);
        var v1_3Uint = c.V1;
        var v0_5Uint = c.V0;
        c.V1 = v1_3Uint + v0_5Uint;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v1_3Uint, v0_5Uint);
        c.V0 = mem.ReadU32(c.V1 + 28u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 28u, c.V0);
        var s0_16Uint = c.S0;
        var v0_6Uint = c.V0;
        // The difference is the target minus the word at record+28. For example, with target
        // 0x50000, current 0x10000 and A1 = 10, the quotient is 0x40000/10 = 26214.
        c.V0 = s0_16Uint - v0_6Uint;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 16, 2, c.V0, s0_16Uint, v0_6Uint);
        var v0_7Uint = c.V0;
        var s1_17Uint = c.S1;
        // This follows MIPS signed division: LO holds the quotient truncated toward zero and HI
        // the remainder. INT_MIN / -1 is special-cased to LO = INT_MIN, HI = 0 because C# would
        // throw there. A zero divisor leaves LO and HI unchanged.
        if (s1_17Uint != 0u)
        {
        if (v0_7Uint == 2147483648u && s1_17Uint == 4294967295u)
        {
        c.LO = 2147483648u;
        c.HI = 0u;
        }
        else
        {
        c.LO = unchecked((uint)((int)v0_7Uint / (int)s1_17Uint));
        c.HI = unchecked((uint)((int)v0_7Uint % (int)s1_17Uint));
        }
        }
         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 17, c.HI, c.LO, v0_7Uint, s1_17Uint, true);
        // Bios.Break is raised for a zero divisor. It is also raised for a -1 divisor with an
        // INT_MIN dividend, checked below.
        if (c.S1 == 0u) Bios.Break(c, m);
        c.At = 4294967295u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        if (c.S1 != c.At)
        {
        c.At = 2147483648u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        else
        {
        c.At = 2147483648u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        if (c.V0 == c.At) Bios.Break(c, m);
        }
        // The quotient goes to record+20 and the target to record+24.
        c.V0 = c.LO;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
        mem.WriteU32(c.V1 + 24u, c.S0);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.V1 + 24u, c.S0);
        mem.WriteU32(c.V1 + 20u, c.V0);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 20u, c.V0);
        }
        }
        // iSNDleaveaudio runs on both outcomes of iSNDgetchan, pairing with the earlier
        // iSNDenteraudio.
        c.RA = 2148437940u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.iSNDleaveaudio(c, m);
            c.V0 = c.S2;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0);
        }
        else
        {
        // With the enable byte clear, -10 is returned. S4 is still loaded here, but the epilogue
        // restores it from the frame.
        c.S4 = c.A2;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 6, c.S4);
        c.V0 = 4294967286u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // The epilogue restores the saved registers and releases the 48-byte frame.
        c.RA = mem.ReadU32(c.SP + 44u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 40u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        var spUint_1 = c.SP;
        c.SP = c.SP + 48u;         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, spUint_1);
        }
        /// <summary>
        /// Runs the hook installed in slot 1806 if there is one, otherwise SNDSTRM_getvol_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1806)]
        public static void SNDSTRM_getvol(CpuContext c, IMemory m) { var __hook = __HookSlots[1806]; if (__hook != null) { __hook(c, m); } else { nfs4_nfs4.SNDSTRM_getvol_Orig(c, m); } }
        /// <summary>
        /// Returns -10 when the enable byte is zero and -8 when no stream is found. Otherwise it
        /// returns SNDgetvol's result, or a stream byte if that result is negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDSTRM_getvol_Orig(CpuContext c, IMemory m)
        {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 2148859904u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // This is the same enable byte SNDautovol_Orig reads at S3+60, since 0x80150000 - 29796 +
        // 60 = 0x80150000 - 29736.
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0 - 29736u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        var sp = c.SP;
        c.SP = c.SP - 24u;         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
        mem.WriteU32(c.SP + 20u, c.RA);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        if (c.V0 != 0u)
        {
        // S0 is saved on both branches so the shared epilogue's reload from SP+16 always reads a
        // stored value.
        mem.WriteU32(c.SP + 16u, c.S0);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.RA = 2148438016u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // A0 reaches iSNDstreamgetstreamptr unchanged from the caller.
        nfs4_nfs4.iSNDstreamgetstreamptr(c, m);
            c.S0 = c.V0;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
        // A zero stream pointer yields -8.
        if (c.S0 == 0u)
        {
        c.V0 = 4294967288u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
        // On this path the -8 preset is overwritten by SNDgetvol's return value.
        c.V0 = 4294967288u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // The word at stream+8 becomes SNDgetvol's argument.
        c.A0 = mem.ReadU32(c.S0 + 8u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
        c.RA = 2148438040u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.SNDgetvol(c, m);
            // A negative SNDgetvol result is replaced by the sign-extended byte at stream+84.
            if ((int)c.V0 < 0)
            {
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.S0 + 84u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
        }
        }
        else
        {
        mem.WriteU32(c.SP + 16u, c.S0);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V0 = 4294967286u;     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);     if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var spUint = c.SP;
        c.SP = c.SP + 24u;         if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spUint);
        }
        /// <summary>
        /// Runs the hook in slot 1807 if one is set, otherwise SNDSTRM_status_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1807)]
        public static void SNDSTRM_status(CpuContext c, IMemory m) { var __hook = __HookSlots[1807]; if (__hook != null) { __hook(c, m); } else { nfs4_nfs4.SNDSTRM_status_Orig(c, m); } }
    }
}
