using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__27tMenuItemGoToMenuNFS4Buttoniib_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
                // addiu orig SP, SP, -128
                uint tmp0 = c.SP;
                // Adding 0xFFFFFF80 wraps around to SP - 128.
                c.SP = c.SP + 0xFFFFFF80u;
                
                // Each Pgxp call mirrors the operation just above it, so precision tracking
                // follows the same values. It must stay after that operation and take the results
                // it computed.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF80), c.SP, tmp0);

                // sw orig S3, 116(SP)
                b.WriteU32(c.SP + 0x74u, c.S3);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 116u, c.S3);

                // move orig S3, A1
                c.S3 = c.A1;
                
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);

                // sw orig S1, 108(SP)
                b.WriteU32(c.SP + 108u, c.S1);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 108u, c.S1);

                // move orig S1, A0
                c.S1 = c.A0;
                
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

                // sw orig S4, 120(SP)
                b.WriteU32(c.SP + 120u, c.S4);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 120u, c.S4);

                // move orig S4, A2
                c.S4 = c.A2;
                
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);

                // sw orig S2, 112(SP)
                b.WriteU32(c.SP + 112u, c.S2);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 112u, c.S2);

                // move orig S2, A3
                c.S2 = c.A3;
                
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);

                // sw orig RA, 124(SP)
                b.WriteU32(c.SP + 124u, c.RA);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124u, c.RA);

                // beq orig S2, $ZERO
                bool skipText = false;
                if (c.S2 != 0u)
                {
                    // sw orig S0, 104(SP)
                    b.WriteU32(c.SP + 104u, c.S0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);
                }
                else
                {
                    // sw orig S0, 104(SP)
                    b.WriteU32(c.SP + 104u, c.S0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);

                    // lh orig V0, 36(S1)
                    c.V0 = (uint)(short)b.ReadU16(c.S1 + 36u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 36u, c.V0);

                    // With A3 zero, an offset below 16 skips measuring and wrapping. For example,
                    // 15 - 14 = 1 is under 2.
                    uint tmp1 = c.V0;
                    // addiu orig V0, V0, -14
                    c.V0 = tmp1 - 14u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF2), c.V0, tmp1);

                    uint tmp2 = c.V0;
                    // slti orig V0, V0, 0x0002
                    c.V0 = (int)tmp2 < 2 ? 1u : 0u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, tmp2);

                    // bne orig V0, $ZERO
                    skipText = c.V0 != 0u;
                    // addiu orig V0, $ZERO, 0x000E
                    c.V0 = 14u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                // On the skipped path V0 is 14 here, so the shared store below pins the offset at
                // item+36 to 14.
                bool writeOffset = skipText;
                if (!skipText)
                {
                    // addiu orig A0, $ZERO, 0x0000
                    c.A0 = 0u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

                    // jal orig FETextRender_SetFont__Fi
                    c.RA = 0x8001A6ECu;
                    // RA is loaded with the address after the call site before each call, as jal
                    // would do on the console.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FETextRender_SetFont__Fi(c, m);

                    // lw orig A0, 4(S1)
                    c.A0 = b.ReadU32(c.S1 + 4u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);

                    // jal orig TextSys_Word__Fi
                    c.RA = 0x8001A6F8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);

                    // addiu orig S0, SP, 40
                    uint tmp3 = c.SP;
                    // sp+40 up to sp+103 is the 64-byte text buffer. It ends at the S0 save slot
                    // at sp+104.
                    c.S0 = c.SP + 40u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 40, c.S0, tmp3);

                    // move orig A0, S0
                    c.A0 = c.S0;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                    // lui orig A1, 0x8001
                    c.A1 = 0x80010000u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

                    // addiu orig A1, A1, 1556
                    uint tmp4 = c.A1;
                    // A1 is the format string address for sprintf. V0 returned by TextSys_Word__Fi
                    // is its single value argument.
                    c.A1 = c.A1 + 1556u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1556, c.A1, tmp4);

                    // move orig A2, V0
                    c.A2 = c.V0;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);

                    // jal orig sprintf
                    c.RA = 0x8001A710u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.sprintf(c, m);

                    // move orig A0, S0
                    c.A0 = c.S0;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                    // jal orig func_80026910
                    c.RA = 0x8001A718u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80026910(c, m);

                    // move orig A0, S0
                    c.A0 = c.S0;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                    // jal orig textpixels
                    c.RA = 0x8001A720u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.textpixels(c, m);

                    // move orig A0, S0
                    c.A0 = c.S0;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                    // move orig S0, V0
                    c.S0 = c.V0;
                    
                    // S0 keeps the textpixels result across strlen, which returns in V0.
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

                    // jal orig strlen
                    c.RA = 0x8001A72Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.strlen(c, m);

                    // subu orig S0, S0, V0
                    uint tmp5 = c.S0;
                    uint tmp6 = c.V0;
                    c.S0 = tmp5 - tmp6;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, tmp5, tmp6);

                    // sll orig V0, S0, 16
                    uint tmp7 = c.S0;
                    // The shift left then right sign-extends the low halfword of the difference
                    // (textpixels result minus strlen) before the compare. For example, 0x0001FF00
                    // becomes -256.
                    c.V0 = c.S0 << 16;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, tmp7);

                    // sra orig V0, V0, 16
                    uint tmp8 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp8);

                    // slti orig V0, V0, 140
                    uint tmp9 = c.V0;
                    c.V0 = (int)tmp9 < 140 ? 1u : 0u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 140, c.V0, tmp9);

                    // addiu orig A0, $ZERO, 165
                    c.A0 = 165u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                    // A0 becomes the wrap length. It is 165 when the difference is under 140, else
                    // the difference plus 25, so it is never below 165. For example, a difference
                    // of 188 gives 213.
                    if (c.V0 == 0u)
                    {
                        // addiu orig A0, S0, 25
                        uint tmp10 = c.S0;
                        c.A0 = c.S0 + 25u;
                        
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 25, c.A0, tmp10);
                    }

                    // lh orig V1, 36(S1)
                    c.V1 = b.ReadU16(c.S1 + 36u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 36u, c.V1);

                    // addiu orig V0, V1, -2
                    uint tmp11 = c.V1;
                    c.V0 = c.V1 - 2u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFFE), c.V0, tmp11);

                    // sh orig V0, 36(S1)
                    b.WriteU16(c.S1 + 36u, (ushort)c.V0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 36u, c.V0);

                    // With A3 zero the offset drops by 4 per call instead of 2, and this store
                    // replaces the V1 - 2 just written. V1 still holds the value read before
                    // either store.
                    if (c.S2 == 0u)
                    {
                        // addiu orig V0, V1, -4
                        uint tmp12 = c.V1;
                        c.V0 = c.V1 - 4u;
                        
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFFC), c.V0, tmp12);

                        // sh orig V0, 36(S1)
                        b.WriteU16(c.S1 + 36u, (ushort)c.V0);
                        
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 36u, c.V0);
                    }

                    // lh orig V0, 36(S1)
                    c.V0 = (uint)(short)b.ReadU16(c.S1 + 36u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 36u, c.V0);

                    // lh orig V1, 36(S1)
                    c.V1 = b.ReadU16(c.S1 + 36u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 36u, c.V1);

                    // Only a negative offset is rewritten, by adding the wrap length. With A0 =
                    // 165, an offset that reaches -3 is stored as 162. The reload just above is
                    // sign-extended, so stored values from 0x8000 up count as negative here.
                    writeOffset = (int)c.V0 < 0;
                    // addu orig V0, V1, A0
                    uint tmp13 = c.V1;
                    uint tmp14 = c.A0;
                    c.V0 = tmp13 + tmp14;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, tmp13, tmp14);
                }

                if (writeOffset)
                {
                    // sh orig V0, 36(S1)
                    b.WriteU16(c.S1 + 36u, (ushort)c.V0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 36u, c.V0);
                }

                // lw orig V0, 0(S1)
                c.V0 = b.ReadU32(c.S1);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);

                // xori orig V0, V0, 1
                uint tmp15 = c.V0;
                // Bit 0 of the item flags sets the direction. When clear, the level at item+42
                // rises by 12; when set, it falls by 12.
                c.V0 = c.V0 ^ 1u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, tmp15);

                // andi orig V0, V0, 1
                uint tmp16 = c.V0;
                c.V0 = c.V0 & 1u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmp16);

                bool fadeIn = c.V0 != 0u;
                // lh orig V0, 42(S1)
                c.V0 = b.ReadU16(c.S1 + 42u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 42u, c.V0);

                uint tmp17 = c.V0;
                if (fadeIn)
                {
                    // addiu orig V0, V0, 12
                    c.V0 = c.V0 + 12u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, tmp17);
                }
                else
                {
                    // addiu orig V0, V0, -12
                    c.V0 = c.V0 - 12u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF4), c.V0, tmp17);
                }

                // sh orig V0, 42(S1)
                b.WriteU16(c.S1 + 42u, (ushort)c.V0);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 42u, c.V0);

                // lh orig V0, 42(S1)
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 42u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 42u, c.V0);

                bool belowZero = (int)c.V0 < 0;
                // slti orig V0, V0, 129
                uint tmp18 = c.V0;
                c.V0 = (int)tmp18 < 129 ? 1u : 0u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, tmp18);

                // Keeps the level in 0..128, so the scaled width never exceeds 115. For example,
                // 120 + 12 = 132 is stored as 128, and 8 - 12 = -4 is stored as 0.
                if (belowZero)
                {
                    // sh orig $ZERO, 42(S1)
                    b.WriteU16(c.S1 + 42u, (ushort)0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 42u, 0u);
                }
                else if (c.V0 == 0u)
                {
                    // addiu orig V0, $ZERO, 115
                    c.V0 = 115u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // addiu orig V0, $ZERO, 128
                    c.V0 = 128u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh orig V0, 42(S1)
                    b.WriteU16(c.S1 + 42u, (ushort)c.V0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 42u, c.V0);
                }

                // addiu orig V0, $ZERO, 115
                c.V0 = 115u;
                
                // The four halfwords written to sp+32 go to func_8001A158 through A1: S3, S4, 115
                // and 11. The 115 slot is replaced by the scaled width before the call.
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // addiu orig S2, $ZERO, 11
                c.S2 = 11u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);

                // sh orig S3, 32(SP)
                b.WriteU16(c.SP + 32u, (ushort)c.S3);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32u, c.S3);

                // sh orig S4, 34(SP)
                b.WriteU16(c.SP + 34u, (ushort)c.S4);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 34u, c.S4);

                // sh orig V0, 36(SP)
                b.WriteU16(c.SP + 36u, (ushort)c.V0);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);

                // sh orig S2, 38(SP)
                b.WriteU16(c.SP + 38u, (ushort)c.S2);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 38u, c.S2);

                // lh orig V1, 38(S1)
                c.V1 = (uint)(short)b.ReadU16(c.S1 + 38u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 38u, c.V1);

                // lh orig V0, 42(S1)
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 42u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 42u, c.V0);

                // lh orig A0, 38(S1)
                c.A0 = b.ReadU16(c.S1 + 38u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 38u, c.A0);

                // slt orig V0, V0, V1
                uint tmp19 = c.V0;
                uint tmp20 = c.V1;
                c.V0 = (int)tmp19 < (int)tmp20 ? 1u : 0u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp19, tmp20);

                // lh orig V1, 42(S1)
                c.V1 = b.ReadU16(c.S1 + 42u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 42u, c.V1);

                // addiu orig S0, $ZERO, 115
                c.S0 = 115u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

                // A0 takes the smaller of item+38 and item+42, so the width follows whichever is
                // lower.
                if (c.V0 != 0u)
                {
                    // move orig A0, V1
                    c.A0 = c.V1;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                }

                // sll orig V0, A0, 16
                uint tmp21 = c.A0;
                c.V0 = c.A0 << 16;
                
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, tmp21);

                // sra orig V0, V0, 16
                uint tmp22 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp22);

                // mult orig V0, S0
                uint tmp23 = c.V0;
                uint tmp24 = c.S0;
                // Scales the width 115 by the smaller of item+38 and item+42, over 128. At 128 the
                // width stays 115; at 64 it is 7360 >> 7 = 57. Only LO is read back, because a
                // halfword times 115 fits in 32 bits.
                long product = (long)(int)tmp23 * (long)(int)tmp24;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, tmp23, tmp24, true);

                // mflo orig V0
                c.V0 = c.LO;
                
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);

                // The +127 bias on negative products makes the shift by 7 round toward zero, like
                // a signed divide by 128. For example, -11500 gives -89, where a bare shift gives
                // -90.
                if ((int)c.V0 < 0)
                {
                    // addiu orig V0, V0, 127
                    uint tmp25 = c.V0;
                    c.V0 = c.V0 + 127u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 127, c.V0, tmp25);
                }

                // sra orig V0, V0, 7
                uint tmp26 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, tmp26);

                // sh orig V0, 36(SP)
                b.WriteU16(c.SP + 36u, (ushort)c.V0);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);

                // lh orig A3, 36(S1)
                c.A3 = (uint)(short)b.ReadU16(c.S1 + 36u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 36u, c.A3);

                // lh orig V0, 8(S1)
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 8u);
                
                // Arguments past the fourth go on the stack from sp+16, per the MIPS calling
                // convention. Here item+8, sign-extended, goes at sp+16, with 0 at sp+20 and 0 at
                // sp+24. The second pass puts 1 at sp+24 instead.
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 8u, c.V0);

                // addiu orig A1, SP, 32
                uint tmp27 = c.SP;
                c.A1 = c.SP + 32u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, tmp27);

                // sw orig $ZERO, 20(SP)
                b.WriteU32(c.SP + 20u, 0u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);

                // sw orig $ZERO, 24(SP)
                b.WriteU32(c.SP + 24u, 0u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);

                // sw orig V0, 16(SP)
                b.WriteU32(c.SP + 16u, c.V0);
                
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

                // lw orig A0, 4(S1)
                c.A0 = b.ReadU32(c.S1 + 4u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);

                // addiu orig A2, $ZERO, 140
                c.A2 = 140u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                // jal orig func_8001A158
                c.RA = 0x8001A854u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001A158(c, m);

                // lw orig V0, 0(S1)
                c.V0 = b.ReadU32(c.S1);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);

                // andi orig V0, V0, 512
                uint tmp28 = c.V0;
                c.V0 = c.V0 & 512u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, tmp28);

                // lui orig A0, 0x8005
                c.A0 = 0x80050000u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                // Flag bit 0x200 adds a second pass. func_800CC52C receives 0x80050000 - 2916 in
                // A0. The text is then blitted again with the second halfword at 280 - S4, and
                // Font_ReSetBlitter__Fv is called only on this path.
                if (c.V0 != 0u)
                {
                    // addiu orig A0, A0, -2916
                    uint tmp29 = c.A0;
                    c.A0 = c.A0 - 2916u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-2916), c.A0, tmp29);

                    // jal orig func_800CC52C
                    c.RA = 0x8001A870u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800CC52C(c, m);

                    // addiu orig V0, $ZERO, 280
                    c.V0 = 280u;
                    
                    // For example, S4 = 100 puts the second pass at 180.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // subu orig V0, V0, S4
                    uint tmp30 = c.V0;
                    uint tmp31 = c.S4;
                    c.V0 = tmp30 - tmp31;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, tmp30, tmp31);

                    // sh orig S3, 32(SP)
                    b.WriteU16(c.SP + 32u, (ushort)c.S3);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32u, c.S3);

                    // sh orig V0, 34(SP)
                    b.WriteU16(c.SP + 34u, (ushort)c.V0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);

                    // sh orig S0, 36(SP)
                    b.WriteU16(c.SP + 36u, (ushort)c.S0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 36u, c.S0);

                    // sh orig S2, 38(SP)
                    b.WriteU16(c.SP + 38u, (ushort)c.S2);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 38u, c.S2);

                    // lh orig V1, 38(S1)
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 38u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 38u, c.V1);

                    // lh orig V0, 42(S1)
                    c.V0 = (uint)(short)b.ReadU16(c.S1 + 42u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 42u, c.V0);

                    // lh orig A0, 38(S1)
                    c.A0 = b.ReadU16(c.S1 + 38u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 38u, c.A0);

                    // slt orig V0, V0, V1
                    uint tmp32 = c.V0;
                    uint tmp33 = c.V1;
                    c.V0 = (int)tmp32 < (int)tmp33 ? 1u : 0u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp32, tmp33);

                    // lh orig V1, 42(S1)
                    c.V1 = b.ReadU16(c.S1 + 42u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 42u, c.V1);

                    // Repeats the min-and-scale of the first pass. S0 still holds 115 and S2 still
                    // holds 11, because callee-saved registers survive the first func_8001A158
                    // call.
                    bool useFade = c.V0 != 0u;
                    // sll orig V0, A0, 16
                    uint tmp34 = c.A0;
                    c.V0 = c.A0 << 16;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, tmp34);

                    if (useFade)
                    {
                        // move orig A0, V1
                        c.A0 = c.V1;
                        
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);

                        // sll orig V0, A0, 16
                        uint tmp35 = c.A0;
                        c.V0 = c.A0 << 16;
                        
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, tmp35);
                    }

                    // sra orig V0, V0, 16
                    uint tmp36 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp36);

                    // mult orig V0, S0
                    uint tmp37 = c.V0;
                    uint tmp38 = c.S0;
                    long shadowProduct = (long)(int)tmp37 * (long)(int)tmp38;
                    c.LO = (uint)shadowProduct;
                    c.HI = (uint)(shadowProduct >> 32);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, tmp37, tmp38, true);

                    // mflo orig V0
                    c.V0 = c.LO;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);

                    // addiu orig A1, SP, 32
                    uint tmp39 = c.SP;
                    c.A1 = c.SP + 32u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, tmp39);

                    if ((int)c.V0 < 0)
                    {
                        // addiu orig V0, V0, 127
                        uint tmp40 = c.V0;
                        c.V0 = c.V0 + 127u;
                        
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 127, c.V0, tmp40);
                    }

                    // sra orig V0, V0, 7
                    uint tmp41 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, tmp41);

                    // sh orig V0, 36(SP)
                    b.WriteU16(c.SP + 36u, (ushort)c.V0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);

                    // lh orig A3, 36(S1)
                    c.A3 = (uint)(short)b.ReadU16(c.S1 + 36u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 36u, c.A3);

                    // lh orig V1, 8(S1)
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 8u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 8u, c.V1);

                    // addiu orig V0, $ZERO, 1
                    c.V0 = 1u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sw orig $ZERO, 20(SP)
                    b.WriteU32(c.SP + 20u, 0u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);

                    // sw orig V0, 24(SP)
                    b.WriteU32(c.SP + 24u, c.V0);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);

                    // sw orig V1, 16(SP)
                    b.WriteU32(c.SP + 16u, c.V1);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);

                    // lw orig A0, 4(S1)
                    c.A0 = b.ReadU32(c.S1 + 4u);
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);

                    // addiu orig A2, $ZERO, 140
                    c.A2 = 140u;
                    
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                    // jal orig func_8001A158
                    c.RA = 0x8001A8F0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001A158(c, m);

                    // jal orig Font_ReSetBlitter__Fv
                    c.RA = 0x8001A8F8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.Font_ReSetBlitter__Fv(c, m);
                }

                // lw orig RA, 124(SP)
                c.RA = b.ReadU32(c.SP + 124u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124u, c.RA);

                // lw orig S4, 120(SP)
                c.S4 = b.ReadU32(c.SP + 120u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 120u, c.S4);

                // lw orig S3, 116(SP)
                c.S3 = b.ReadU32(c.SP + 116u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 116u, c.S3);

                // lw orig S2, 112(SP)
                c.S2 = b.ReadU32(c.SP + 112u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 112u, c.S2);

                // lw orig S1, 108(SP)
                c.S1 = b.ReadU32(c.SP + 108u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108u, c.S1);

                // lw orig S0, 104(SP)
                c.S0 = b.ReadU32(c.SP + 104u);
                
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104u, c.S0);

                // addiu orig SP, SP, 128
                uint tmp42 = c.SP;
                // Releases the 128-byte frame, so SP is back at its entry value for the caller.
                c.SP = c.SP + 128u;
                
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, tmp42);

        }

    }
}
