/*
 * Translated routines that run directly on a CPU register context and memory. They provide a
 * 64-bit unsigned multiply built from 16-bit partial products, a 64-by-32 shift-and-subtract
 * division, a search for a request record in a stream's entry table, and two stubs that dispatch
 * to a fixed address. Arguments arrive in A0–A3 and results leave in V0, and stack frames are made
 * by moving SP, so callers must load registers first. Each hooked entry point reads __HookSlots at
 * its own slot number and runs the _Orig body only when that slot is null. When Pgxp.CpuTracking
 * is set, every register or memory change is mirrored to PgxpCpu with MIPS register numbers, and
 * the __t_ locals hold source values from before they are overwritten.
 */
#pragma warning disable CS0649
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Writes the 64-bit product of A1 and A2 to the two words at A0, low word first, and returns
    /// that pointer in V0. Example: 0x00010002 * 0x00030004 gives low word 0x000A0008 and high word
    /// 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDmulu64_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        // V0 keeps the destination pointer because A0 is reused as scratch below.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        uint __t_s0 = c.A1;
        // Each operand is split into 16-bit halves: A0 = a_lo and T0 = b_lo here, and later A2 =
        // b_hi and A1 = a_hi.
        c.A0 = c.A1 & (uint)65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 5, 65535, c.A0, __t_s0);
        uint __t_s1 = c.A2;
        c.T0 = c.A2 & (uint)65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 6, 65535, c.T0, __t_s1);
        uint __t_a0 = c.A0;
        uint __t_s2 = c.T0;
        // The multiply is signed, but both factors are at most 0xFFFF, so the product is
        // non-negative and LO holds the exact unsigned partial product (0xFFFF * 0xFFFF =
        // 0xFFFE0001).
        long __tmp = (long)(int)__t_a0 * (int)__t_s2;
        c.LO = (uint)__tmp;
        c.HI = (uint)(__tmp >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 8, c.HI, c.LO, __t_a0, __t_s2, true);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        uint __t_s3 = c.A2;
        c.A2 = c.A2 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 16, c.A2, __t_s3);
        uint __t_a2 = c.A0;
        uint __t_s4 = c.A2;
        // A0 becomes the cross product a_lo * b_hi.
        long __tmp1 = (long)(int)__t_a2 * (int)__t_s4;
        c.LO = (uint)__tmp1;
        c.HI = (uint)(__tmp1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 6, c.HI, c.LO, __t_a2, __t_s4, true);
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        uint __t_s5 = c.A1;
        c.A1 = c.A1 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 16, c.A1, __t_s5);
        uint __t_a3 = c.A1;
        uint __t_s6 = c.T0;
        // This is the other cross product, a_hi * b_lo, which is collected into T0 a few steps
        // later.
        long __tmp2 = (long)(int)__t_a3 * (int)__t_s6;
        c.LO = (uint)__tmp2;
        c.HI = (uint)(__tmp2 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 8, c.HI, c.LO, __t_a3, __t_s6, true);
        uint __t_s7 = c.SP;
        // An 8-byte scratch frame holds the low and high words before they are copied out.
        c.SP = c.SP - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -8, c.SP, __t_s7);
        uint __t_t0 = c.A0;
        c.V1 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, __t_t0);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        uint __t_t1 = c.A3;
        uint __t_t00 = c.V1;
        // The low word is built modulo 2^32 as lolo + (cross1 << 16) + (cross2 << 16).
        c.V1 = __t_t1 + __t_t00;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 3, c.V1, __t_t1, __t_t00);
        uint __t_t2 = c.A3;
        c.A3 = c.A3 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 16, c.A3, __t_t2);
        uint __t_t3 = c.A1;
        uint __t_t4 = c.A2;
        // This is the last partial product, a_hi * b_hi, which is read into T6 later.
        long __tmp3 = (long)(int)__t_t3 * (int)__t_t4;
        c.LO = (uint)__tmp3;
        c.HI = (uint)(__tmp3 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 6, c.HI, c.LO, __t_t3, __t_t4, true);
        uint __t_t5 = c.T0;
        c.T1 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 8, 16, c.T1, __t_t5);
        uint __t_t6 = c.V1;
        uint __t_t7 = c.T1;
        c.V1 = __t_t6 + __t_t7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, __t_t6, __t_t7);
        mem.WriteU32(c.SP, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP, c.V1);
        uint __t_t8 = c.A0;
        // The carry out of the low word is rebuilt as ((lolo >> 16) + (cross1 & 0xFFFF) + (cross2
        // & 0xFFFF)) >> 16. Each term is below 0x10000, so the carry is 0, 1 or 2.
        c.V1 = c.A0 & (uint)65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, __t_t8);
        uint __t_t9 = c.A3;
        uint __t_v0 = c.V1;
        c.A3 = __t_t9 + __t_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, __t_t9, __t_v0);
        uint __t_v1 = c.T0;
        c.V1 = c.T0 & (uint)65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 8, 65535, c.V1, __t_v1);
        uint __t_v01 = c.A3;
        uint __t_v11 = c.V1;
        c.A3 = __t_v01 + __t_v11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, __t_v01, __t_v11);
        uint __t_v02 = c.A3;
        c.A3 = c.A3 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 16, c.A3, __t_v02);
        uint __t_v03 = c.A0;
        // High word = (cross1 >> 16) + (cross2 >> 16) + hihi + carry. In the example this is 0 + 0
        // + 3 + 0 = 3.
        c.A0 = c.A0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 16, c.A0, __t_v03);
        uint __t_v04 = c.T0;
        c.T0 = c.T0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 8, 16, c.T0, __t_v04);
        uint __t_v05 = c.A0;
        uint __t_v06 = c.T0;
        c.A0 = __t_v05 + __t_v06;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, __t_v05, __t_v06);
        c.T6 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(14, c.T6, c.LO);
        uint __t_v07 = c.A0;
        __t_t6 = c.T6;
        c.A0 = __t_v07 + __t_t6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 14, c.A0, __t_v07, __t_t6);
        uint __t_v08 = c.A0;
        uint __t_a32 = c.A3;
        c.A0 = __t_v08 + __t_a32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, __t_v08, __t_a32);
        mem.WriteU32(c.SP + 4, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 4, c.A0);
        // Both words are copied from the frame to [V0] and [V0+4] before SP is released.
        c.T2 = mem.ReadU32((uint)(c.SP + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP, c.T2);
        c.T3 = mem.ReadU32((uint)(c.SP + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 4, c.T3);
        mem.WriteU32(c.V0, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0, c.T2);
        mem.WriteU32(c.V0 + 4, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 + 4, c.T3);
        uint __t_a01 = c.SP;
        c.SP = c.SP + 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, __t_a01);
    }

    /// <summary>
    /// Runs the hook in slot 2366 in place of iSNDdivu64_Orig if one is installed. The hook then
    /// gets the same registers and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2366)]
    public static void iSNDdivu64(CpuContext c, IMemory m) {
        var hook = __HookSlots[2366];
        if (hook != null) { hook(c, m); return; }
        iSNDdivu64_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDdivu64_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        // V1 collects the quotient one bit per pass, most significant bit first.
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        // The counter is decremented once before the loop, so the loop counts A3 down from 31 to 0
        // and makes exactly 32 passes.
        c.A3 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // The dividend words are stored at SP and SP+4 without moving SP, and nothing here reads
        // them back.
        mem.WriteU32(c.SP, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP, c.A0);
        mem.WriteU32(c.SP + 4, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 4, c.A1);
        uint __t_a3 = c.A3;
        c.A3 = c.A3 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, __t_a3);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
        uint __t_v0 = c.V1;
        // A1:A0 is shifted left by one as a single 64-bit value with A1 as the high word: A0's top
        // bit is carried into A1's low bit.
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, __t_v0);
        uint __t_a1 = c.A1;
        c.A1 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, __t_a1);
        uint __t_a0 = c.A0;
        c.V0 = c.A0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, __t_a0);
        uint __t_a12 = c.A1;
        uint __t_v01 = c.V0;
        c.A1 = __t_a12 + __t_v01;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t_a12, __t_v01);
        uint __t_a11 = c.A1;
        uint __t_a2 = c.A2;
        // This is a restoring step. When the shifted A1 is at least the divisor A2, A2 is
        // subtracted and a 1 quotient bit is added. If A2 is 0 the test never holds, so every bit
        // is set and the result is 0xFFFFFFFF.
        c.V0 = (__t_a11) < (__t_a2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 6, c.V0, __t_a11, __t_a2);
        if (c.V0 != 0) {
            uint __t_a02 = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, __t_a02);
        } else {
            uint __t_a03 = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, __t_a03);
            uint __t_a13 = c.A1;
            uint __t_a21 = c.A2;
            c.A1 = __t_a13 - __t_a21;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 6, c.A1, __t_a13, __t_a21);
            uint __t_v02 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __t_v02);
        }
        if (c.A3 == 0) {
            break;
        }
        uint __t_a31 = c.A3;
        c.A3 = c.A3 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, __t_a31);
            continue;
        }
        
        // After the loop A3 wraps to 0xFFFFFFFF, V0 gets the quotient, and A1 holds the remainder.
        // Example: A1 = 0, A0 = 10, A2 = 3 gives V0 = 3 and A1 = 1. If A1 >= A2 on entry, only the
        // low 32 quotient bits remain.
        uint __t_a32 = c.A3;
        c.A3 = c.A3 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, __t_a32);
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2367)]
    public static void iSNDstreamgetrequestptr(CpuContext c, IMemory m) {
        var hook = __HookSlots[2367];
        if (hook != null) { hook(c, m); return; }
        iSNDstreamgetrequestptr_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDstreamgetrequestptr_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        // A 24-byte frame saves S0 at +16 and RA at +20. Both are saved on every path, so the
        // shared restore at the end is valid.
        uint __t_s0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __t_s0);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        bool found = false;
        // A negative request value skips the search and returns 0.
        if ((int)(c.S0) < 0) {
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        } else {
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            uint __t_a0 = c.S0;
            // Only the low byte selects the stream, while the full value in S0 is the key compared
            // below.
            c.A0 = c.S0 & (uint)255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, 255, c.A0, __t_a0);
            // RA is given a fixed return address before the call, as a call instruction would set
            // it.
            c.RA = 2148548288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDstreamgetstreamptr(c, m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // A null stream pointer returns 0.
            if (c.A1 != 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // The byte at +22 is the entry count. It is shifted left 24 and tested as signed,
                // so a count of 0 or any byte of 0x80 or above returns 0 before any entry is read.
                c.V0 = mem.ReadU8((uint)(c.A1 + 22));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint __t_v0 = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __t_v0);
                if ((int)(c.V0) <= 0) {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                } else {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    // The word at +0 points to the first entry. Entries are 44 bytes apart, and
                    // each has its key at +4.
                    c.V1 = mem.ReadU32((uint)(c.A1 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    do {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32((uint)(c.V1 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                        // The first entry whose key equals the whole request value is returned.
                        if (c.V0 == c.S0) {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            found = true;
                            break;
                        }
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        uint __t_v1 = c.V1;
                        c.V1 = c.V1 + 44;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 44, c.V1, __t_v1);
                        // The count is re-read on every pass and sign-extended through <<24 then
                        // >>24, and the loop continues while index < count. Example: with count 3
                        // and request 0x0205, stream 5 is searched at base, base+44 and base+88.
                        c.V0 = mem.ReadU8((uint)(c.A1 + 22));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint __t_a01 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, __t_a01);
                        uint __t_v02 = c.V0;
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __t_v02);
                        uint __t_v03 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __t_v03);
                        uint __t_a02 = c.A0;
                        uint __t_v04 = c.V0;
                        c.V0 = ((int)__t_a02) < ((int)__t_v04) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __t_a02, __t_v04);
                    } while (c.V0 != 0);
                }
            }
        }
        // V0 is 0 for a negative request, a null stream, an empty table or no match.
        if (!found) {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.RA = mem.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __t_v05 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t_v05);
    }

    /// <summary>
    /// Runs the hook in slot 2368 in place of func_80103F2C_Orig when one is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2368)]
    public static void func_80103F2C(CpuContext c, IMemory m) {
        var hook = __HookSlots[2368];
        if (hook != null) { hook(c, m); return; }
        func_80103F2C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103F2C_Orig(CpuContext c, IMemory m) {
        // T2 holds the target 160 and T1 is set to 31 before dispatch, so the callee sees it. SP
        // and the argument registers pass through unchanged. func_80103F3C calls the same target
        // and differs only in T1.
        c.T2 = 160;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 31;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2369)]
    public static void func_80103F3C(CpuContext c, IMemory m) {
        var hook = __HookSlots[2369];
        if (hook != null) { hook(c, m); return; }
        func_80103F3C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103F3C_Orig(CpuContext c, IMemory m) {
        // This is the same dispatch to 160 as func_80103F2C_Orig, but with T1 set to 38.
        c.T2 = 160;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 38;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Runs the hook in slot 2370 in place of SNDattributessetdef_Orig when one is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2370)]
    public static void SNDattributessetdef(CpuContext c, IMemory m) {
        var hook = __HookSlots[2370];
        if (hook != null) { hook(c, m); return; }
        SNDattributessetdef_Orig(c, m);
    }

}
