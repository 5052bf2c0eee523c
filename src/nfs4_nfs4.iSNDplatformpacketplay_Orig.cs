/*
 * Sets up a 44-byte playback record and a per-index state block from the caller's arguments. It
 * then primes playback by calling iSNDfillspuwithpackets twice, each time after iSNDdmcomplete
 * reports nonzero. Next it calls iSNDplatformpitch, calls iSNDpacketsetirq with two
 * status-register bits cleared, and sets byte 28 of the record to 1. Guest registers live in
 * CpuContext and guest memory in PSMemory, and every operation is also echoed to PgxpCpu when
 * Pgxp.CpuTracking is on. S2 holds the record address (base+216+44*A1) and S0 the block pointer
 * read from a table slot chosen by A0; both live in saved registers across the calls. S0–S5 and RA
 * are saved in a 48-byte frame and restored at the end, and V0 returns 0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

// === Auto-generated functions ===
public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDplatformpacketplay_Orig(CpuContext c, IMemory m)
    {
        // On entry A0 selects a pointer-table slot and A1 selects the record. A2 and A3 hold a
        // halfword and a byte that are copied into the record. Further arguments sit in the
        // caller's stack area and are read through SP+64, SP+72 and SP+76 once the frame is open.
        // The cast assumes the IMemory passed in is a PSMemory.
        PSMemory mem = (PSMemory)m;
        uint sp = c.SP;
        // Opens a 48-byte frame whose offsets 16 to 40 hold the saved S0–S5 and RA; anything at
        // SP+48 or above belongs to the caller. The same 48 is added back at the end, so a change
        // here must be mirrored there.
        c.SP = c.SP - 48u;
        // Each guest operation is followed by a PgxpCpu call, gated on tracking, that reports
        // register numbers and values; the guest result does not depend on these calls.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, sp);
        }
        // Callee-saved registers are stored interleaved with the argument setup, and each one must
        // be reloaded from the same slot offset in the epilogue.
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }
        // A0 and A1 are copied into S4 and S3 before A0 and A1 are reused, because both indexes
        // are needed again inside the loop and after it.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 4, c.S4);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }
        // V1 becomes a fixed base address built from lui plus a signed offset. A0 then becomes
        // base+4*S4, so the word read at A0+1272 is entry S4 of a word table.
        c.V1 = 2148859904u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint oldVal1 = c.V1;
        c.V1 = c.V1 - 29612u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)(-29612)), c.V1, oldVal1);
        }
        uint oldVal2 = c.S4;
        c.A0 = c.S4 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 20, 2, c.A0, oldVal2);
        }
        uint oldVal3 = c.A0;
        uint oldVal4 = c.V1;
        c.A0 = oldVal3 + oldVal4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 3, c.A0, oldVal3, oldVal4);
        }
        uint oldVal5 = c.S3;
        // Computes 44*S3 in steps: 2x+x=3x, 3x<<2=12x, 12x-x=11x and, a few lines further,
        // 11x<<2=44x. For A1=2 that is 88, so the record starts 88 bytes past base+216.
        c.V0 = c.S3 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 19, 1, c.V0, oldVal5);
        }
        uint oldVal6 = c.V0;
        uint oldVal7 = c.S3;
        c.V0 = oldVal6 + oldVal7;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 19, c.V0, oldVal6, oldVal7);
        }
        uint oldVal8 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, oldVal8);
        }
        uint oldVal9 = c.V0;
        uint oldVal10 = c.S3;
        c.V0 = oldVal9 - oldVal10;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 19, c.V0, oldVal9, oldVal10);
        }
        // Stack argument word whose low byte ends up at record byte 35.
        c.A1 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 72u, c.A1);
        }
        uint oldVal11 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, oldVal11);
        }
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        }
        // S5 points to a caller-supplied structure whose byte 2 and halfword 0 are read later. It
        // is loaded from a stack argument slot after S5 itself has been saved.
        c.S5 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        }
        uint oldVal12 = c.V1;
        c.V1 = c.V1 + 216u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)216), c.V1, oldVal12);
        }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        uint oldVal13 = c.V0;
        uint oldVal14 = c.V1;
        // S2 = base+216+44*S3 is the record pointer for the rest of the routine, and the partner
        // record written near the end uses the same base and stride.
        c.S2 = oldVal13 + oldVal14;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(18, 2, 3, c.S2, oldVal13, oldVal14);
        }
        mem.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // S0 is the block pointer from table slot S4. Every block field from S0+8 to S0+76 is
        // written through it, and it is dereferenced without any check.
        c.S0 = mem.ReadU32(c.A0 + 1272u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.A0 + 1272u, c.S0);
        }
        // The low byte of all-ones, 0xFF, goes to record byte 32. It stays there unless byte 31 is
        // 2 or more, in which case a partner index read from a table replaces it.
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Record bytes 33 and 30 and word 4 are cleared before the rest of the record is filled
        // in.
        mem.WriteU8(c.S2 + 33u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 33u, 0u);
        }
        mem.WriteU8(c.S2 + 32u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 32u, c.V0);
        }
        mem.WriteU8(c.S2 + 30u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 30u, 0u);
        }
        // Byte 2 of the S5 structure becomes record byte 31. That byte is reread below as a
        // divisor, as part of a shift count and as a count, so a value of 0 leads to Bios.Break at
        // the first division.
        c.V0 = mem.ReadU8(c.S5 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        mem.WriteU8(c.S2 + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 31u, c.V0);
        }
        mem.WriteU32(c.S2 + 4u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 4u, 0u);
        }
        // Only the low 16 bits of A2 and the low 8 bits of A3, of the stack word in A1 and of S4
        // are kept.
        mem.WriteU16(c.S2 + 24u, (ushort)c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(6, c.S2 + 24u, c.A2);
        }
        mem.WriteU8(c.S2 + 34u, (byte)c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 34u, c.A3);
        }
        mem.WriteU8(c.S2 + 35u, (byte)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 35u, c.A1);
        }
        // The first word of the S0 block is copied into record offset 0.
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        mem.WriteU32(c.S2 + 0u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 0u, c.V0);
        }
        mem.WriteU8(c.S2 + 39u, (byte)c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 39u, c.S4);
        }
        c.V1 = mem.ReadU8(c.S2 + 31u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // Divides 4096 by record byte 31 using signed division. For byte 2, LO gets 2048; for 3,
        // LO gets 1365 with a remainder of 1. When the divisor is 0, LO and HI keep their previous
        // values and Bios.Break is raised before LO is read.
        c.V0 = 4096u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        uint divN1 = c.V0;
        uint divD1 = c.V1;
        if (divD1 != 0) {
          if (divN1 == 0x80000000u && divD1 == 0xFFFFFFFFu) {
            c.LO = 0x80000000u;
            c.HI = 0;
          } else {
            c.LO = (uint)((int)divN1 / (int)divD1);
            c.HI = (uint)((int)divN1 % (int)divD1);
          }
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Div(2, 3, c.HI, c.LO, divN1, divD1, true);
        }
        // Guard sequence around the division: a zero divisor breaks, and a divisor of -1 with
        // dividend 0x80000000 also breaks. At ends up as 0x80000000 on both paths.
        if (c.V1 == 0u)
        {
            Bios.Break(c, m);
        }
        c.At = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(1, c.At);
        }
        if (c.V1 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            if (c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        // The quotient q is stored as a halfword at S0+68. It is read back below as the length of
        // a span and is also scaled into S0+70.
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(2, c.V0, c.LO);
        }
        mem.WriteU16(c.S0 + 68u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 68u, c.V0);
        }
        uint oldVal18 = c.V0;
        // Computes 28*q/16 rounded toward zero: q*8-q=7q, then 7q<<2=28q, then 15 is added to
        // negative values before the arithmetic shift by 4. For q=2048: 28*2048=57344, and
        // 57344>>4=3584 is stored at S0+70.
        c.V1 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, oldVal18);
        }
        uint oldVal19 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 3, c.V0, oldVal19);
        }
        uint oldVal20 = c.V0;
        uint oldVal21 = c.V1;
        c.V0 = oldVal20 - oldVal21;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, oldVal20, oldVal21);
        }
        uint oldVal22 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, oldVal22);
        }
        if ((int)c.V0 < 0)
        {
            uint oldVal23 = c.V0;
            c.V0 = c.V0 + 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, oldVal23);
            }
        }
        uint oldVal24 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 4, c.V0, oldVal24);
        }
        mem.WriteU16(c.S0 + 70u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 70u, c.V0);
        }
        // Record byte 31 is read again to form the shift count 13 minus that byte, which is kept
        // at S0+67.
        c.A0 = mem.ReadU8(c.S2 + 31u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        uint oldVal25 = c.S0;
        c.V0 = c.S0 + 80u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 16, unchecked((short)80), c.V0, oldVal25);
        }
        // S0+72 points just past the first 80 bytes of the block. S0+76 = S0+80+q marks the end of
        // a q-byte span after it, so with q=2048 the two pointers are 2048 bytes apart.
        mem.WriteU32(c.S0 + 72u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 72u, c.V0);
        }
        c.V0 = 13u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // S0+68 is read back as a zero-extended halfword, so q is taken modulo 65536 here.
        c.V1 = mem.ReadU16(c.S0 + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S0 + 68u, c.V1);
        }
        uint oldVal26 = c.V0;
        uint oldVal27 = c.A0;
        // For byte 31 = 2 the count is 11. The masked value in A0 is used as the shift count, and
        // only its low 5 bits affect the shift below.
        c.V0 = oldVal26 - oldVal27;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 4, c.V0, oldVal26, oldVal27);
        }
        uint oldVal28 = c.V1;
        c.V1 = c.V1 + 80u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)80), c.V1, oldVal28);
        }
        mem.WriteU8(c.S0 + 67u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 67u, c.V0);
        }
        uint oldVal29 = c.V0;
        c.A0 = c.V0 & 255u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 2, (ushort)255, c.A0, oldVal29);
        }
        // The word at S0+4 is shifted right arithmetically by that count, and the result is
        // truncated to 16 bits at S0+56; for example, 0x10000>>11 = 32.
        c.V0 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
        }
        uint oldVal30 = c.S0;
        uint oldVal31 = c.V1;
        c.V1 = oldVal30 + oldVal31;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 16, 3, c.V1, oldVal30, oldVal31);
        }
        mem.WriteU32(c.S0 + 76u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 76u, c.V1);
        }
        uint oldVal32 = c.A0;
        uint oldVal33 = c.V0;
        c.V0 = (uint)((int)oldVal33 >> ((int)oldVal32 & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, (int)oldVal32 & 31, c.V0, oldVal33);
        }
        mem.WriteU16(c.S0 + 56u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 56u, c.V0);
        }
        uint oldVal34 = c.V0;
        c.V1 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, oldVal34);
        }
        c.V0 = mem.ReadU8(c.S2 + 31u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // Second division: the S0+56 halfword, zero-extended, divided by record byte 31. For 32
        // and 2, LO becomes 16, which then overwrites S0+56. As before, a zero divisor leaves LO
        // unchanged and then breaks.
        uint divN2 = c.V1;
        uint divD2 = c.V0;
        if (divD2 != 0) {
          if (divN2 == 0x80000000u && divD2 == 0xFFFFFFFFu) {
            c.LO = 0x80000000u;
            c.HI = 0;
          } else {
            c.LO = (uint)((int)divN2 / (int)divD2);
            c.HI = (uint)((int)divN2 % (int)divD2);
          }
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Div(3, 2, c.HI, c.LO, divN2, divD2, true);
        }
        if (c.V0 == 0u)
        {
            Bios.Break(c, m);
        }
        c.At = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(1, c.At);
        }
        if (c.V0 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            if (c.V1 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        // S0+70 is read twice: A1 keeps it for the subtraction stored at S0+16, and V0 is the
        // multiplier.
        c.A1 = mem.ReadU16(c.S0 + 70u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.S0 + 70u, c.A1);
        }
        c.V0 = mem.ReadU16(c.S0 + 70u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S0 + 70u, c.V0);
        }
        mem.WriteU16(c.S0 + 56u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.S0 + 56u, c.V1);
        }
        uint oldVal40 = c.V1;
        c.A0 = c.V1 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 3, (ushort)65535, c.A0, oldVal40);
        }
        uint oldVal41 = c.A0;
        uint oldVal42 = c.V0;
        
        // Signed 64-bit product of the new S0+56 value and S0+70; only LO is read later, at the
        // store to S0+12. With 16 and 3584, LO is 57344.
        long multTemp1 = (long)(int)oldVal41 * (long)(int)oldVal42;
        c.LO = (uint)multTemp1;
        c.HI = (uint)(multTemp1 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(4, 2, c.HI, c.LO, oldVal41, oldVal42, true);
        }
        c.V1 = mem.ReadU16(c.S0 + 70u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S0 + 70u, c.V1);
        }
        c.V0 = mem.ReadU16(c.S0 + 56u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S0 + 56u, c.V0);
        }
        // S0+64 receives the S0+70 value.
        mem.WriteU16(c.S0 + 64u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.S0 + 64u, c.V1);
        }
        c.V1 = mem.ReadU8(c.S0 + 67u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // S1 counts completed fills in the loop below and starts at 0.
        c.S1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 0, c.S1);
        }
        // The low byte of the record index S3 is kept in the block at S0+66.
        mem.WriteU8(c.S0 + 66u, (byte)c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 66u, c.S3);
        }
        // Clears the block's halfwords at 48–54 and 60 and its words at 20–36 before any fill
        // runs. The loop reads S0+32 and passes it to iSNDdmcomplete, so that value starts from 0.
        mem.WriteU16(c.S0 + 54u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.S0 + 54u, 0u);
        }
        mem.WriteU16(c.S0 + 48u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.S0 + 48u, 0u);
        }
        mem.WriteU16(c.S0 + 52u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.S0 + 52u, 0u);
        }
        mem.WriteU16(c.S0 + 50u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.S0 + 50u, 0u);
        }
        mem.WriteU16(c.S0 + 60u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.S0 + 60u, 0u);
        }
        mem.WriteU32(c.S0 + 36u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 36u, 0u);
        }
        mem.WriteU32(c.S0 + 32u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 32u, 0u);
        }
        mem.WriteU32(c.S0 + 28u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 28u, 0u);
        }
        mem.WriteU32(c.S0 + 24u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 24u, 0u);
        }
        mem.WriteU32(c.S0 + 20u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 20u, 0u);
        }
        uint oldVal51 = c.V1;
        uint oldVal52 = c.V0;
        // S0+8 = the S0+56 value shifted left by the S0+67 count, using only the low 5 bits of the
        // count; in the running example, 16<<11 = 32768.
        c.V0 = oldVal52 << ((int)oldVal51 & 31);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, (int)oldVal51 & 31, c.V0, oldVal52);
        }
        mem.WriteU32(c.S0 + 8u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
        }
        // LO still holds the product from the multiply above, since nothing in between writes it.
        // In the running example S0+12 = 57344 and S0+16 = 57344-3584 = 53760.
        c.A0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(4, c.A0, c.LO);
        }
        mem.WriteU32(c.S0 + 12u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.S0 + 12u, c.A0);
        }
        uint oldVal55 = c.A0;
        uint oldVal56 = c.A1;
        c.A0 = oldVal55 - oldVal56;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(4, 4, 5, c.A0, oldVal55, oldVal56);
        }
        mem.WriteU32(c.S0 + 16u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.S0 + 16u, c.A0);
        }
        // Waits for iSNDdmcomplete to return nonzero in V0, then calls iSNDfillspuwithpackets with
        // A0=S4 and A1=S1. After the second fill, S1 reaching 2 ends the loop. While the check
        // returns 0 the loop repeats with no limit on the number of passes.
        while (true)
        {
            // Polling first lets pending interrupt handlers run, so whatever iSNDdmcomplete
            // examines can change between passes.
            Interrupts.Poll(c, m);
            // S0+32 is read fresh on every pass rather than kept in a register.
            c.A0 = mem.ReadU32(c.S0 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
            }
            // RA is loaded with a fixed guest return address before each call, so the callee sees
            // a valid RA in the context.
            c.RA = 2148552324u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            iSNDdmcomplete(c, m);
            // A0 is set to S4 on both paths; on the zero path nothing else changes and the loop
            // restarts.
            if (c.V0 == 0u)
            {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 20, c.A0);
                }
            }
            else
            {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 20, c.A0);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.RA = 2148552340u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                iSNDfillspuwithpackets(c, m);
                uint oldVal61 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, oldVal61);
                }
                uint oldVal62 = c.S1;
                // The signed test S1<2 decides whether to fill again, so the fill index passed in
                // A1 is 0 and then 1.
                c.V0 = (uint)((int)oldVal62 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 17, unchecked((short)2), c.V0, oldVal62);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // A0 is the same base computed at the start, without the +216, so the two stores below
        // land at fixed offsets 1824 and 1832 from it.
        c.V0 = 2148859904u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint oldVal63 = c.V0;
        c.A0 = c.V0 - 29612u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 2, unchecked((short)(-29612)), c.A0, oldVal63);
        }
        // Two constants are each built from lui plus a signed addi and written into the base area;
        // this routine does not read them back.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint oldVal64 = c.V0;
        c.V0 = c.V0 + 18880u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)18880), c.V0, oldVal64);
        }
        mem.WriteU32(c.A0 + 1824u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 1824u, c.V0);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint oldVal65 = c.V0;
        c.V0 = c.V0 + 16984u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)16984), c.V0, oldVal65);
        }
        mem.WriteU32(c.A0 + 1832u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 1832u, c.V0);
        }
        // Record words 12 and 16 are cleared, and word 20 gets S0+12 shifted left by 12. In the
        // running example 57344<<12 = 234881024; any bits above bit 31 are lost.
        mem.WriteU32(c.S2 + 12u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 12u, 0u);
        }
        mem.WriteU32(c.S2 + 16u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 16u, 0u);
        }
        c.V0 = mem.ReadU32(c.S0 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
        }
        uint oldVal67 = c.V0;
        c.V0 = c.V0 << 12;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 12, c.V0, oldVal67);
        }
        mem.WriteU32(c.S2 + 20u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 20u, c.V0);
        }
        // Computes (6087*h)>>16 from the halfword h at S5+0 through 3h, 96h, 95h, 760h, 761h,
        // 6088h and 6087h. For h=100, 608700>>16 = 9, which is stored at record halfword 26.
        // Because h is zero-extended, the product stays below 2^31 for every h.
        c.V1 = mem.ReadU16(c.S5 + 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S5 + 0u, c.V1);
        }
        uint oldVal69 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, oldVal69);
        }
        uint oldVal70 = c.V0;
        uint oldVal71 = c.V1;
        c.V0 = oldVal70 + oldVal71;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, oldVal70, oldVal71);
        }
        uint oldVal72 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 5, c.V0, oldVal72);
        }
        uint oldVal73 = c.V0;
        uint oldVal74 = c.V1;
        c.V0 = oldVal73 - oldVal74;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, oldVal73, oldVal74);
        }
        uint oldVal75 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, oldVal75);
        }
        uint oldVal76 = c.V0;
        uint oldVal77 = c.V1;
        c.V0 = oldVal76 + oldVal77;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, oldVal76, oldVal77);
        }
        uint oldVal78 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, oldVal78);
        }
        uint oldVal79 = c.V0;
        uint oldVal80 = c.V1;
        c.V0 = oldVal79 - oldVal80;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, oldVal79, oldVal80);
        }
        uint oldVal81 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, oldVal81);
        }
        mem.WriteU16(c.S2 + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S2 + 26u, c.V0);
        }
        // A partner record is set up only when record byte 31 is 2 or more. For 0 or 1 the branch
        // just reloads V1 with the constant and leaves byte 32 at 0xFF.
        c.V0 = mem.ReadU8(c.S2 + 31u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint oldVal82 = c.V0;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 2, 2, c.V0, oldVal82);
        }
        if (c.V0 != 0u)
        {
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else
        {
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // Builds 25*S3 (3x, 24x, 25x), which is scaled by 4 below to 100*S3. That indexes
            // 100-byte entries of a table whose address is the word stored 36 bytes before base.
            uint oldVal83 = c.S3;
            c.V0 = c.S3 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 19, 1, c.V0, oldVal83);
            }
            uint oldVal84 = c.V0;
            uint oldVal85 = c.S3;
            c.V0 = oldVal84 + oldVal85;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 19, c.V0, oldVal84, oldVal85);
            }
            uint oldVal86 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, oldVal86);
            }
            uint oldVal87 = c.V0;
            uint oldVal88 = c.S3;
            c.V0 = oldVal87 + oldVal88;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 19, c.V0, oldVal87, oldVal88);
            }
            c.V1 = mem.ReadU32(c.V1 - 29648u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 29648u, c.V1);
            }
            uint oldVal89 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal89);
            }
            uint oldVal90 = c.V0;
            uint oldVal91 = c.V1;
            c.V0 = oldVal90 + oldVal91;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, oldVal90, oldVal91);
            }
            // Byte 4 of entry S3 becomes the partner index k at record byte 32.
            c.V0 = mem.ReadU8(c.V0 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            mem.WriteU8(c.S2 + 32u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S2 + 32u, c.V0);
            }
            // The index is sign-extended with <<24 then >>24, so bytes 0x80–0xFF give negative
            // values. It is turned into 44*k and added to base, the same stride used for S2.
            // Offsets 249, 228, 232 and 236 from base+44*k are bytes 33, 12, 16 and 20 of record
            // k, because each record starts at base+216+44*k.
            c.V1 = mem.ReadU8(c.S2 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint oldVal92 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, oldVal92);
            }
            uint oldVal93 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, oldVal93);
            }
            uint oldVal94 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, oldVal94);
            }
            uint oldVal95 = c.V0;
            uint oldVal96 = c.V1;
            c.V0 = oldVal95 + oldVal96;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, oldVal95, oldVal96);
            }
            uint oldVal97 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal97);
            }
            uint oldVal98 = c.V0;
            uint oldVal99 = c.V1;
            c.V0 = oldVal98 - oldVal99;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, oldVal98, oldVal99);
            }
            uint oldVal100 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal100);
            }
            uint oldVal101 = c.V0;
            uint oldVal102 = c.A0;
            c.V0 = oldVal101 + oldVal102;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, oldVal101, oldVal102);
            }
            c.V1 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // The partner gets byte 33 = 1, while this record's byte 33 was cleared to 0 earlier.
            mem.WriteU8(c.V0 + 249u, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 + 249u, c.V1);
            }
            // The index is rebuilt from byte 32 before each store, and each rebuild gives the same
            // address base+44*k.
            c.V1 = mem.ReadU8(c.S2 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint oldVal103 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, oldVal103);
            }
            uint oldVal104 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, oldVal104);
            }
            uint oldVal105 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, oldVal105);
            }
            uint oldVal106 = c.V0;
            uint oldVal107 = c.V1;
            c.V0 = oldVal106 + oldVal107;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, oldVal106, oldVal107);
            }
            uint oldVal108 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal108);
            }
            uint oldVal109 = c.V0;
            uint oldVal110 = c.V1;
            c.V0 = oldVal109 - oldVal110;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, oldVal109, oldVal110);
            }
            uint oldVal111 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal111);
            }
            uint oldVal112 = c.V0;
            uint oldVal113 = c.A0;
            c.V0 = oldVal112 + oldVal113;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, oldVal112, oldVal113);
            }
            mem.WriteU32(c.V0 + 228u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.V0 + 228u, 0u);
            }
            c.V1 = mem.ReadU8(c.S2 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint oldVal114 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, oldVal114);
            }
            uint oldVal115 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, oldVal115);
            }
            uint oldVal116 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, oldVal116);
            }
            uint oldVal117 = c.V0;
            uint oldVal118 = c.V1;
            c.V0 = oldVal117 + oldVal118;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, oldVal117, oldVal118);
            }
            uint oldVal119 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal119);
            }
            uint oldVal120 = c.V0;
            uint oldVal121 = c.V1;
            c.V0 = oldVal120 - oldVal121;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, oldVal120, oldVal121);
            }
            uint oldVal122 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal122);
            }
            uint oldVal123 = c.V0;
            uint oldVal124 = c.A0;
            c.V0 = oldVal123 + oldVal124;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, oldVal123, oldVal124);
            }
            mem.WriteU32(c.V0 + 232u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.V0 + 232u, 0u);
            }
            c.V1 = mem.ReadU8(c.S2 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint oldVal125 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, oldVal125);
            }
            uint oldVal126 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, oldVal126);
            }
            uint oldVal127 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, oldVal127);
            }
            uint oldVal128 = c.V0;
            uint oldVal129 = c.V1;
            c.V0 = oldVal128 + oldVal129;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, oldVal128, oldVal129);
            }
            uint oldVal130 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal130);
            }
            uint oldVal131 = c.V0;
            uint oldVal132 = c.V1;
            c.V0 = oldVal131 - oldVal132;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, oldVal131, oldVal132);
            }
            uint oldVal133 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, oldVal133);
            }
            // The partner's word 20 receives the same value just stored in this record's word 20.
            c.V1 = mem.ReadU32(c.S2 + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S2 + 20u, c.V1);
            }
            uint oldVal134 = c.V0;
            uint oldVal135 = c.A0;
            c.V0 = oldVal134 + oldVal135;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, oldVal134, oldVal135);
            }
            mem.WriteU32(c.V0 + 236u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.V0 + 236u, c.V1);
            }
        }
        // A1 comes from the caller's stack area at the caller's SP+16, and A0 is the record index.
        c.A1 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 64u, c.A1);
        }
        c.A0 = c.S3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 19, c.A0);
        }
        c.RA = 2148552712u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        iSNDplatformpitch(c, m);
        // Saves the status register in S0 and clears bits 0 and 10 with the mask 0xFFFFFBFE while
        // iSNDpacketsetirq runs. The saved value is written back afterward, so those bits return
        // to their state on entry. From here on S0 no longer points to the block.
        c.S0 = c.SR;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(16);
        }
        c.At = 4294966270u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(1, c.At);
        }
        uint oldVal139 = c.S0;
        uint oldVal140 = c.At;
        c.T0 = oldVal139 & oldVal140;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(8, 16, 1, c.T0, oldVal139, oldVal140);
        }
        c.SR = c.T0;
        c.RA = 2148552752u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        iSNDpacketsetirq(c, m);
        c.SR = c.S0;
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Record byte 28 is set to 1 only after both fills, the pitch call and the IRQ setup have
        // run.
        mem.WriteU8(c.S2 + 28u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 28u, c.V0);
        }
        // Restores RA and S0–S5 from the same offsets used when the frame was opened; V0=0 is the
        // return value.
        c.RA = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
        uint oldVal145 = c.SP;
        // Releases the frame, so SP again equals its value on entry.
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, oldVal145);
        }
    }
}
