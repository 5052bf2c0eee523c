/*
 * Divides a caller-given region of emulated memory into three blocks and fills a descriptor record
 * for it. Two names are built with sprintf in a 256-byte stack buffer at SP+32, and initmemblock
 * lays down three blocks: a 64-byte head at the region start, a middle block at an aligned
 * address, and a zero-size tail at the region end. The descriptor sits 16 bytes into the head. Its
 * address is stored in one of 16 table slots and handed to FREE_add together with the middle
 * block. Arguments past A0–A3 come from the caller's frame, and V0 ends up holding the word at
 * offset 4 of the middle block.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void creatememclass_Orig(CpuContext c, IMemory m)
        {
            // Memory is accessed through the concrete PSMemory type, so the IMemory passed in must
            // be a PSMemory or this cast throws.
            PSMemory mem = (PSMemory)m;
            uint temp_sp_0 = c.SP;
            // Opens a 328-byte frame. Each step that follows is mirrored to PgxpCpu when
            // Pgxp.CpuTracking is on, using MIPS register numbers (29 is SP, 31 is RA, 16–23 are
            // S0–S7, 30 is FP).
            c.SP = c.SP - 328u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-328)), c.SP, temp_sp_0);
            // Callee-saved registers are spilled to SP+288..SP+324, above the 256-byte buffer at
            // SP+32, and are reloaded at the end so the caller sees them unchanged.
            mem.WriteU32(c.SP + 316u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 316u, c.S7);
            // The caller's stack arguments start at the old SP+16, which is now SP+344. This one
            // (old SP+20) becomes S7 and is used below as an alignment size.
            c.S7 = mem.ReadU32(c.SP + 348u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 348u, c.S7);
            mem.WriteU32(c.SP + 308u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 308u, c.S5);
            // The next stack argument (old SP+24) is kept in S5 and is passed as the fourth
            // argument to every initmemblock call.
            c.S5 = mem.ReadU32(c.SP + 352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 352u, c.S5);
            // Two further stack arguments are only tested for zero. They decide whether bits 512
            // and 256 are set in the flags word built in S2.
            c.V0 = mem.ReadU32(c.SP + 356u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 356u, c.V0);
            c.V1 = mem.ReadU32(c.SP + 364u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 364u, c.V1);
            mem.WriteU32(c.SP + 320u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 320u, c.FP);
            // The first three register arguments move into callee-saved registers so they survive
            // the calls below: A0 goes to FP, A1 to S6 (the sprintf value) and A2 to S4 (the
            // region start).
            c.FP = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
            mem.WriteU32(c.SP + 312u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 312u, c.S6);
            c.S6 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
            mem.WriteU32(c.SP + 304u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 304u, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            mem.WriteU32(c.SP + 296u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 296u, c.S2);
            // S2 starts as a copy of the first argument and becomes the flags word written into
            // every block and into the descriptor.
            c.S2 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 30, c.S2);
            mem.WriteU32(c.SP + 324u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 324u, c.RA);
            mem.WriteU32(c.SP + 300u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 300u, c.S3);
            mem.WriteU32(c.SP + 292u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 292u, c.S1);
            // Both branches spill S0 to the same slot. The only difference between them is the OR
            // of 512 into S2 when the stack argument is nonzero.
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.SP + 288u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 288u, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 288u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 288u, c.S0);
                uint temp_s2 = c.S2;
                c.S2 = c.S2 | 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)(512), c.S2, temp_s2);
            }
            // Both branches point A0 at the stack buffer for the sprintf call. The nonzero case
            // also ORs 256 into S2.
            if (c.V1 == 0u)
            {
                uint temp_sp_1 = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, temp_sp_1);
            }
            else
            {
                uint temp_sp_2 = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, temp_sp_2);
                uint temp_s2_1 = c.S2;
                c.S2 = c.S2 | 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)(256), c.S2, temp_s2_1);
            }
            // The upper half plus -4352 gives the fixed address passed as sprintf's second
            // argument. The third argument is the caller's A1 value held in S6.
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint temp_a1 = c.A1;
            c.A1 = c.A1 - 4352u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-4352)), c.A1, temp_a1);
            c.A2 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            uint temp_s5 = c.S5;
            // This computes S3 = ((S4 + S5 + 80 + S7 - 1) & -S7) - 16, which rounds the address S5
            // + 80 bytes past the region start up to a multiple of S7. It only rounds correctly
            // when S7 is a power of two. Example: S4=0x1000, S5=16, S7=32 gives 0x1060 + 31 =
            // 0x107F, masked to 0x1060, so S3=0x1050.
            c.V0 = c.S5 + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)(80)), c.V0, temp_s5);
            uint temp_s4 = c.S4;
            uint temp_v0 = c.V0;
            c.V0 = temp_s4 + temp_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, temp_s4, temp_v0);
            uint temp_s7 = c.S7;
            c.V1 = c.S7 + 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 23, unchecked((short)(31)), c.V1, temp_s7);
            uint temp = c.V0;
            uint temp_v1 = c.V1;
            c.V0 = temp + temp_v1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp, temp_v1);
            uint temp_zero = 0u;
            uint temp_s7_1 = c.S7;
            c.V1 = temp_zero - temp_s7_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 23, c.V1, temp_zero, temp_s7_1);
            uint temp_v0_1 = c.V0;
            uint temp_v1_1 = c.V1;
            c.V0 = temp_v0_1 & temp_v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_1, temp_v1_1);
            uint temp_v0_2 = c.V0;
            c.S3 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)(-16)), c.S3, temp_v0_2);
            uint temp_s4_1 = c.S4;
            uint temp_a3 = c.A3;
            // S0 = region start + A3 - (S5 + 32) is the tail block address. With S4=0x1000,
            // A3=0x800 and S5=16 this gives 0x17D0.
            c.S0 = temp_s4_1 + temp_a3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 7, c.S0, temp_s4_1, temp_a3);
            uint temp_s5_1 = c.S5;
            c.V0 = c.S5 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)(32)), c.V0, temp_s5_1);
            uint temp_s0_1 = c.S0;
            uint temp_v0_5 = c.V0;
            c.S0 = temp_s0_1 - temp_v0_5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, temp_s0_1, temp_v0_5);
            uint temp_s4_4 = c.S4;
            // S1 (head + 16) is the descriptor address used for the rest of the method.
            c.S1 = c.S4 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 20, unchecked((short)(16)), c.S1, temp_s4_4);
            // RA is loaded with a fixed return address before each call, in the same way as a real
            // jump-and-link.
            c.RA = 2148424988u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            uint temp_sp_5 = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(32)), c.A1, temp_sp_5);
            c.A2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
            uint temp_s2_3 = c.S2;
            c.V0 = c.S2 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 18, (ushort)(32768), c.V0, temp_s2_3);
            // SP+16..SP+24 are outgoing stack arguments five to seven. Each initmemblock call
            // rewrites all three slots, and the sprintf calls do not read them.
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            mem.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            mem.WriteU32(c.SP + 24u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 24u, c.S3);
            c.RA = 2148425024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Head block: start S4, name buffer, size 64, S5, flags S2|0x8000, then 0 and the
            // middle block address S3.
            initmemblock(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            uint temp_s0 = c.S0;
            uint temp_s3 = c.S3;
            // The middle block fills the gap between the head and the tail: S0 - S3 - 16. With the
            // example values this is 0x17D0 - 0x1050 - 16 = 0x770. It gets no name (A1 = 0), flags
            // S2, and the head and tail addresses as its neighbours.
            c.A2 = temp_s0 - temp_s3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 16, 19, c.A2, temp_s0, temp_s3);
            uint temp_a2 = c.A2;
            c.A2 = c.A2 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-16)), c.A2, temp_a2);
            c.A3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
            mem.WriteU32(c.SP + 16u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.RA = 2148425060u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            initmemblock(c, m);
            uint temp_sp_6 = c.SP;
            // The second name is formatted from another fixed address with the same S6 value. It
            // reuses the buffer, which is safe because initmemblock has already been given the
            // first name.
            c.A0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, temp_sp_6);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint temp_a1_1 = c.A1;
            c.A1 = c.A1 - 4344u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-4344)), c.A1, temp_a1_1);
            c.A2 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            c.RA = 2148425080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint temp_sp_7 = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(32)), c.A1, temp_sp_7);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
            uint temp_s2_4 = c.S2;
            // Tail block: address S0, second name, size 0, flags S2|32784, the middle block
            // address S3, then 0.
            c.V0 = c.S2 | 32784u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 18, (ushort)(32784), c.V0, temp_s2_4);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            mem.WriteU32(c.SP + 20u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20u, c.S3);
            mem.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            c.RA = 2148425116u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            initmemblock(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // A 16-entry word table at a fixed address, indexed by the low four bits of the first
            // argument. For example, FP=0x23 selects entry 3, byte offset 12. The descriptor
            // address is stored there and replaces any earlier entry with the same low bits.
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint temp_v1_2 = c.V1;
            c.V1 = c.V1 - 964u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-964)), c.V1, temp_v1_2);
            uint temp_fp = c.FP;
            c.V0 = c.FP & 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 30, (ushort)(15), c.V0, temp_fp);
            uint temp_v0_3 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_3);
            uint temp_v0_4 = c.V0;
            uint temp_v1_3 = c.V1;
            c.V0 = temp_v0_4 + temp_v1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_4, temp_v1_3);
            mem.WriteU32(c.V0, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0, c.S1);
            c.RA = 2148425152u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Both calls take the descriptor as their first argument: this one with 64, the next
            // with the S6 value used for the names.
            func_800F24D4(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.RA = 2148425164u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            // Loads 0x7FFF0000 and then ORs in 0xFFFF, giving 0x7FFFFFFF, which is written to
            // descriptor offset 20.
            c.V1 = 2147418112u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint temp_v1_4 = c.V1;
            c.V1 = c.V1 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(65535), c.V1, temp_v1_4);
            c.V0 = 16979u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16u, c.V0);
            uint temp_s4_5 = c.S4;
            c.V0 = c.S4 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, unchecked((short)(32)), c.V0, temp_s4_5);
            // Descriptor fields: offset 8 holds the region start and offset 12 holds the tail.
            // Offsets 32 and 36 both hold S4+32, the address just past the 16-byte descriptor
            // header.
            mem.WriteU32(c.S1 + 8u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 8u, c.S4);
            mem.WriteU32(c.S1 + 12u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 12u, c.S0);
            mem.WriteU32(c.S1 + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 32u, c.V0);
            mem.WriteU32(c.S1 + 36u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36u, c.V0);
            mem.WriteU32(c.S1 + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 20u, c.V1);
            // Stack argument five (old SP+16) goes to descriptor offset 40. Offsets 44, 48 and 52
            // keep the alignment, S5 and the final flags.
            c.V0 = mem.ReadU32(c.SP + 344u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 344u, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S1 + 44u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S1 + 44u, c.S7);
            mem.WriteU32(c.S1 + 48u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S1 + 48u, c.S5);
            mem.WriteU32(c.S1 + 52u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 52u, c.S2);
            // Offset 56 is cleared here and is overwritten later only if the mutex argument is
            // nonzero.
            mem.WriteU32(c.S1 + 56u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 56u, 0u);
            mem.WriteU32(c.S1 + 40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 40u, c.V0);
            // The last stack argument used (old SP+44) is stored at offset 60.
            c.V0 = mem.ReadU32(c.SP + 372u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 372u, c.V0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            mem.WriteU32(c.S1 + 60u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60u, c.V0);
            c.RA = 2148425248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // FREE_add gets the descriptor and the middle block, the only block with nonzero space
            // between the head and the tail.
            FREE_add(c, m);
            // A nonzero stack argument at old SP+40 makes allocmutex run, and its V0 result is
            // stored in descriptor offset 56.
            c.T0 = mem.ReadU32(c.SP + 368u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 368u, c.T0);
            if (c.T0 != 0u)
            {
                c.RA = 2148425272u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                allocmutex(c, m);
                mem.WriteU32(c.S1 + 56u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 56u, c.V0);
            }
            // The word at offset 4 of the middle block is read into V0 as the result. This happens
            // before S3 is reloaded with the caller's value.
            c.V0 = mem.ReadU32(c.S3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
            c.RA = mem.ReadU32(c.SP + 324u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 324u, c.RA);
            c.FP = mem.ReadU32(c.SP + 320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 320u, c.FP);
            c.S7 = mem.ReadU32(c.SP + 316u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 316u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 312u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 312u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 308u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 308u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 304u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 300u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 296u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 296u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 292u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 288u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 288u, c.S0);
            uint temp_sp_8 = c.SP;
            // Popping the 328-byte frame returns SP to its value on entry.
            c.SP = c.SP + 328u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(328)), c.SP, temp_sp_8);
        }
    }
}
