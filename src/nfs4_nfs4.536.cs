using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Loop head over part indices in S0. It handles one part per pass while S0 is below 57,
        /// then leaves through func_800B2B68. S5, S6 and FP select the part table. S2 and S4 are
        /// output offsets that func_800B2B58 advances together with S0.
        /// </summary>
        [HookSlot(1156)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B29D0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1156];
            // A registered hook replaces the whole body and the original never runs, so stepping
            // or ending the loop is then up to the hook.
            if (hook != null) { hook(c, m); return; }
            func_800B29D0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B29D0_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint ivar1; uint ivar2;
            // slti v0, s0, 0x39
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)57 ? 1u : 0u;
            // With PGXP tracking on, each register op is mirrored using MIPS register numbers (2 =
            // v0, 3 = v1, 16 = s0, 21 = s5, 29 = sp). Each mirror reads the values of the op just
            // before it, so keep the two together.
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)57, c.V0, ivar1);

            // The instruction after a MIPS branch runs on both paths, so each arm repeats it
            // before leaving.
            if (c.V0 == 0)
            {
            // sll v0, s5, 1
            ivar1 = c.S5; c.V0 = c.S5 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, ivar1);

                func_800B2B68(c, m);
                return;
            }

            // sll v0, s5, 1
            ivar1 = c.S5; c.V0 = c.S5 << 1;
            // This and the next four steps compute S5 * 200 with shifts and adds: ((S5*3)*8 +
            // S5)*8. For S5 = 2 that is ((6*8)+2)*8 = 400.
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, ivar1);

            // addu v0, v0, s5
            ivar1 = c.V0; ivar2 = c.S5; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, ivar1, ivar2);

            // sll v0, v0, 3
            ivar1 = c.V0; c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, ivar1);

            // addu v0, v0, s5
            ivar1 = c.V0; ivar2 = c.S5; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, ivar1, ivar2);

            // sll v0, v0, 3
            ivar1 = c.V0; c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, ivar1);

            // addu v0, s6, v0
            ivar1 = c.S6; ivar2 = c.V0; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, ivar1, ivar2);

            // addu v0, v0, s8
            ivar1 = c.V0; ivar2 = c.FP; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, ivar1, ivar2);

            // lw v0, 0x0(v0)
            c.V0 = mem.ReadU32(c.V0);
            // The word at S6 + FP + S5*200 points to a table of 4-byte entries indexed by S0. The
            // selected entry is the part record held in A1.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

            // sll v1, s0, 2
            ivar1 = c.S0; c.V1 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, ivar1);

            // addu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ivar1, ivar2);

            // lw a1, 0x0(v0)
            c.A1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);

            // lhu v0, 0x2(a1)
            c.V0 = mem.ReadU16(c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 2u, c.V0);

            // A zero halfword at record+2 skips the part. The words at +4, +8 and +12 are read
            // only after this check.
            if (c.V0 == 0)
            {
            // lui v0, 0x8011
            c.V0 = 0x8011u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                func_800B2B58(c, m);
                return;
            }

            // lui v0, 0x8011
            c.V0 = 0x8011u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // addiu v0, v0, 0x7b64
            ivar1 = c.V0; c.V0 = c.V0 + 0x7b64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31588, c.V0, ivar1);

            // addu v0, s0, v0
            ivar1 = c.S0; ivar2 = c.V0; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, ivar1, ivar2);

            // lbu v0, 0x0(v0)
            c.V0 = mem.ReadU8(c.V0);
            // Byte loads are not value-tracked, so tracking for v0 is dropped instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // A zero byte at 0x80117B64 + S0 also skips the part.
            if (c.V0 == 0)
            {
            // li v0, 0xf
            c.V0 = 0xf;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                func_800B2B58(c, m);
                return;
            }

            // li v0, 0xf
            c.V0 = 0xf;
            // A0 becomes an extra offset on the second axis only. It is zero for part 15 and for
            // parts 47 and up, and otherwise the word at sp+0x140.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // beq s0, v0
            if (c.S0 == c.V0)
            {
            // slti v0, s0, 0x2f
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)47 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)47, c.V0, ivar1);

            // move a0, zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
            // slti v0, s0, 0x2f
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)47 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)47, c.V0, ivar1);

            if (c.V0 != 0)
            {
            // lw a0, 0x140(sp)
            c.A0 = mem.ReadU32(c.SP + 320);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 320u, c.A0);
            }
            else
            {
            // move a0, zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            }

            // lw v0, 0x4(a1)
            c.V0 = mem.ReadU32(c.A1 + 4);
            // Position relative to the reference vector at sp+0x18..0x20, stored as three words at
            // sp+0xD8. The uint subtraction wraps like 32-bit subu, so negative results come out
            // as two's complement.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);

            // lw v1, 0x18(sp)
            c.V1 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);

            // subu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 - ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ivar1, ivar2);

            // sw v0, 0xd8(sp)
            mem.WriteU32(c.SP + 216, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 216u, c.V0);

            // lw v0, 0x8(a1)
            c.V0 = mem.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);

            // lw v1, 0x1c(sp)
            c.V1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 28u, c.V1);

            // subu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 - ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ivar1, ivar2);

            // subu v0, v0, a0
            ivar1 = c.V0; ivar2 = c.A0; c.V0 = ivar1 - ivar2;
            // Only this axis takes the A0 offset.
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, ivar1, ivar2);

            // sw v0, 0xdc(sp)
            mem.WriteU32(c.SP + 220, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 220u, c.V0);

            // lw v0, 0xc(a1)
            c.V0 = mem.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 12u, c.V0);

            // lw v1, 0x20(sp)
            c.V1 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);

            // subu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 - ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ivar1, ivar2);

            // sw v0, 0xe0(sp)
            mem.WriteU32(c.SP + 224, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 224u, c.V0);

            // slti v0, s3, 0x1c
            ivar1 = c.S3; c.V0 = (int)c.S3 < (int)28 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)28, c.V0, ivar1);

            // The second transform argument is sp+0x78 only when S3 < 28 and 35 <= S0 < 41. Every
            // other path ends at sp+0x28, and keepA1 stops that default from overwriting the
            // special case.
            bool keepA1 = false;
            if (c.V0 == 0)
            {
            // slti v0, s0, 0x23
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)35 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)35, c.V0, ivar1);

            // addiu a0, sp, 0xd8
            c.A0 = c.SP + 216;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)216, c.A0, c.SP);
            }
            else
            {
            // slti v0, s0, 0x23
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)35 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)35, c.V0, ivar1);

            if (c.V0 != 0)
            {
            // addiu a0, sp, 0xd8
            c.A0 = c.SP + 216;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)216, c.A0, c.SP);
            }
            else
            {
            // addiu a0, sp, 0xd8
            c.A0 = c.SP + 216;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)216, c.A0, c.SP);

            // slti v0, s0, 0x29
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)41 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)41, c.V0, ivar1);

            // addiu a1, sp, 0x78
            c.A1 = c.SP + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)120, c.A1, c.SP);

            keepA1 = c.V0 != 0;
            }
            }

            if (!keepA1)
            {
            // addiu a1, sp, 0x28
            c.A1 = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)40, c.A1, c.SP);
            }

            // addiu a2, sp, 0xc8
            c.A2 = c.SP + 200;
            // A2 points at sp+0xC8, whose three words are read back after the call and feed the
            // second pass.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)200, c.A2, c.SP);

            // jal transform
            c.RA = 0x800b2ac4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transform(c, m);

            // addiu a0, sp, 0xd8
            c.A0 = c.SP + 216;
            // The second pass reuses sp+0xD8 as input. A0 is set before the vector is rebuilt, so
            // the three stores below must stay ahead of the call.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)216, c.A0, c.SP);

            // addiu a1, s7, 0x44
            c.A1 = c.S7 + 68;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, (short)68, c.A1, c.S7);

            // lw a2, 0xe34(gp)
            c.A2 = mem.ReadU32(c.GP + 3636);
            // Output slot is the table pointer at GP+0xE34 plus S4. S4 steps 12 bytes (three
            // words) per part.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3636u, c.A2);

            // lw v0, 0xa0(s1)
            c.V0 = mem.ReadU32(c.S1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);

            // lw v1, 0xc8(sp)
            c.V1 = mem.ReadU32(c.SP + 200);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 200u, c.V1);

            // lw a3, 0x8(s7)
            c.A3 = mem.ReadU32(c.S7 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 8u, c.A3);

            // addu a2, a2, s4
            ivar1 = c.A2; ivar2 = c.S4; c.A2 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 20, c.A2, ivar1, ivar2);

            // addu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 + ivar2;
            // Each axis of the new vector is S1's word at +0xA0.. plus the first result minus S7's
            // word at +8...
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ivar1, ivar2);

            // subu v0, v0, a3
            ivar1 = c.V0; ivar2 = c.A3; c.V0 = ivar1 - ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, ivar1, ivar2);

            // sw v0, 0xd8(sp)
            mem.WriteU32(c.SP + 216, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 216u, c.V0);

            // lw v0, 0xa4(s1)
            c.V0 = mem.ReadU32(c.S1 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 164u, c.V0);

            // lw v1, 0xcc(sp)
            c.V1 = mem.ReadU32(c.SP + 204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 204u, c.V1);

            // lw a3, 0xc(s7)
            c.A3 = mem.ReadU32(c.S7 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 12u, c.A3);

            // addu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ivar1, ivar2);

            // subu v0, v0, a3
            ivar1 = c.V0; ivar2 = c.A3; c.V0 = ivar1 - ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, ivar1, ivar2);

            // sw v0, 0xdc(sp)
            mem.WriteU32(c.SP + 220, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 220u, c.V0);

            // lw v0, 0xa8(s1)
            c.V0 = mem.ReadU32(c.S1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168u, c.V0);

            // lw v1, 0xd0(sp)
            c.V1 = mem.ReadU32(c.SP + 208);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 208u, c.V1);

            // lw a3, 0x10(s7)
            c.A3 = mem.ReadU32(c.S7 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 16u, c.A3);

            // addu v0, v0, v1
            ivar1 = c.V0; ivar2 = c.V1; c.V0 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ivar1, ivar2);

            // subu v0, v0, a3
            ivar1 = c.V0; ivar2 = c.A3; c.V0 = ivar1 - ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, ivar1, ivar2);

            // sw v0, 0xe0(sp)
            mem.WriteU32(c.SP + 224, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 224u, c.V0);

            // jal transform
            c.RA = 0x800b2b20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transform(c, m);

            // slti v0, s3, 0x1c
            ivar1 = c.S3; c.V0 = (int)c.S3 < (int)28 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)28, c.V0, ivar1);

            // skipLoad mirrors keepA1: the copy source is sp+0xA0 under the same S3 < 28 and 35 <=
            // S0 < 41 test, else sp+0x50. Each source sits 0x28 above the buffer the first
            // transform was given.
            bool skipLoad = false;
            if (c.V0 == 0)
            {
            // slti v0, s0, 0x23
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)35 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)35, c.V0, ivar1);
            }
            else
            {
            // slti v0, s0, 0x23
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)35 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)35, c.V0, ivar1);

            if (c.V0 != 0)
            {
            // slti v0, s0, 0x29
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)41 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)41, c.V0, ivar1);
            }
            else
            {
            // slti v0, s0, 0x29
            ivar1 = c.S0; c.V0 = (int)c.S0 < (int)41 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)41, c.V0, ivar1);

            if (c.V0 == 0)
            {
            // addiu a0, sp, 0xa0
            c.A0 = c.SP + 160;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)160, c.A0, c.SP);
            }
            else
            {
            // addiu a0, sp, 0xa0
            c.A0 = c.SP + 160;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)160, c.A0, c.SP);

            // lw a1, 0xe30(gp)
            c.A1 = mem.ReadU32(c.GP + 3632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3632u, c.A1);
                skipLoad = true;
            }
            }
            }

            // Both paths load the table pointer at GP+0xE30; only the source buffer differs.
            if (!skipLoad)
            {
            // lw a1, 0xe30(gp)
            c.A1 = mem.ReadU32(c.GP + 3632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3632u, c.A1);

            // addiu a0, sp, 0x50
            c.A0 = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)80, c.A0, c.SP);
            }

            // addu a1, a1, s2
            ivar1 = c.A1; ivar2 = c.S2; c.A1 = ivar1 + ivar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, ivar1, ivar2);

            // jal R3DCar_MATRIX3DT_Copy__FPiT0
            c.RA = 0x800b2b58;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Copies from A0 to [GP+0xE30] + S2. S2 steps 36 bytes per part.
            R3DCar_MATRIX3DT_Copy__FPiT0(c, m);

            func_800B2B58(c, m);
        }

        /// <summary>
        /// Loop step taken after every part, skipped or processed. It advances the copy offset by 36, the output offset
        /// by 12 and the part index by 1, then re-enters the loop head. The jump is a C# call, so
        /// every pass through here adds a stack frame, up to one per remaining index below 57.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1157)]
        public static void func_800B2B58(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1157];
            if (hook != null) { hook(c, m); return; }
            func_800B2B58_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2B58_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint ivar1;
            // addiu s2, s2, 0x24
            c.S2 = ivar1 = c.S2; c.S2 = ivar1 + (uint)0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)36, c.S2, ivar1);

            // addiu s4, s4, 0xc
            c.S4 = ivar1 = c.S4; c.S4 = ivar1 + (uint)0xc;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)12, c.S4, ivar1);

            // addiu s0, s0, 0x1
            c.S0 = ivar1 = c.S0; c.S0 = ivar1 + (uint)0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, ivar1);

            // j 0x800B29D0
            func_800B29D0(c, m);
        }

        /// <summary>
        /// Loop exit, reached once S0 is 57 or more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1158)]
        public static void func_800B2B68(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1158];
            if (hook != null) { hook(c, m); return; }
            func_800B2B68_Orig(c, m);
        }

    }
}
