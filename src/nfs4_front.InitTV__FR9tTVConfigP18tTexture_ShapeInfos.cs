/*
 * Fills a destination record from one 32-byte source entry and provides hookable entry points for
 * two routines, all running as emulated MIPS code over a CpuContext register file and PSMemory.
 * The hooked wrapper runs the delegate in hook slot 292 if one is set, and otherwise runs the
 * _Orig body. That body takes the destination pointer in A0, a table base in A1 and an index in
 * A2. It keeps both pointers in the callee-saved S1 and S0 so they survive its calls to
 * GetClut_nfs4 and func_800EB430, and it saves and restores S0, S1 and RA in a 0x20-byte stack
 * frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot((int)(292))]
        public static void InitTV__FR9tTVConfigP18tTexture_ShapeInfos(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 292 replaces the body entirely and the method returns
            // right after it, so _Orig runs only if the hook calls it itself.
            var __hook = (__HookSlots[292]);
            if (__hook != null) { __hook(c, m); return; }
            InitTV__FR9tTVConfigP18tTexture_ShapeInfos_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTV__FR9tTVConfigP18tTexture_ShapeInfos_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint arg0 = c.SP;
            // Reserves a 0x20-byte frame whose offsets 0x10, 0x14 and 0x18 hold S0, S1 and RA; the
            // same 0x20 is added back before returning.
            c.SP -= 0x20;
            // When CpuTracking is on, each register or memory update is mirrored to PgxpCpu using
            // guest register numbers (29 is SP, 17 S1, 16 S0, 31 RA, 2 V0, 3 V1, 4 A0, 5 A1, 1
            // At); byte loads and byte stores only invalidate the tracked entry.
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-0x0020)), c.SP, arg0); }
    
            mem.WriteU32((uint)(c.SP + (0x14)), c.S1);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
            // S1 holds the destination pointer for the whole body; being callee-saved, it is still
            // valid after the calls below.
            c.S1 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32((uint)(c.SP + (0x10)), c.S0);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
            var arg2_11 = c.A2;
            // Shifting left 16 and then arithmetic right 11 sign-extends the low half of A2 and
            // multiplies it by 32, so S0 = A1 + (short)A2 * 32; for example A2 = 3 gives A1 + 96,
            // and A2 = 0xFFFF gives A1 - 32.
            c.S0 = c.A2 << (0x10);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(16, 6, 16, c.S0, arg2_11); }
            var arg0_12 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 11);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sra(16, 16, 11, c.S0, arg0_12); }
            var arg0_13 = c.S0;
            var arg1_13 = c.A1;
            c.S0 = (uint)((int)arg0_13 + (int)arg1_13);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Add(16, 16, 5, c.S0, arg0_13, arg1_13); }
            mem.WriteU32((uint)(c.SP + (0x18)), c.RA);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sw(31, c.SP + 0x18, c.RA); }
            // Clears the word at offset 0 and the halfword at offset 8 of the destination.
            mem.WriteU32((uint)(c.S1 + (0)), 0);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sw(0, c.S1 + 0, 0); }
            mem.WriteU16((uint)(c.S1 + (8)), 0);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(0, c.S1 + 8, 0); }
            // ReadU16 zero-extends, but only the low 16 bits of the negation are stored, so
            // destination offset 20 gets the two's complement of source offset 20 either way; 5
            // becomes 0xFFFB. Offset 22 is handled the same way.
            c.V0 = mem.ReadU16((uint)(c.S0 + (20)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 20, c.V0); }
            uint lhs16 = 0u;
            var rhs16 = c.V0;
            c.V0 = lhs16 - rhs16;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, lhs16, rhs16); }
            mem.WriteU16((uint)(c.S1 + (20)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 20, c.V0); }
            c.V0 = mem.ReadU16((uint)(c.S0 + (22)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 22, c.V0); }
            uint lhs18 = 0u;
            var rhs18 = c.V0;
            c.V0 = (uint)(lhs18 - rhs18);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, lhs18, rhs18); }
    
            mem.WriteU16((uint)(c.S1 + (22)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 22, c.V0); }
            // Source offsets 16 and 18 are copied unchanged to destination offsets 24 and 26;
            // offset 26 later supplies a byte field and also the divisor for both remainders.
            c.V0 = mem.ReadU16((uint)(c.S0 + (16)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 16, c.V0); }
            mem.WriteU16((uint)(c.S1 + (24)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 24, c.V0); }
            c.V0 = mem.ReadU16((uint)(c.S0 + (18)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 18, c.V0); }
    
            mem.WriteU16((uint)(c.S1 + (26)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 26, c.V0); }
            c.V0 = mem.ReadU16((uint)(c.S0 + (24)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 24, c.V0); }
            // The same halfword is read twice, zero-extended into V0 for masking and sign-extended
            // into V1, so the subtraction below leaves only its low six bits.
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.S0 + (24)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(3, c.S0 + 24, c.V1); }
            var arg0_31 = c.V0;
            {
                // Masking with 0xffc0 and sign-extending through the shift pair gives the value
                // with its low six bits cleared; V1 - V0 is then value & 0x3f, so 0x0147 yields 7.
                c.V0 &= 0xffc0;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(0xffc0)), c.V0, arg0_31); }
            }
            var arg0_32 = c.V0;
            c.V0 = c.V0 << (0x10);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, arg0_32); }
            var arg0_33 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, arg0_33); }
            var lhs34 = c.V1;
            var rhs34 = c.V0;
            c.V1 = (uint)(lhs34 - rhs34);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, lhs34, rhs34); }
    
            c.V0 = mem.ReadU8((uint)(c.S0 + (8)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Invalidate(2); }
            var lhs18_39 = c.V1;
            // The six-bit value is scaled by 16 and divided by the byte at source offset 8; with 7
            // and a divisor of 4 the quotient is 112 / 4 = 28, stored later as destination byte
            // 28.
            c.V1 = c.V1 << (0x4);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, lhs18_39); }
            var hi33 = (uint)c.V1;
    
            var lo33 = (uint)c.V0;
    
            // Emulates a signed MIPS divide: a zero divisor leaves LO and HI unchanged, and
            // 0x80000000 / -1 is set by hand because the C# division would overflow.
            if(lo33 != 0u)
            {
                if(hi33 == 0x80000000u && lo33 == 0xffffffffu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
    
                else
                {
                    c.LO = (uint)((int)hi33 / (int)lo33);
                    c.HI = (uint)((int)hi33 % (int)lo33);
                }
            }
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Div(3, 2, c.HI, c.LO, hi33, lo33, true); }
            // A zero divisor goes to Bios.Break; because the divisor here is a zero-extended byte
            // it never equals 0xFFFFFFFF, so the second check below never breaks.
            if (c.V0 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(1, c.At); }
            if (c.V0 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(1, c.At); }
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(1, c.At); }
                if (c.V1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // Materialize the register value for subsequent code.
            c.V1 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO); }
    
            // Only the low bytes of the halfwords just copied to offsets 26 and 24 are taken;
            // together with source byte 26 they fill destination bytes 31, 30 and 29.
            c.V0 = mem.ReadU8((uint)(c.S1 + (26)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Invalidate(2); }
            mem.WriteU8((uint)(c.S1 + (28)), (byte)(c.V1));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.InvalidateMem(c.S1 + 28, c.V1); }
            c.V1 = mem.ReadU8((uint)(c.S1 + (24)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Invalidate(3); }
            c.A0 = mem.ReadU8((uint)(c.S0 + (26)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Invalidate(4); }
            mem.WriteU8((uint)(c.S1 + (31)), (byte)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.InvalidateMem(c.S1 + 31, c.V0); }
            mem.WriteU8((uint)(c.S1 + (30)), (byte)(c.V1));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.InvalidateMem(c.S1 + 30, c.V1); }
            mem.WriteU8((uint)(c.S1 + (29)), (byte)(c.A0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.InvalidateMem(c.S1 + 29, c.A0); }
            // Copies source halfwords 24, 26 and 4 to destination offsets 38, 40 and 42; the value
            // at 42 is then read back as the packed input for GetClut_nfs4.
            c.V0 = mem.ReadU16((uint)(c.S0 + (24)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 24, c.V0); }
            mem.WriteU16((uint)(c.S1 + (38)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 38, c.V0); }
            c.V0 = mem.ReadU16((uint)(c.S0 + (26)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 26, c.V0); }
    
            mem.WriteU16((uint)(c.S1 + (40)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 40, c.V0); }
            c.V0 = mem.ReadU16((uint)(c.S0 + (4)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(2, c.S0 + 4, c.V0); }
            mem.WriteU16((uint)(c.S1 + (42)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 42, c.V0); }
            c.V0 = mem.ReadU8((uint)(c.S0 + (9)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Invalidate(2); }
            c.A1 = mem.ReadU16((uint)(c.S1 + (42)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(5, c.S1 + 42, c.A1); }
    
            var arg0_104 = c.V0;
            {
                // Keeps only the low two bits of source byte 9, which are stored at destination
                // byte 32 and used again for the halfword built for offset 36.
                c.V0 &= 0x3;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(0x3)), c.V0, arg0_104); }
            }
            var arg0_105 = c.A1;
            // Splits the halfword v into two arguments, A0 = (v & 0x3f) * 16 and A1 = v >> 6; for
            // v = 0x1234 that gives A0 = 832 and A1 = 72.
            c.A0 = c.A1 & 0x3f;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(4, 5, unchecked((ushort)(0x3f)), c.A0, arg0_105); }
            var arg0_106 = c.A0;
            c.A0 = c.A0 << (0x4);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, arg0_106); }
            var arg0_107 = c.A1;
            c.A1 = c.A1 >> (0x6);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Srl(5, 5, 6, c.A1, arg0_107); }
            mem.WriteU8((uint)(c.S1 + (32)), (byte)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.InvalidateMem(c.S1 + 32, c.V0); }
            // RA is set to a guest address before each call, as the native call would do; the
            // caller's RA was saved at SP+0x18 and is restored at the end.
            c.RA = 0x80023274;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(31, c.RA); }
    
            nfs4_nfs4.GetClut_nfs4(c, m);
            // GetClut_nfs4 returns its result in V0, and the low 16 bits of that result become
            // destination offset 34.
            mem.WriteU16((uint)(c.S1 + (34)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 34, c.V0); }
            c.A0 = mem.ReadU8((uint)(c.S0 + (9)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Invalidate(4); }
            c.A1 = mem.ReadU16((uint)(c.S0 + (26)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(5, c.S0 + 26, c.A1); }
            c.V1 = mem.ReadU16((uint)(c.S0 + (24)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(3, c.S0 + 24, c.V1); }
            var arg0_126 = c.A0;
            {
                // Builds a halfword from bit fields: bits 0-1 of source byte 9 go to bits 7-8, bit
                // 8 of source offset 26 goes to bit 4, bits 6-9 of source offset 24 go to bits
                // 0-3, and bit 9 of offset 26 goes to bit 11.
                c.A0 &= 0x3;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(4, 4, unchecked((ushort)(0x3)), c.A0, arg0_126); }
            }
            var arg0_127 = c.A0;
            c.A0 = c.A0 << (0x7);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(4, 4, 7, c.A0, arg0_127); }
            var arg0_128 = c.A1;
            c.V0 = c.A1 & 0x100;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(2, 5, unchecked((ushort)(0x100)), c.V0, arg0_128); }
            var arg0_129 = c.V0;
            // Shifting left 16 and then arithmetic right 20 moves bit 8 to bit 4; the result is
            // only ever 0 or 0x10, because the shifted bit lands at bit 24, not the sign bit.
            c.V0 = c.V0 << (0x10);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, arg0_129); }
            var arg0_130 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 20);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sra(2, 2, 20, c.V0, arg0_130); }
            var rhs35 = c.A0;
            var lhs35 = c.V0;
            c.A0 = rhs35 | lhs35;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Bitwise(4, 4, 2, c.A0, rhs35, lhs35); }
    
            var arg0_131 = c.V1;
            {
                c.V1 &= 0x3c0;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(3, 3, unchecked((ushort)(0x3c0)), c.V1, arg0_131); }
            }
            var arg0_132 = c.V1;
            c.V1 = c.V1 >> (0x6);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Srl(3, 3, 6, c.V1, arg0_132); }
            var rhs36 = c.A0;
            var lhs36 = c.V1;
            c.A0 = rhs36 | lhs36;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Bitwise(4, 4, 3, c.A0, rhs36, lhs36); }
    
            var arg0_133 = c.A1;
            c.A1 = c.A1 & 0x200;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Andi(5, 5, unchecked((ushort)(0x200)), c.A1, arg0_133); }
            var arg0_134 = c.A1;
            c.A1 = c.A1 << (0x2);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(5, 5, 2, c.A1, arg0_134); }
            var rhs37 = c.A0;
            var lhs37 = c.A1;
            c.A0 = rhs37 | lhs37;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Bitwise(4, 4, 5, c.A0, rhs37, lhs37); }
    
            // Example: byte 9 = 1, offset 24 = 0x0140 and offset 26 = 0x0100 give 128 | 16 | 5 =
            // 149 (0x95), stored at destination offset 36.
            mem.WriteU16((uint)(c.S1 + (36)), (ushort)(c.A0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(4, c.S1 + 36, c.A0); }
            c.RA = 0x800232BC;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(31, c.RA); }
    
            // Whatever func_800EB430 leaves in V0 is the dividend; the divisor is 48 times the
            // signed halfword at destination offset 26, computed as (x << 1) + x and then shifted
            // left by 4.
            nfs4_nfs4.func_800EB430(c, m);
            c.A0 = (uint)(short)mem.ReadU16((uint)(c.S1 + (26)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(4, c.S1 + 26, c.A0); }
            var arg0_141 = c.A0;
            // For x = 5 the divisor is (10 + 5) << 4 = 240, so a V0 of 1000 leaves a remainder of
            // 40.
            c.V1 = c.A0 << (0x1);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, arg0_141); }
            var arg0_142 = c.V1;
            var arg1_142 = c.A0;
            c.V1 = (uint)((int)arg0_142 + (int)arg1_142);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, arg0_142, arg1_142); }
            var arg0_143 = c.V1;
            c.V1 = c.V1 << (0x4);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, arg0_143); }
            var hi36 = (uint)c.V0;
    
            var lo36 = (uint)c.V1;
    
            // The divisor is a multiple of 48, so it is never -1 and the overflow branch cannot
            // apply; if offset 26 is zero, LO and HI keep whatever they held and Bios.Break is
            // called.
            if(lo36 != 0u)
            {
                if(hi36 == 0x80000000u && lo36 == 0xffffffffu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
    
                else
                {
                    c.LO = (uint)((int)hi36 / (int)lo36);
                    c.HI = (uint)((int)hi36 % (int)lo36);
                }
            }
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Div(2, 3, c.HI, c.LO, hi36, lo36, true); }
            if (c.V1 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(1, c.At); }
            if (c.V1 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(1, c.At); }
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(1, c.At); }
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // Only the remainder in HI is used, and its sign follows the dividend as with the C# %
            // operator; its low 16 bits go to destination offset 10.
            c.V1 = c.HI;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Mfhi(3, c.V1, c.HI); }
            mem.WriteU16((uint)(c.S1 + (10)), (ushort)(c.V1));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(3, c.S1 + 10, c.V1); }
            c.RA = 0x80023304;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(31, c.RA); }
    
            // A second call uses the same divisor; this remainder stays in V1 and is written to
            // offset 12 after the constant fields below.
            nfs4_nfs4.func_800EB430(c, m);
            c.A0 = (uint)(short)mem.ReadU16((uint)(c.S1 + (26)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lh(4, c.S1 + 26, c.A0); }
            var arg0_151 = c.A0;
            c.V1 = c.A0 << (0x1);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, arg0_151); }
            var arg0_152 = c.V1;
            var arg1_152 = c.A0;
            c.V1 = (uint)((int)arg0_152 + (int)arg1_152);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, arg0_152, arg1_152); }
            var arg0_153 = c.V1;
            c.V1 = c.V1 << (0x4);
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, arg0_153); }
            var hi37 = (uint)c.V0;
    
            var lo37 = (uint)c.V1;
    
            if(lo37 != 0u)
            {
                if(hi37 == 0x80000000u && lo37 == 0xffffffffu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
    
                else
                {
                    c.LO = (uint)((int)hi37 / (int)lo37);
                    c.HI = (uint)((int)hi37 % (int)lo37);
                }
            }
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Div(2, 3, c.HI, c.LO, hi37, lo37, true); }
            if (c.V1 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(1, c.At); }
            if (c.V1 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(1, c.At); }
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(1, c.At); }
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.HI;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Mfhi(3, c.V1, c.HI); }
            // Final constant fields: zero halfwords at offsets 44 and 4, the word 0x00808080
            // (0x800000 | 0x8080) at offset 16, and 128 at offset 6.
            mem.WriteU16((uint)(c.S1 + (44)), (ushort)(0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(0, c.S1 + 44, 0); }
            mem.WriteU16((uint)(c.S1 + (4)), (ushort)(0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(0, c.S1 + 4, 0); }
            c.V0 = 8388608u;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lui(2, c.V0); }
            var arg0_170 = c.V0;
            c.V0 = c.V0 | 32896;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)(32896)), c.V0, arg0_170); }
            mem.WriteU32((uint)(c.S1 + (16)), (c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sw(2, c.S1 + 16, c.V0); }
            c.V0 = 128u;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Const(2, c.V0); }
            mem.WriteU16((uint)(c.S1 + (6)), (ushort)(c.V0));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(2, c.S1 + 6, c.V0); }
            mem.WriteU16((uint)(c.S1 + (12)), (ushort)(c.V1));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Sh(3, c.S1 + 12, c.V1); }
    
            // Restores RA, S1 and S0 from the frame and releases it; the results exist only in the
            // destination record, while V0 and V1 keep their last values.
            c.RA = mem.ReadU32((uint)(c.SP + (0x18)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lw(31, c.SP + 0x18, c.RA); }
            c.S1 = mem.ReadU32((uint)(c.SP + (0x14)));
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + (0x10)));
    
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            var arg0_177 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.Pgxp.CpuTracking) { Pgxp.PgxpCpu.Addi(29, 29, (short)(0x20), c.SP, arg0_177); }
    
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot((int)(293))]
        public static void TurnOffTV__FR9tTVConfig(CpuContext c, IMemory m)
        {
            // Slot 293 follows the same pattern as slot 292: a non-null delegate runs in place of
            // TurnOffTV__FR9tTVConfig_Orig and the method returns right after it.
            var __hook = (__HookSlots[293]);
            if (__hook != null) { __hook(c, m); return; }
            TurnOffTV__FR9tTVConfig_Orig(c, m);
        }
    }
}
