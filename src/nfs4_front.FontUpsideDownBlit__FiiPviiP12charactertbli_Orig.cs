using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Builds one 40-byte textured quad packet for a glyph and links it at the head of the list
        /// entry whose address is the word at 0x1F800000. $a0 becomes the left x and $a3 the left
        /// u. $a1 feeds y, and $a2 points to the data for the texture page and starting row. The
        /// fifth and sixth arguments come from the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FontUpsideDownBlit__FiiPviiP12charactertbli_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint temp_sp;
            // -0x400: addiu $sp, $sp, -0x8
            temp_sp  = c.SP;
            // The 8-byte frame holds only $s0. Because of it, the caller's fifth and sixth
            // argument words, at caller 0x10 and 0x14, are read here at 0x18 and 0x1C.
            c.SP     = c.SP - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-8, c.SP, temp_sp);
            // -0x3FC: lui $v1, 0x1F80
            c.V1 = 0x1F80u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // -0x3F8: ori $v1, $v1, 0x4
            {
                uint temp = c.V1;
                c.V1 = c.V1 | 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x4u, c.V1, temp);
            }
            // -0x3F4: lui $t3, 0xFF
            c.T3 = 0xFFu << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            // -0x3F0: ori $t3, $t3, 0xFFFF
            {
                // 0x00FFFFFF isolates the 24-bit link field, and $t5 = 0xFF000000 keeps the top
                // byte.
                uint temp = c.T3;
                c.T3 = c.T3 | 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)0xFFFFu, c.T3, temp);
            }
            // -0x3EC: lw $v0, 0x1C($sp)
            c.V0 = mem.ReadU32(c.SP + (uint)(short)0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + (uint)(short)0x1C, c.V0);
            // -0x3E8: lui $t5, 0xFF00
            c.T5 = 0xFF00u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
            // -0x3E4: sw $s0, 0x0($sp)
            mem.WriteU32(c.SP + (uint)(short)0x0, (uint)c.S0);
            // $s0 is callee-saved. It is spilled here before it takes the fifth argument and is
            // reloaded just before return.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)(short)0x0, (uint)c.S0);
            // -0x3E0: lw $s0, 0x18($sp)
            c.S0 = mem.ReadU32(c.SP + (uint)(short)0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)(short)0x18, c.S0);
            // -0x3DC: lw $t1, 0x0($v1)
            c.T1 = mem.ReadU32(c.V1 + (uint)(short)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + (uint)(short)0x0, c.T1);
            // -0x3D8: lbu $t7, 0x2($v0)
            c.T7 = mem.ReadU8(c.V0 + (uint)(sbyte)0x2);
            // These byte loads come from the sixth argument's record. The byte at +2 widens both x
            // and u, the byte at +3 extends both y and v, and the byte at +0xA is a signed offset.
            // For byte loads and stores, PGXP drops the tracked value instead of propagating it.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
            // -0x3D4: lbu $t6, 0x3($v0)
            c.T6 = mem.ReadU8(c.V0 + (uint)(sbyte)0x3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
            // -0x3D0: lb $t4, 0xA($v0)
            c.T4 = (uint)(sbyte)mem.ReadU8(c.V0 + (uint)(sbyte)0xA);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            // -0x3CC: addiu $v0, $t1, 0x28
            {
                // This reserves 0x28 bytes: a 4-byte tag plus the 9 words named in byte 3, since 4
                // + 9*4 = 40. The write pointer at 0x1F800004 is advanced before any field is
                // filled.
                uint temp = c.T1;
                c.V0 = c.T1 + (uint)(short)0x28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, (short)0x28, c.V0, temp);
            }
            // -0x3C8: sw $v0, 0x0($v1)
            mem.WriteU32(c.V1 + (uint)(short)0x0, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + (uint)(short)0x0, (uint)c.V0);
            // -0x3C4: lw $v1, 0x0($t1)
            c.V1 = mem.ReadU32(c.T1 + (uint)(short)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + (uint)(short)0x0, c.V1);
            // -0x3C0: lui $t2, 0x1F80
            c.T2 = 0x1F80u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            // -0x3BC: lw $t2, 0x0($t2)
            c.T2 = mem.ReadU32(c.T2 + (uint)(short)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2 + (uint)(short)0x0, c.T2);
            // -0x3B8: lw $t0, 0xC($a2)
            c.T0 = mem.ReadU32(c.A2 + (uint)(short)0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A2 + (uint)(short)0xC, c.T0);
            // -0x3B4: and $v1, $v1, $t5
            {
                uint temp1 = c.V1, temp2 = c.T5;
                c.V1 = temp1 & temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 13, c.V1, temp1, temp2);
            }
            // -0x3B0: subu $t8, $a1, $t4
            {
                uint temp1 = c.A1, temp2 = c.T4;
                c.T8 = temp1 - temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 5, 12, c.T8, temp1, temp2);
            }
            // -0x3AC: addu $t4, $t6, $t4
            {
                uint temp1 = c.T6, temp2 = c.T4;
                c.T4 = temp1 + temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 14, 12, c.T4, temp1, temp2);
            }
            // -0x3A8: sll $t0, $t0, 0x4
            {
                // (w << 4) >> 20, done as an arithmetic shift, takes bits 16..27 of word 0xC as a
                // signed 12-bit number; 0x0FFF0000 gives -1. The sum with the fifth argument is
                // masked to a byte and then decremented, so a masked 0 becomes -1 and is stored as
                // v = 0xFF.
                uint temp = c.T0;
                c.T0 = c.T0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 4, c.T0, temp);
            }
            // -0x3A4: sra $t0, $t0, 20
            {
                uint temp = c.T0;
                c.T0 = (uint)((int)c.T0 >> 20);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 20, c.T0, temp);
            }
            // -0x3A0: addu $t0, $t0, $s0
            {
                uint temp1 = c.T0, temp2 = c.S0;
                c.T0 = temp1 + temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 16, c.T0, temp1, temp2);
            }
            // -0x39C: andi $t0, $t0, 0xFF
            {
                uint temp = c.T0;
                c.T0 = c.T0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, (ushort)0xFFu, c.T0, temp);
            }
            // -0x398: lw $v0, 0x0($t2)
            c.V0 = mem.ReadU32(c.T2 + (uint)(short)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + (uint)(short)0x0, c.V0);
            // -0x394: addiu $t0, $t0, -0x1
            {
                uint temp = c.T0;
                c.T0 = c.T0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-1, c.T0, temp);
            }
            // -0x390: and $v0, $v0, $t3
            {
                uint temp1 = c.V0, temp2 = c.T3;
                c.V0 = temp1 & temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, temp1, temp2);
            }
            // -0x38C: or $v1, $v1, $v0
            {
                // The new tag keeps the packet's own top byte and takes the head's old low 24
                // bits, so the packet points where the head pointed. The head is then rewritten to
                // point at the packet. The tag store must come before the head store, because it
                // copies the old link.
                uint temp1 = c.V1, temp2 = c.V0;
                c.V1 = temp1 | temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp1, temp2);
            }
            // -0x388: and $t3, $t1, $t3
            {
                uint temp1 = c.T1, temp2 = c.T3;
                c.T3 = temp1 & temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(11, 9, 11, c.T3, temp1, temp2);
            }
            // -0x384: lui $v0, 0x8014
            c.V0 = 0x8014u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // -0x380: sw $v1, 0x0($t1)
            mem.WriteU32(c.T1 + (uint)(short)0x0, (uint)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1 + (uint)(short)0x0, (uint)c.V1);
            // -0x37C: lw $v1, 0x0($t2)
            c.V1 = mem.ReadU32(c.T2 + (uint)(short)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + (uint)(short)0x0, c.V1);
            // -0x378: lw $v0, -0x14BC($v0)
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(short)-0x14BC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)-0x14BC), c.V0);
            // -0x374: and $v1, $v1, $t5
            {
                uint temp1 = c.V1, temp2 = c.T5;
                c.V1 = temp1 & temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 13, c.V1, temp1, temp2);
            }
            // -0x370: or $v1, $v1, $t3
            {
                uint temp1 = c.V1, temp2 = c.T3;
                c.V1 = temp1 | temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 11, c.V1, temp1, temp2);
            }
            // -0x36C: sw $v1, 0x0($t2)
            mem.WriteU32(c.T2 + (uint)(short)0x0, (uint)c.V1);
            // The head keeps its top byte; only its low 24 bits change to the packet address.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + (uint)(short)0x0, (uint)c.V1);
            // -0x368: addiu $v1, $zero, 0x9
            c.V1 = (uint)0 + (uint)(short)0x9;
            // Byte 3 = 9 replaces the tag's top byte with the word count. Byte 7 = 0x2C replaces
            // the top byte of the word copied to +4 from 0x8013EB44. Each byte store must come
            // after the word store it overwrites.
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // -0x364: sw $v0, 0x4($t1)
            mem.WriteU32(c.T1 + (uint)(short)0x4, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1 + (uint)(short)0x4, (uint)c.V0);
            // -0x360: addiu $v0, $zero, 0x2C
            c.V0 = (uint)0 + (uint)(short)0x2C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // -0x35C: sb $v1, 0x3($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x3, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x3, c.V1);
            // -0x358: addiu $v1, $t8, 0x5
            {
                uint temp = c.T8;
                c.V1 = c.T8 + (uint)(short)0x5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 24, (short)0x5, c.V1, temp);
            }
            // -0x354: sb $v0, 0x7($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x7, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x7, c.V0);
            // -0x350: lui $v0, 0x8014
            c.V0 = 0x8014u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // -0x34C: lh $v0, -0x14B4($v0)
            c.V0 = mem.ReadU16(c.V0 + unchecked((uint)(short)-0x14B4));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + unchecked((uint)(short)-0x14B4), c.V0);
            // -0x348: subu $t8, $v1, $t4
            {
                // This is the vertical flip. $t8 = a1 - off + 5 - (height + off) is the y of
                // vertices 2 and 3, and $t6 = $t8 + height is the y of vertices 0 and 1. Meanwhile
                // v grows from vertices 0/1 to 2/3, so the glyph's first texture row lands at the
                // larger y. With a1=100, off=2, height=8: vertices 0/1 get y 101 and vertices 2/3
                // get y 93.
                uint temp1 = c.V1, temp2 = c.T4;
                c.T8 = temp1 - temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 3, 12, c.T8, temp1, temp2);
            }
            // -0x344: sh $v0, 0xE($t1)
            mem.WriteU16(c.T1 + (uint)(short)0xE, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1 + (uint)(short)0xE, c.V0);
            // -0x340: lbu $v1, 0x0($a2)
            c.V1 = mem.ReadU8(c.A2 + (uint)(sbyte)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // -0x33C: lw $a1, 0xC($a2)
            c.A1 = mem.ReadU32(c.A2 + (uint)(short)0xC);
            // $a1 is overwritten with word 0xC again. Its argument value was already consumed into
            // $t8, so this reload must stay after that subtraction.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + (uint)(short)0xC, c.A1);
            // -0x338: addu $v0, $a3, $t7
            {
                uint temp1 = c.A3, temp2 = c.T7;
                c.V0 = temp1 + temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 15, c.V0, temp1, temp2);
            }
            // -0x334: sb $t0, 0xD($t1)
            mem.WriteU8(c.T1 + (uint)(short)0xD, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0xD, c.T0);
            // -0x330: sb $t0, 0x15($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x15, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x15, c.T0);
            // -0x32C: addu $t0, $t0, $t6
            {
                // $t0 is increased by the height only after bytes 0xD and 0x15 have taken the
                // earlier value. So vertices 0/1 sample the first row and vertices 2/3 sample that
                // row plus the height.
                uint temp1 = c.T0, temp2 = c.T6;
                c.T0 = temp1 + temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 14, c.T0, temp1, temp2);
            }
            // -0x328: addu $t6, $t8, $t6
            {
                uint temp1 = c.T8, temp2 = c.T6;
                c.T6 = temp1 + temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(14, 24, 14, c.T6, temp1, temp2);
            }
            // -0x324: addu $t7, $a0, $t7
            {
                uint temp1 = c.A0, temp2 = c.T7;
                c.T7 = temp1 + temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 4, 15, c.T7, temp1, temp2);
            }
            // -0x320: sb $a3, 0xC($t1)
            mem.WriteU8(c.T1 + (uint)(short)0xC, (byte)c.A3);
            // u and v are stored as bytes, so a3 plus the width wraps modulo 256. x and y are
            // stored as halfwords.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0xC, c.A3);
            // -0x31C: sb $v0, 0x14($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x14, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x14, c.V0);
            // -0x318: sb $a3, 0x1C($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x1C, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x1C, c.A3);
            // -0x314: sb $t0, 0x1D($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x1D, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x1D, c.T0);
            // -0x310: sb $v0, 0x24($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x24, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x24, c.V0);
            // -0x30C: sb $t0, 0x25($t1)
            mem.WriteU8(c.T1 + (uint)(short)0x25, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T1 + (uint)(short)0x25, c.T0);
            // -0x308: sh $a0, 0x8($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x8, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.T1 + (uint)(short)0x8, c.A0);
            // -0x304: andi $v1, $v1, 0x3
            {
                // Texture page halfword at 0x16. Bits 0..1 of byte 0 of $a2 go to bits 7..8. Bit
                // 24 of word 0xC goes to bit 4, and bits 6..9 of word 0xC go to bits 0..3. For
                // example, byte 0 = 1 with low bits 0x3C0 gives 0x80 | 0xF = 0x8F. Because the
                // value is masked first, the arithmetic shift acts like a logical one.
                uint temp = c.V1;
                c.V1 = c.V1 & 0x3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0x3u, c.V1, temp);
            }
            // -0x300: sll $v1, $v1, 7
            {
                uint temp = c.V1;
                c.V1 = c.V1 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 7, c.V1, temp);
            }
            // -0x2FC: srl $v0, $a1, 20
            {
                uint temp = c.A1;
                c.V0 = c.A1 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 20, c.V0, temp);
            }
            // -0x2F8: andi $v0, $v0, 0x10
            {
                uint temp = c.V0;
                c.V0 = c.V0 & 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x10u, c.V0, temp);
            }
            // -0x2F4: or $v1, $v1, $v0
            {
                uint temp1 = c.V1, temp2 = c.V0;
                c.V1 = temp1 | temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp1, temp2);
            }
            // -0x2F0: andi $a1, $a1, 0x3FF
            {
                uint temp = c.A1;
                c.A1 = c.A1 & 0x3FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x3FFu, c.A1, temp);
            }
            // -0x2EC: sra $a1, $a1, 6
            {
                uint temp = c.A1;
                c.A1 = (uint)((int)c.A1 >> 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 6, c.A1, temp);
            }
            // -0x2E8: or $v1, $v1, $a1
            {
                uint temp1 = c.V1, temp2 = c.A1;
                c.V1 = temp1 | temp2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, temp1, temp2);
            }
            // -0x2E4: sh $v1, 0x16($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x16, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T1 + (uint)(short)0x16, c.V1);
            // -0x2E0: sh $t6, 0xA($t1)
            mem.WriteU16(c.T1 + (uint)(short)0xA, (ushort)c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.T1 + (uint)(short)0xA, c.T6);
            // -0x2DC: sh $t7, 0x10($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x10, (ushort)c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(15, c.T1 + (uint)(short)0x10, c.T7);
            // -0x2D8: sh $t6, 0x12($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x12, (ushort)c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.T1 + (uint)(short)0x12, c.T6);
            // -0x2D4: sh $a0, 0x18($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x18, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.T1 + (uint)(short)0x18, c.A0);
            // -0x2D0: sh $t8, 0x1A($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x1A, (ushort)c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(24, c.T1 + (uint)(short)0x1A, c.T8);
            // -0x2CC: sh $t7, 0x20($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x20, (ushort)c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(15, c.T1 + (uint)(short)0x20, c.T7);
            // -0x2C8: sh $t8, 0x22($t1)
            mem.WriteU16(c.T1 + (uint)(short)0x22, (ushort)c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(24, c.T1 + (uint)(short)0x22, c.T8);
            // -0x2C4: lw $s0, 0x0($sp)
            c.S0 = mem.ReadU32(c.SP + (uint)(short)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)(short)0x0, c.S0);
            // -0x2C0: jr $ra
            // -0x2BC: addiu $sp, $sp, 0x8
            {
                // This stack restore is the jump's delay-slot instruction, so it runs before the
                // return.
                uint temp = c.SP;
                c.SP = c.SP + (uint)(short)0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x8, c.SP, temp);
            }
            return;
        }

        /// <summary>
        /// When slot 890 holds a hook, the hook replaces the original routine entirely; the
        /// original runs only when the slot is empty. The slot is read once into a local, so the
        /// null check and the call use the same delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(890)]
        public static void FETexture_LoadPmxAtOffset__FPciP18tTexture_ShapeInfoii(
            CpuContext c,
            IMemory m)
        {
            var hook = __HookSlots[890];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            FETexture_LoadPmxAtOffset__FPciP18tTexture_ShapeInfoii_Orig(c, m);
        }

    }
}
