using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Per-call sound update for the car object in A0. Inputs are A1 (kept in S8), A2 (clamped into
    /// S6), the fourth argument spilled to SP+0x64, and the fifth, seventh and eighth arguments
    /// read from the caller's slots at SP+0x68, SP+0x70 and SP+0x74. A zero word at GP+0xFC skips
    /// all sound work.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800792E4_Orig(CpuContext c, IMemory m)
    {
        // b is the same memory seen as PSMemory, used for the direct reads and writes below.
        PSMemory b = (PSMemory) m;
        // lhs and rhs hold each instruction's inputs before the result is written. Many steps
        // overwrite their own source register, and the Pgxp calls need the old values.
        uint lhs;
        uint rhs;
        // This is the signed 64-bit product of each mult, split into LO and HI.
        long product;
        // addiu SP, SP, -0x58
        lhs = c.SP;
        // The 88-byte frame has outgoing argument slots at SP+0x10..0x1C and locals at
        // SP+0x20..0x28. Saved S0-S8 and RA sit at SP+0x30..0x54. SP+0x58 and above belong to the
        // caller.
        c.SP = c.SP - 88u;
        // Each Pgxp call mirrors the write just before it, using MIPS register numbers (29 is SP).
        // It must stay after that write.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-88, c.SP, lhs);
        // sw S4, 0x40(SP)
        b.WriteU32(c.SP + 64u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64u, c.S4);
        // addu S4, A0, $zero
        c.S4 = c.A0;
        // S4 keeps the car pointer across the calls below.
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        // sw S8, 0x50(SP)
        b.WriteU32(c.SP + 80u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 80u, c.FP);
        // addu S8, A1, $zero
        c.FP = c.A1;
        // S8 lives in c.FP and keeps A1 for the speed terms.
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        // sw S2, 0x38(SP)
        b.WriteU32(c.SP + 56u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
        // addu S2, A2, $zero
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        // sw RA, 0x54(SP)
        b.WriteU32(c.SP + 84u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        // sw S7, 0x4C(SP)
        b.WriteU32(c.SP + 76u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76u, c.S7);
        // sw S6, 0x48(SP)
        b.WriteU32(c.SP + 72u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72u, c.S6);
        // sw S5, 0x44(SP)
        b.WriteU32(c.SP + 68u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68u, c.S5);
        // sw S3, 0x3C(SP)
        b.WriteU32(c.SP + 60u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
        // sw S1, 0x34(SP)
        b.WriteU32(c.SP + 52u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
        // sw S0, 0x30(SP)
        b.WriteU32(c.SP + 48u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
        // sw A3, 0x64(SP)
        b.WriteU32(c.SP + 100u, c.A3);
        // A3 is spilled to the caller's fourth-argument slot and read back from there each time it
        // is needed.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 100u, c.A3);
        // jal AudioCmn_CheckState
        c.RA = 0x80079324u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 still holds the car pointer. The four arguments were copied out first because A0-A3
        // do not survive calls.
        AudioCmn_CheckState__FP8Car_tObj(c, m);
        // lw V0, 0xFC(GP)
        c.V0 = b.ReadU32(c.GP + 252u);
        // A zero word at GP+0xFC goes straight to the register restore.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 252u, c.V0);
        // beq V0, $zero, epilogue
        if (c.V0 == 0u)
        {
            // lui V1, 0x8011
            c.V1 = 2148597760u;
            // A branch-delay instruction runs on both paths, so it is written into each arm. The
            // same pattern recurs throughout.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            // lui V1, 0x8011
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lw A0, 0x254(S4)
            c.A0 = b.ReadU32(c.S4 + 596u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 596u, c.A0);
            // addiu V1, V1, 0x570
            lhs = c.V1;
            // The index at car+0x254 selects a 272-byte record from 0x80110570 (index * 17 * 16).
            // Index 2 lands at 0x80110570 + 0x220. The signed halfword at +0x70 of the record is
            // read again later with the same address math.
            c.V1 = c.V1 + 1392u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1392, c.V1, lhs);
            // sll V0, A0, 4
            lhs = c.A0;
            c.V0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, lhs);
            // addu V0, V0, A0
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            // sll V0, V0, 4
            lhs = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs);
            // addu V0, V0, V1
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            // lh V1, 0x70(V0)
            c.V1 = (uint)(short)b.ReadU16(c.V0 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 112u, c.V1);
            // addiu V0, $zero, 0xC
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // bne V1, V0
            if (c.V1 != c.V0)
            {
                // lui A0, 0x0800
                c.A0 = 134217728u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // lui A1, 0x0002
                c.A1 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                // lui A0, 0x0800
                c.A0 = 134217728u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // lui A0, 0x1000
                c.A0 = 268435456u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // lui A1, 0x0001
                c.A1 = 65536u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            // addu A1, S8, A1
            lhs = c.FP;
            // A1 becomes S8 + 0x10000 when the field is 12, and S8 + 0x20000 otherwise. A0 is
            // 0x10000000 or 0x08000000 to match.
            rhs = c.A1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 30, 5, c.A1, lhs, rhs);
            // jal rdiv
            c.RA = 0x80079374u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // rdiv gets A0 and the adjusted A1, and its result comes back in V0.
            rdiv(c, m);
            // addu V1, V0, $zero
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // bgez V1
            if ((int)c.V1 >= 0)
            {
                // ori V0, $zero, 0xFFFF
                lhs = 0u;
                c.V0 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, lhs);
            }
            else
            {
                // ori V0, $zero, 0xFFFF
                lhs = 0u;
                c.V0 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, lhs);
                // addu V1, V1, V0
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
            // sra V1, V1, 0x10
            lhs = c.V1;
            // A negative V1 had 0xFFFF added first, so this shift rounds toward zero: -0x18000
            // gives -1 rather than -2. The result is kept at SP+0x24 and becomes the volume base
            // in A2 after the level table update.
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, lhs);
            // sw V1, 0x24(SP)
            b.WriteU32(c.SP + 36u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36u, c.V1);
            // lui V1, 0xFFF2
            c.V1 = 4294049792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // ori V1, V1, 0x8000
            lhs = c.V1;
            // V1 ends up as 0xFFF28000, which is -0xD8000. Adding the magnitude read next gives
            // how far that magnitude exceeds 0xD8000.
            c.V1 = c.V1 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)32768, c.V1, lhs);
            // lw V0, 0x420(S4)
            c.V0 = b.ReadU32(c.S4 + 1056u);
            // V0 is made the absolute value of the word at car+0x420. Both S1 and S0 are derived
            // from it.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 1056u, c.V0);
            // bgez V0
            if ((int)c.V0 < 0)
            {
                // subu V0, $zero, V0
                lhs = 0u;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }
            // addu V1, V0, V1
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
            // bltz V1
            if ((int)c.V1 < 0)
            {
                // addu S1, $zero, $zero
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                // addu S1, $zero, $zero
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // sra S1, V1, 0x10
                lhs = c.V1;
                // S1 = (|x| - 0xD8000) >> 16, or 0 when |x| is below 0xD8000. |x| = 0x100000 gives
                // 0x28000 >> 16 = 2.
                c.S1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 16, c.S1, lhs);
            }
            // sra S0, V0, 0xF
            lhs = c.V0;
            // S0 = |x| >> 15, capped at 127. |x| = 0x100000 gives 32.
            c.S0 = (uint)((int)c.V0 >> 15);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 15, c.S0, lhs);
            // slti V0, S0, 0x80
            lhs = c.S0;
            c.V0 = (uint)((int)c.S0 < 128 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)128, c.V0, lhs);
            // bne V0, $zero
            if (c.V0 == 0u)
            {
                // addiu S0, $zero, 0x7F
                c.S0 = 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            // bgez S0
            if ((int)c.S0 >= 0)
            {
                // addu V0, S0, $zero
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                // addu V0, S0, $zero
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // addiu V0, S0, 0xF
                lhs = c.S0;
                c.V0 = c.S0 + 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)15, c.V0, lhs);
            }
            // sra S3, V0, 0x4
            lhs = c.V0;
            // S3 = 8 - S0/16, raised to at least 3. S0 = 32 gives 6. S0 = 127 gives 1, which is
            // raised to 3. S3 later divides the sound counter and scales the pitch, so it must
            // never drop below 3 here.
            c.S3 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 4, c.S3, lhs);
            // addiu V0, $zero, 0x8
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // subu S3, V0, S3
            lhs = c.V0;
            rhs = c.S3;
            c.S3 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 2, 19, c.S3, lhs, rhs);
            // slti V0, S3, 0x3
            lhs = c.S3;
            c.V0 = (uint)((int)c.S3 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)3, c.V0, lhs);
            // beq V0, $zero
            if (c.V0 == 0u)
            {
                // addiu T0, $zero, 0x40
                c.T0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            }
            else
            {
                // addiu T0, $zero, 0x40
                c.T0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // addiu S3, $zero, 0x3
                c.S3 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            }
            // addu S6, S2, $zero
            c.S6 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 18, c.S6);
            // slti V0, S6, 0x97
            lhs = c.S6;
            // S6 is the third argument clamped to 0..150. S6 + 40 later scales the volume base.
            c.V0 = (uint)((int)c.S6 < 151 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, (short)151, c.V0, lhs);
            // bne V0, $zero
            if (c.V0 != 0u)
            {
                // sw T0, 0x20(SP)
                b.WriteU32(c.SP + 32u, c.T0);
                // SP+0x20 holds the value later passed as A2 to func_80078D88. It is 64 by
                // default, 94 inside a tunnel, and 24 from one jump-table target.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32u, c.T0);
            }
            else
            {
                // sw T0, 0x20(SP)
                b.WriteU32(c.SP + 32u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32u, c.T0);
                // addiu S6, $zero, 0x96
                c.S6 = 150u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            }
            // bgez S6
            if ((int)c.S6 < 0)
            {
                // addu S6, $zero, $zero
                c.S6 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            }
            // lw S5, 0x1C0(S4)
            c.S5 = b.ReadU32(c.S4 + 448u);
            // S5 starts as the word at car+0x1C0, or 4 when car+0x274 is nonzero. It picks the
            // jump-table entry, and is then overwritten with 0, 1 or 2 from the record field.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.S4 + 448u, c.S5);
            // addiu A0, S4, 0x8
            lhs = c.S4;
            // The tunnel check uses the position at car+8. Its result is kept at SP+0x28, and a
            // nonzero value later suppresses the weather particle query.
            c.A0 = c.S4 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, (short)8, c.A0, lhs);
            // jal BWorldSm_TunnelFlagSm
            c.RA = 0x80079420u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
            // beq V0, $zero
            if (c.V0 == 0u)
            {
                // sw V0, 0x28(SP)
                b.WriteU32(c.SP + 40u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
            }
            else
            {
                // sw V0, 0x28(SP)
                b.WriteU32(c.SP + 40u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                // lui V0, 0x8011
                c.V0 = 2148597760u;
                // Inside a tunnel, unless the word at 0x801144B0 is 1, the effect level byte at
                // GP+0x131 rises by 10 per call up to 100: 95 goes to 100. At 100 or above,
                // nothing is written or sent.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw V0, 0x44B0(V0)
                c.V0 = b.ReadU32(c.V0 + 17584u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17584u, c.V0);
                // addiu S2, $zero, 0x1
                c.S2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                // beq V0, S2
                if (c.V0 != c.S2)
                {
                    // lbu V0, 0x131(GP)
                    c.V0 = b.ReadU8(c.GP + 305u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // sltiu V0, V0, 0x64
                    lhs = c.V0;
                    c.V0 = (uint)(c.V0 < 100u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)100, c.V0, lhs);
                    // beq V0, $zero
                    if (c.V0 != 0u)
                    {
                        // lbu V0, 0x131(GP)
                        c.V0 = b.ReadU8(c.GP + 305u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // addiu V1, V0, 0xA
                        lhs = c.V0;
                        c.V1 = c.V0 + 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10, c.V1, lhs);
                        // slti V0, V1, 0x65
                        lhs = c.V1;
                        c.V0 = (uint)((int)c.V1 < 101 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)101, c.V0, lhs);
                        // beq V0, $zero
                        if (c.V0 == 0u)
                        {
                            // addiu A0, $zero, 0x64
                            c.A0 = 100u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            // addiu A0, $zero, 0x64
                            c.A0 = 100u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // addu A0, V1, $zero
                            c.A0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                        }
                        // sb A0, 0x131(GP)
                        b.WriteU8(c.GP + 305u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 305u, c.A0);
                        // andi A1, A0, 0xFF
                        lhs = c.A0;
                        c.A1 = c.A0 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, (ushort)255, c.A1, lhs);
                        // addu A0, $zero, $zero
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        // jal SNDfxmasterlevel
                        c.RA = 0x8007947Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // SNDfxmasterlevel gets A0 = 0 and A1 = the new level. Byte GP+0x130 is
                        // then set to 1, as it is after the raise to 32 below. The fade-down path
                        // never sets it.
                        SNDfxmasterlevel(c, m);
                        // sb S2, 0x130(GP)
                        b.WriteU8(c.GP + 304u, (byte)c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 304u, c.S2);
                    }
                }
                // addiu S1, S1, 0x14
                lhs = c.S1;
                // Inside a tunnel S1 gets 20 added and the SP+0x20 value becomes 94. The fade
                // toward 32 is skipped.
                c.S1 = c.S1 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)20, c.S1, lhs);
                // addiu T0, $zero, 0x5E
                c.T0 = 94u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // sw T0, 0x20(SP)
                b.WriteU32(c.SP + 32u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32u, c.T0);
                goto loadModeBase;
            }
            // lbu V1, 0x131(GP)
            c.V1 = b.ReadU8(c.GP + 305u);
            // Outside a tunnel the level at GP+0x131 is drawn toward 32. Below 32 it jumps
            // straight to 32. Above 32 it falls by 5 per call but not below 32, so 40 gives 35 and
            // then 32. At exactly 32 nothing is sent.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // sltiu V0, V1, 0x20
            lhs = c.V1;
            c.V0 = (uint)(c.V1 < 32u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)32, c.V0, lhs);
            // beq V0, $zero
            if (c.V0 == 0u)
            {
                // addiu A1, $zero, 0x20
                c.A1 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                // addiu A1, $zero, 0x20
                c.A1 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // addu V0, A1, $zero
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                // sb V0, 0x131(GP)
                b.WriteU8(c.GP + 305u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 305u, c.V0);
                // addu A0, $zero, $zero
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // jal SNDfxmasterlevel
                c.RA = 0x800794B4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDfxmasterlevel(c, m);
                // addiu V0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb V0, 0x130(GP)
                b.WriteU8(c.GP + 304u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 304u, c.V0);
                // lui V0, 0x8011
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V0 already holds 0x80110000, so the jump lands after the lui that the
                // fall-through path runs.
                goto readMode;
            }
            // sltiu V0, V1, 0x21
            lhs = c.V1;
            c.V0 = (uint)(c.V1 < 33u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)33, c.V0, lhs);
            // bne V0, $zero
            if (c.V0 != 0u)
            {
                // lui V0, 0x8011
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto readMode;
            }
            // lui V0, 0x8011
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lbu V0, 0x131(GP)
            c.V0 = b.ReadU8(c.GP + 305u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // addiu V1, V0, -0x5
            lhs = c.V0;
            c.V1 = c.V0 - 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-5, c.V1, lhs);
            // slti V0, V1, 0x20
            lhs = c.V1;
            c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)32, c.V0, lhs);
            // bne V0, $zero
            if (c.V0 != 0u)
            {
                // addiu A0, $zero, 0x20
                c.A0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                // addiu A0, $zero, 0x20
                c.A0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // addu A0, V1, $zero
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            // sb A0, 0x131(GP)
            b.WriteU8(c.GP + 305u, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 305u, c.A0);
            // andi A1, A0, 0xFF
            lhs = c.A0;
            c.A1 = c.A0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, (ushort)255, c.A1, lhs);
            // addu A0, $zero, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // jal SNDfxmasterlevel
            c.RA = 0x800794FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDfxmasterlevel(c, m);
            loadModeBase:;
            // lui V0, 0x8011
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            readMode:;
            // lw V1, 0x44B0(V0)
            c.V1 = b.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
            // addiu V0, $zero, 0x1
            c.V0 = 1u;
            // When the word at 0x801144B0 is 1, S7 = 1 and S2 is 0xC002 for index 0 or 0x3FFE for
            // any other index. Otherwise both are 0. This S2 feeds AudioCmn_PlaySound only, and it
            // is replaced by the level table value before any later use.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // beq V1, V0
            if (c.V1 != c.V0)
            {
                // addu S7, $zero, $zero
                c.S7 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                // addu S2, $zero, $zero
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                // addu S7, $zero, $zero
                c.S7 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                // addu S7, V0, $zero
                c.S7 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
                // lw V0, 0x254(S4)
                c.V0 = b.ReadU32(c.S4 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 596u, c.V0);
                // ori S2, $zero, 0xC002
                lhs = 0u;
                c.S2 = 49154u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, (ushort)49154, c.S2, lhs);
                // beq V0, $zero
                if (c.V0 != 0u)
                {
                    // addiu S2, $zero, 0x3FFE
                    c.S2 = 16382u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                }
            }
            // lw V0, 0x274(S4)
            c.V0 = b.ReadU32(c.S4 + 628u);
            // A nonzero word at car+0x274 sets S5 to 4, which changes the jump-table entry, and
            // doubles S0.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 628u, c.V0);
            // beq V0, $zero
            if (c.V0 == 0u)
            {
                // lui V0, 0x0045
                c.V0 = 4521984u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // lui V0, 0x0045
                c.V0 = 4521984u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // addiu S5, $zero, 0x4
                c.S5 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                // sll S0, S0, 1
                lhs = c.S0;
                c.S0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, lhs);
            }
            // ori V0, V0, 0xFFFF
            lhs = c.V0;
            // S0 is zeroed when S8 is above 0x45FFFF in a signed compare. Otherwise S0 is scaled
            // by 0x13240000 minus fixedmult(S8, S8), using the fixed ratio and a shift by 16.
            c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, lhs);
            // slt V0, V0, S8
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 30, c.V0, lhs, rhs);
            // bne V0, $zero
            if (c.V0 != 0u)
            {
                // addu A0, S8, $zero
                c.A0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                // addu S0, $zero, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                // addu A0, S8, $zero
                c.A0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                // addu A1, A0, $zero
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                // jal fixedmult
                c.RA = 0x80079560u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 and A1 both hold S8, so fixedmult gets S8 as both operands.
                fixedmult(c, m);
                // lui A0, 0x6AFF
                c.A0 = 1795096576u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // ori A0, A0, 0x5F81
                lhs = c.A0;
                c.A0 = c.A0 | 24449u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)24449, c.A0, lhs);
                // lui V1, 0x1324
                c.V1 = 321126400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // subu V1, V1, V0
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                // mult V1, A0
                lhs = c.V1;
                rhs = c.A0;
                // The high word of V1 times 0x6AFF5F81, shifted right 11, scales V1 by a fixed
                // ratio. Subtracting V1's sign (0 or -1) afterwards makes negative results round
                // toward zero.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
                // sra V1, V1, 0x1F
                lhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, lhs);
                // mfhi T1
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                // sra V0, T1, 0xB
                lhs = c.T1;
                c.V0 = (uint)((int)c.T1 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 11, c.V0, lhs);
                // subu V0, V0, V1
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                // mult V0, S0
                lhs = c.V0;
                rhs = c.S0;
                // S0 = V0 * S0 >> 16. Negative products have 0xFFFF added first so they round
                // toward zero.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                // mflo V1
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // bgez V1
                if ((int)c.V1 >= 0)
                {
                    // sra S0, V1, 0x10
                    lhs = c.V1;
                    c.S0 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 16, c.S0, lhs);
                }
                else
                {
                    // sra S0, V1, 0x10
                    lhs = c.V1;
                    c.S0 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 16, c.S0, lhs);
                    // ori V0, $zero, 0xFFFF
                    lhs = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, lhs);
                    // addu V1, V1, V0
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    // sra S0, V1, 0x10
                    lhs = c.V1;
                    c.S0 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 16, c.S0, lhs);
                }
            }
            // addiu V1, S5, -0x2
            lhs = c.S5;
            // S5 - 2 taken unsigned is below 12 only when S5 is between 2 and 13. Smaller values
            // wrap to large numbers and skip the table. Entries are 4 bytes from 0x80055EEC, so S5
            // = 7 reads the word at 0x80055F00.
            c.V1 = c.S5 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 21, (short)-2, c.V1, lhs);
            // sltiu V0, V1, 0xC
            lhs = c.V1;
            c.V0 = (uint)(c.V1 < 12u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)12, c.V0, lhs);
            // beq V0, $zero
            if (c.V0 == 0u)
            {
                // lui V0, 0x8005
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // lui V0, 0x8005
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // addiu V0, V0, 0x5EEC
                lhs = c.V0;
                c.V0 = c.V0 + 24300u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24300, c.V0, lhs);
                // sll V1, V1, 2
                lhs = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                // addu V1, V1, V0
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                // lw V0, 0x0(V1)
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // jr V0
                switch (c.V0)
                {
                    // Adds a quarter of S1 to itself and sets the SP+0x20 value to 24. Adding 3
                    // first when S1 is negative rounds the quarter toward zero: S1 = 10 gives 12,
                    // and S1 = -5 gives -6.
                    case 0x800795D4u:
                        // bgez S1
                        if ((int)c.S1 >= 0)
                        {
                            // addu V0, S1, $zero
                            c.V0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        }
                        else
                        {
                            // addu V0, S1, $zero
                            c.V0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                            // addiu V0, S1, 0x3
                            lhs = c.S1;
                            c.V0 = c.S1 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)3, c.V0, lhs);
                        }
                        // sra V0, V0, 0x2
                        lhs = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, lhs);
                        // addu S1, S1, V0
                        lhs = c.S1;
                        rhs = c.V0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                        // addiu T0, $zero, 0x18
                        c.T0 = 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        // sw T0, 0x20(SP)
                        b.WriteU32(c.SP + 32u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32u, c.T0);
                        break;
                    // Plays a sound only on every S3-th pass. The byte counter at GP+0x168 is
                    // bumped, wrapped to 8 bits and replaced by its remainder mod S3. With S3 = 6
                    // the counter runs 1..5 and then 0, and only the 0 pass goes on.
                    case 0x800795F4u:
                        // lbu V0, 0x168(GP)
                        c.V0 = b.ReadU8(c.GP + 360u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // addiu V0, V0, 0x1
                        lhs = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, lhs);
                        // sb V0, 0x168(GP)
                        b.WriteU8(c.GP + 360u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 360u, c.V0);
                        // andi V0, V0, 0xFF
                        lhs = c.V0;
                        c.V0 = c.V0 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, lhs);
                        // div V0, S3
                        lhs = c.V0;
                        rhs = c.S3;
                        // S3 was raised to at least 3 earlier, so neither the zero-divisor break
                        // nor the overflow break can fire on this path.
                        if (rhs != 0u)
                        {
                            if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)lhs / (int)rhs);
                                c.HI = (uint)((int)lhs % (int)rhs);
                            }
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 19, c.HI, c.LO, lhs, rhs, true);
                        // break on division by zero
                        if (c.S3 == 0u) Bios.Break(c, m);
                        // addiu AT, $zero, -0x1
                        c.At = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        // bne S3, AT
                        if (c.S3 != c.At)
                        {
                            // lui AT, 0x8000
                            c.At = 2147483648u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        }
                        else
                        {
                            // lui AT, 0x8000
                            c.At = 2147483648u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            // break on overflow
                            if (c.V0 == c.At) Bios.Break(c, m);
                        }
                        // mfhi V1
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        // sb V1, 0x168(GP)
                        b.WriteU8(c.GP + 360u, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 360u, c.V1);
                        // andi V1, V1, 0xFF
                        lhs = c.V1;
                        c.V1 = c.V1 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)255, c.V1, lhs);
                        // bne V1, $zero
                        if (c.V1 == 0u)
                        {
                            // lw V0, 0x188(S4)
                            c.V0 = b.ReadU32(c.S4 + 392u);
                            // The sound goes ahead only when the word at car+0x188 is below 0x3333
                            // and the word at GP+0x10C is positive.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 392u, c.V0);
                            // slti V0, V0, 0x3333
                            lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 < 13107 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)13107, c.V0, lhs);
                            // beq V0, $zero
                            if (c.V0 != 0u)
                            {
                                // lw V0, 0x10C(GP)
                                c.V0 = b.ReadU32(c.GP + 268u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 268u, c.V0);
                                // blez V0
                                if ((int)c.V0 <= 0)
                                {
                                    // lui V0, 0x8011
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    // lui V0, 0x8011
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    // addiu V1, V0, -0x494
                                    lhs = c.V0;
                                    // V1 becomes 0x8010FB6C, and the sound id is read from
                                    // V1+0x24, which is 0x8010FB90.
                                    c.V1 = c.V0 - 1172u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-1172, c.V1, lhs);
                                    // andi V0, S7, 0xFF
                                    lhs = c.S7;
                                    // A2 is S2 only when S7's low byte is set, which needs the
                                    // word at 0x801144B0 to be 1. Otherwise A2 is 0.
                                    c.V0 = c.S7 & 255u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, (ushort)255, c.V0, lhs);
                                    // beq V0, $zero
                                    if (c.V0 == 0u)
                                    {
                                        // addu A2, $zero, $zero
                                        c.A2 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                    }
                                    else
                                    {
                                        // addu A2, $zero, $zero
                                        c.A2 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                        // addu A2, S2, $zero
                                        c.A2 = c.S2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                                    }
                                    // srl V0, S0, 0x1F
                                    lhs = c.S0;
                                    // Adding the sign bit before the arithmetic shift makes A3 =
                                    // S0 / 2 round toward zero: -3 gives -1, not -2.
                                    c.V0 = c.S0 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 31, c.V0, lhs);
                                    // addu V0, S0, V0
                                    lhs = c.S0;
                                    rhs = c.V0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                                    // sra A3, V0, 0x1
                                    lhs = c.V0;
                                    c.A3 = (uint)((int)c.V0 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 1, c.A3, lhs);
                                    // addiu V0, $zero, 0x7
                                    c.V0 = 7u;
                                    // The fifth argument of AudioCmn_PlaySound, stored at SP+0x10,
                                    // is 40 when S5 is 7 and 64 otherwise. A1 = 29 is the second
                                    // argument.
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // bne S5, V0
                                    if (c.S5 != c.V0)
                                    {
                                        // addiu V0, $zero, 0x40
                                        c.V0 = 64u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        // addiu V0, $zero, 0x40
                                        c.V0 = 64u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // addiu V0, $zero, 0x28
                                        c.V0 = 40u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    // sw V0, 0x10(SP)
                                    b.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    // lw A0, 0x24(V1)
                                    c.A0 = b.ReadU32(c.V1 + 36u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 36u, c.A0);
                                    // addiu A1, $zero, 0x1D
                                    c.A1 = 29u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    // jal AudioCmn_PlaySound
                                    c.RA = 0x800796ACu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    AudioCmn_PlaySound__Fiiiii(c, m);
                                }
                            }
                        }
                        break;
                    // This target has no body of its own, and control continues after the switch.
                    case 0x800796ACu:
                        break;
                    default:
                        // Any other table word is passed to Dispatcher.Call, and this method
                        // returns right after it. Everything below the switch, including the
                        // register restore and the SP release, is skipped on that path.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // lw V0, 0x110(GP)
            c.V0 = b.ReadU32(c.GP + 272u);
            // A zero word at GP+0x110 skips the level update, the voices and the final call. The
            // same word later scales the value passed to func_8007BF3C in A1.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 272u, c.V0);
            // beq V0, $zero
            if (c.V0 == 0u)
            {
                // lui V0, 0x8011
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // lui V0, 0x8011
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw A0, 0x254(S4)
                c.A0 = b.ReadU32(c.S4 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 596u, c.A0);
                // addiu V0, V0, 0x570
                lhs = c.V0;
                c.V0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1392, c.V0, lhs);
                // sll V1, A0, 4
                lhs = c.A0;
                c.V1 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, lhs);
                // addu V1, V1, A0
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                // sll V1, V1, 4
                lhs = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, lhs);
                // addu V1, V1, V0
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                // lh V1, 0x70(V1)
                c.V1 = (uint)(short)b.ReadU16(c.V1 + 112u);
                // Record field +0x70 sets S5 and may halve S1. Values 0 or 1 give S5 = 0 and leave
                // S1 unchanged. Values 2 to 4 give S5 = 1. Values of 5 and up, and any negative
                // value, give S5 = 2. Both nonzero cases halve S1. S5 is the first stack argument
                // of func_8007BF3C.
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 112u, c.V1);
                // bltz V1
                if ((int)c.V1 < 0)
                {
                    // slti V0, V1, 0x2
                    lhs = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, lhs);
                }
                else
                {
                    // slti V0, V1, 0x2
                    lhs = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, lhs);
                    // bne V0, $zero
                    if (c.V0 != 0u)
                    {
                        // addu S5, $zero, $zero
                        c.S5 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                        goto levelReady;
                    }
                    // addu S5, $zero, $zero
                    c.S5 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    // slti V0, V1, 0x5
                    lhs = c.V1;
                    c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)5, c.V0, lhs);
                    // beq V0, $zero
                    if (c.V0 == 0u)
                    {
                        // addiu S5, $zero, 0x1
                        c.S5 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                    }
                    else
                    {
                        // addiu S5, $zero, 0x1
                        c.S5 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                        // srav S1, S1, S5
                        lhs = c.S1;
                        rhs = c.S5;
                        // The shift amount is S5, which is 1 here, so this halves S1 just as the
                        // sra on the other path does.
                        c.S1 = (uint)((int)lhs >> ((int)rhs & 31));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, (int)rhs & 31, c.S1, lhs);
                        goto levelReady;
                    }
                }
                // addiu S5, $zero, 0x2
                c.S5 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                // sra S1, S1, 0x1
                lhs = c.S1;
                c.S1 = (uint)((int)c.S1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 1, c.S1, lhs);
                levelReady:;
                // lw V0, 0x254(S4)
                c.V0 = b.ReadU32(c.S4 + 596u);
                // The per-index level word sits at 0x8013F088 + index * 4 (0x80140000 - 0xF78).
                // Index 3 uses 0x8013F094.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 596u, c.V0);
                // lui V1, 0x8014
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // addiu V1, V1, -0xF78
                lhs = c.V1;
                c.V1 = c.V1 - 3960u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3960, c.V1, lhs);
                // sll V0, V0, 2
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                // addu A1, V0, V1
                lhs = c.V0;
                rhs = c.V1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, lhs, rhs);
                // lbu V1, 0x43F(S4)
                c.V1 = b.ReadU8(c.S4 + 1087u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // lw A0, 0x0(A1)
                c.A0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                // lw A2, 0x24(SP)
                c.A2 = b.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 36u, c.A2);
                // slt V0, A0, V1
                lhs = c.A0;
                rhs = c.V1;
                // The level word moves toward the byte at car+0x43F. When rising, half the gap is
                // added, and at least 1: 10 toward 31 gives 20, and 30 toward 31 gives 31. When
                // falling, an eighth of the gap is taken off, rounded toward zero, and at least 1:
                // 100 toward 20 gives 90, and 20 toward 15 gives 19. When the two are equal,
                // nothing is written.
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                // beq V0, $zero
                if (c.V0 == 0u)
                {
                    // subu V0, V1, A0
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                }
                else
                {
                    // subu V0, V1, A0
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                    // srl V1, V0, 0x1F
                    lhs = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, lhs);
                    // addu V0, V0, V1
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    // sra V0, V0, 0x1
                    lhs = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, lhs);
                    // bgtz V0
                    if ((int)c.V0 > 0)
                    {
                        // addu V0, A0, V0
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                        goto storeLevel;
                    }
                    // addu V0, A0, V0
                    lhs = c.A0;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                    // addiu V0, A0, 0x1
                    lhs = c.A0;
                    // A gap of 1 halves to 0, so the level moves by exactly 1 instead.
                    c.V0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, lhs);
                    goto storeLevel;
                }
                // slt V0, V1, A0
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                // beq V0, $zero
                if (c.V0 == 0u)
                {
                    // subu V0, V1, A0
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                    goto levelStored;
                }
                // subu V0, V1, A0
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                // bgez V0
                if ((int)c.V0 >= 0)
                {
                    // addu V1, V0, $zero
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    // addu V1, V0, $zero
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // addiu V1, V0, 0x7
                    lhs = c.V0;
                    c.V1 = c.V0 + 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)7, c.V1, lhs);
                }
                // sra V1, V1, 0x3
                lhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, lhs);
                // bgez V1
                if ((int)c.V1 >= 0)
                {
                    // addiu V0, A0, -0x1
                    lhs = c.A0;
                    // A falling gap smaller than 8 gives a step of 0 here, so the level drops by 1
                    // instead.
                    c.V0 = c.A0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)-1, c.V0, lhs);
                }
                else
                {
                    // addiu V0, A0, -0x1
                    lhs = c.A0;
                    c.V0 = c.A0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)-1, c.V0, lhs);
                    // addu V0, A0, V1
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                }
                storeLevel:;
                // sw V0, 0x0(A1)
                b.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                levelStored:;
                // lw A0, 0x254(S4)
                c.A0 = b.ReadU32(c.S4 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 596u, c.A0);
                // lui V1, 0x8014
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // addiu V1, V1, -0xF78
                lhs = c.V1;
                c.V1 = c.V1 - 3960u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3960, c.V1, lhs);
                // sll V0, A0, 2
                lhs = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, lhs);
                // addu V0, V0, V1
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                // lw S2, 0x0(V0)
                c.S2 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0, c.S2);
                // slti V0, S2, 0x100
                lhs = c.S2;
                // S2 is the stored level, capped at 255 in the register only. The table keeps the
                // uncapped value unless it is rewritten below.
                c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)256, c.V0, lhs);
                // beq V0, $zero
                if (c.V0 != 0u)
                {
                    // addiu V0, S6, 0x28
                    lhs = c.S6;
                    // S6 is 0..150, so this factor is 40..190.
                    c.V0 = c.S6 + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)40, c.V0, lhs);
                }
                else
                {
                    // addiu V0, S6, 0x28
                    lhs = c.S6;
                    c.V0 = c.S6 + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)40, c.V0, lhs);
                    // addiu S2, $zero, 0xFF
                    c.S2 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                }
                // mult A2, V0
                lhs = c.A2;
                rhs = c.V0;
                // V1 = max(A2 * (S6 + 40) / 128, A2). A2 = 100 with S6 = 150 gives 148. With S6 =
                // 50 the product gives 70, so A2 = 100 is kept. For positive A2, any S6 below 88
                // leaves the value unchanged.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, true);
                // mflo V0
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // bgez V0
                if ((int)c.V0 >= 0)
                {
                    // addiu S3, $zero, 0x7F
                    c.S3 = 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                else
                {
                    // addiu S3, $zero, 0x7F
                    c.S3 = 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    // addu V0, V0, S3
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                }
                // sra V1, V0, 0x7
                lhs = c.V0;
                c.V1 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 7, c.V1, lhs);
                // slt V0, V1, A2
                lhs = c.V1;
                rhs = c.A2;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, lhs, rhs);
                // beq V0, $zero
                if (c.V0 != 0u)
                {
                    // addu V1, A2, $zero
                    c.V1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                }
                // addu A2, V1, $zero
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                // mult V1, S3
                lhs = c.V1;
                rhs = c.S3;
                // S3 = V1 * 127 >> 7, which lands just under V1: 148 gives 146.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, lhs, rhs, true);
                // mflo V1
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // mult S1, A2
                lhs = c.S1;
                rhs = c.A2;
                // S1 = S1 * A2 >> 7. S1 = 40 with A2 = 148 gives 46.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 6, c.HI, c.LO, lhs, rhs, true);
                // lw T0, 0x28(SP)
                c.T0 = b.ReadU32(c.SP + 40u);
                // This is the tunnel flag from SP+0x28. Inside a tunnel S0 is 0. Outside a tunnel
                // S0 is Weather_GetNumParticles, with A0 still holding the index from car+0x254.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 40u, c.T0);
                // sra S3, V1, 0x7
                lhs = c.V1;
                c.S3 = (uint)((int)c.V1 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 3, 7, c.S3, lhs);
                // mflo V0
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // bne T0, $zero
                if (c.T0 == 0u)
                {
                    // sra S1, V0, 0x7
                    lhs = c.V0;
                    c.S1 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 7, c.S1, lhs);
                    // jal Weather_GetNumParticles
                    c.RA = 0x8007980Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Weather_GetNumParticles__Fi(c, m);
                    // addu S0, V0, $zero
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                }
                else
                {
                    // sra S1, V0, 0x7
                    lhs = c.V0;
                    c.S1 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 7, c.S1, lhs);
                    // addu S0, $zero, $zero
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                // slti V0, S0, 0x80
                lhs = c.S0;
                // S0 is capped at 127, and S7 = 72 - S0/8 is passed as A2 for voice 26. S0 = 40
                // gives 67, and S0 = 127 gives 57.
                c.V0 = (uint)((int)c.S0 < 128 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)128, c.V0, lhs);
                // beq V0, $zero
                if (c.V0 != 0u)
                {
                    // sra V0, S0, 0x3
                    lhs = c.S0;
                    c.V0 = (uint)((int)c.S0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 3, c.V0, lhs);
                }
                else
                {
                    // sra V0, S0, 0x3
                    lhs = c.S0;
                    c.V0 = (uint)((int)c.S0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 3, c.V0, lhs);
                    // addiu S0, $zero, 0x7F
                    c.S0 = 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    // sra V0, S0, 0x3
                    lhs = c.S0;
                    c.V0 = (uint)((int)c.S0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 3, c.V0, lhs);
                }
                // addiu V1, $zero, 0x48
                c.V1 = 72u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // subu S7, V1, V0
                lhs = c.V1;
                rhs = c.V0;
                c.S7 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(23, 3, 2, c.S7, lhs, rhs);
                // slti V0, S1, 0x80
                lhs = c.S1;
                // S1 is capped at 127 before the global scale below.
                c.V0 = (uint)((int)c.S1 < 128 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)128, c.V0, lhs);
                // beq V0, $zero
                if (c.V0 == 0u)
                {
                    // addiu A0, $zero, 0x7F
                    c.A0 = 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    // addiu A0, $zero, 0x7F
                    c.A0 = 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // addu A0, S1, $zero
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                // lw T0, 0x70(SP)
                c.T0 = b.ReadU32(c.SP + 112u);
                // S3 becomes (S3 << 16) / fourth argument when the seventh argument (SP+0x70, in
                // the caller's area) is nonzero, or when record field +0x70 equals 11. Otherwise
                // S3 is kept as it is.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 112u, c.T0);
                // bne T0, $zero
                if (c.T0 != 0u)
                {
                    // addu S1, A0, $zero
                    c.S1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                }
                else
                {
                    // addu S1, A0, $zero
                    c.S1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                    // lui V1, 0x8011
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // lw A0, 0x254(S4)
                    c.A0 = b.ReadU32(c.S4 + 596u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 596u, c.A0);
                    // addiu V1, V1, 0x570
                    lhs = c.V1;
                    c.V1 = c.V1 + 1392u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1392, c.V1, lhs);
                    // sll V0, A0, 4
                    lhs = c.A0;
                    c.V0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, lhs);
                    // addu V0, V0, A0
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    // sll V0, V0, 4
                    lhs = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs);
                    // addu V0, V0, V1
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    // lh V1, 0x70(V0)
                    c.V1 = (uint)(short)b.ReadU16(c.V0 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 112u, c.V1);
                    // addiu V0, $zero, 0xB
                    c.V0 = 11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // bne V1, V0
                    if (c.V1 != c.V0)
                    {
                        goto pitchReady;
                    }
                }
                // lw T0, 0x64(SP)
                c.T0 = b.ReadU32(c.SP + 100u);
                // The fourth argument is read back from its spill slot, and a zero value fires the
                // break below. S3 = 146 divided by 0x20000 this way gives 73.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 100u, c.T0);
                // sll V0, S3, 0x10
                lhs = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, lhs);
                // div V0, T0
                lhs = c.V0;
                rhs = c.T0;
                if (rhs != 0u)
                {
                    if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)lhs / (int)rhs);
                        c.HI = (uint)((int)lhs % (int)rhs);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 8, c.HI, c.LO, lhs, rhs, true);
                // break on division by zero
                if (c.T0 == 0u) Bios.Break(c, m);
                // addiu AT, $zero, -0x1
                c.At = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                // bne T0, AT
                if (c.T0 != c.At)
                {
                    // lui AT, 0x8000
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    // lui AT, 0x8000
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // break on overflow
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                // mflo S3
                c.S3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(19, c.S3, c.LO);
                pitchReady:;
                // lw T0, 0x64(SP)
                c.T0 = b.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 100u, c.T0);
                // mult S6, T0
                lhs = c.S6;
                rhs = c.T0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 8, c.HI, c.LO, lhs, rhs, true);
                // mflo T0
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // bne S5, $zero
                if (c.S5 != 0u)
                {
                    // addiu A1, $zero, 0xE
                    c.A1 = 14u;
                    // A1 is 14 when S5 is nonzero or the word at 0x801144B0 is 1, and 0 otherwise.
                    // It is the second argument of func_80078D88 for voice 24 or 25.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    // addiu A1, $zero, 0xE
                    c.A1 = 14u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // lui V0, 0x8011
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lw V1, 0x44B0(V0)
                    c.V1 = b.ReadU32(c.V0 + 17584u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
                    // addiu V0, $zero, 0x1
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // bne V1, V0
                    if (c.V1 != c.V0)
                    {
                        // addu A1, $zero, $zero
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    }
                    else
                    {
                        // addu A1, $zero, $zero
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // addiu A1, $zero, 0xE
                        c.A1 = 14u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                }
                // lui V0, 0x8014
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw V0, -0x2708(V0)
                c.V0 = b.ReadU32(c.V0 - 9992u);
                // The word at 0x8013D8F8 (0x80140000 - 0x2708) scales both S1 and S0 by value/128,
                // so 64 halves them.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9992u, c.V0);
                // mult S1, V0
                lhs = c.S1;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, lhs, rhs, true);
                // mflo V1
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // mult S0, V0
                lhs = c.S0;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, lhs, rhs, true);
                // sra S1, V1, 0x7
                lhs = c.V1;
                c.S1 = (uint)((int)c.V1 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 7, c.S1, lhs);
                // mflo V0
                c.V0 = c.LO;
                // A zero S1 frees the voice instead of starting it. Voice 24 belongs to index 0,
                // and voice 25 to any other index.
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // beq S1, $zero
                if (c.S1 == 0u)
                {
                    // sra S0, V0, 0x7
                    lhs = c.V0;
                    c.S0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 7, c.S0, lhs);
                    // lw V0, 0x254(S4)
                    c.V0 = b.ReadU32(c.S4 + 596u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 596u, c.V0);
                    // bne V0, $zero
                    if (c.V0 != 0u)
                    {
                        // addiu A0, $zero, 0x19
                        c.A0 = 25u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        // addiu A0, $zero, 0x19
                        c.A0 = 25u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // addiu A0, $zero, 0x18
                        c.A0 = 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    // jal freeVoiceChannel
                    c.RA = 0x8007995Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    freeVoiceChannel__Fi(c, m);
                }
                else
                {
                    // sra S0, V0, 0x7
                    lhs = c.V0;
                    c.S0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 7, c.S0, lhs);
                    // lw V0, 0x254(S4)
                    c.V0 = b.ReadU32(c.S4 + 596u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 596u, c.V0);
                    // bne V0, $zero
                    if (c.V0 != 0u)
                    {
                        // addiu A0, $zero, 0x19
                        c.A0 = 25u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        // addiu A0, $zero, 0x19
                        c.A0 = 25u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // addiu A0, $zero, 0x18
                        c.A0 = 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    // lw A2, 0x20(SP)
                    c.A2 = b.ReadU32(c.SP + 32u);
                    // func_80078D88 gets A0 = voice, A1 = 0 or 14, A2 = the SP+0x20 value, and A3
                    // = the fourth argument. On the stack it gets S1 at SP+0x10 and the fifth
                    // argument at SP+0x14.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 32u, c.A2);
                    // lw A3, 0x64(SP)
                    c.A3 = b.ReadU32(c.SP + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 100u, c.A3);
                    // lw T0, 0x68(SP)
                    c.T0 = b.ReadU32(c.SP + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 104u, c.T0);
                    // sw S1, 0x10(SP)
                    b.WriteU32(c.SP + 16u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                    // sw T0, 0x14(SP)
                    b.WriteU32(c.SP + 20u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
                    // jal func_80078D88
                    c.RA = 0x80079938u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80078D88(c, m);
                }
                // lw V0, 0x254(S4)
                c.V0 = b.ReadU32(c.S4 + 596u);
                // Voice 26 is handled only for index 0. It is started with S7 and S0 when the word
                // at 0x801144EC is 1 and S0 is nonzero, and freed otherwise. Other indexes leave
                // it untouched.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 596u, c.V0);
                // bne V0, $zero
                if (c.V0 != 0u)
                {
                    // lui V0, 0x8011
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // lui V0, 0x8011
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // lw V1, 0x44EC(V0)
                    c.V1 = b.ReadU32(c.V0 + 17644u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17644u, c.V1);
                    // addiu V0, $zero, 0x1
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // bne V1, V0
                    if (c.V1 == c.V0)
                    {
                        // beq S0, $zero
                        if (c.S0 == 0u)
                        {
                            // addiu A0, $zero, 0x1A
                            c.A0 = 26u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            // addiu A0, $zero, 0x1A
                            c.A0 = 26u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // addu A1, $zero, $zero
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            // lw A3, 0x64(SP)
                            c.A3 = b.ReadU32(c.SP + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 100u, c.A3);
                            // addu A2, S7, $zero
                            c.A2 = c.S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
                            // sw S0, 0x10(SP)
                            b.WriteU32(c.SP + 16u, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                            // sw $zero, 0x14(SP)
                            b.WriteU32(c.SP + 20u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                            // jal func_80078D88
                            c.RA = 0x8007999Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80078D88(c, m);
                            goto voicesDone;
                        }
                    }
                    // addiu A0, $zero, 0x1A
                    c.A0 = 26u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // jal freeVoiceChannel
                    c.RA = 0x800799ACu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    freeVoiceChannel__Fi(c, m);
                }
                voicesDone:;
                // lbu V0, 0x444(S4)
                c.V0 = b.ReadU8(c.S4 + 1092u);
                // This branch runs only when byte car+0x444 is nonzero, byte car+0x441 is below
                // byte car+0x442, byte car+0x441 is not 1, and S2 is nonzero. It then reduces S3
                // and the stored level by the step held in byte car+0x444.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // beq V0, $zero
                if (c.V0 != 0u)
                {
                    // lbu V0, 0x442(S4)
                    c.V0 = b.ReadU8(c.S4 + 1090u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // lbu V1, 0x441(S4)
                    c.V1 = b.ReadU8(c.S4 + 1089u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // sltu V0, V1, V0
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V0 = (uint)(lhs < rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, lhs, rhs);
                    // beq V0, $zero
                    if (c.V0 == 0u)
                    {
                        // addiu V0, $zero, 0x1
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        // addiu V0, $zero, 0x1
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // beq V1, V0 / beq S2, $zero
                        if (c.V1 != c.V0 && c.S2 != 0u)
                        {
                            // lbu V1, 0x444(S4)
                            c.V1 = b.ReadU8(c.S4 + 1092u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // mult S3, V1
                            lhs = c.S3;
                            rhs = c.V1;
                            product = (long)(int)lhs * (long)(int)rhs;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            // S3 becomes the mean of S3 and S3 * step / divisor. The divisor is
                            // the word at offset 8 of the block whose address is stored at
                            // car+0x464, and a zero divisor fires the break. S3 = 146, step 4 and
                            // divisor 8 give (146 + 73) / 2 = 109.
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 3, c.HI, c.LO, lhs, rhs, true);
                            // lw V0, 0x464(S4)
                            c.V0 = b.ReadU32(c.S4 + 1124u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 1124u, c.V0);
                            // mflo T1
                            c.T1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                            // lw V0, 0x8(V0)
                            c.V0 = b.ReadU32(c.V0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                            // div T1, V0
                            lhs = c.T1;
                            rhs = c.V0;
                            if (rhs != 0u)
                            {
                                if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu)
                                {
                                    c.LO = 0x80000000u;
                                    c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)lhs / (int)rhs);
                                    c.HI = (uint)((int)lhs % (int)rhs);
                                }
                            }
                            if (Pgxp.CpuTracking) PgxpCpu.Div(9, 2, c.HI, c.LO, lhs, rhs, true);
                            // break on division by zero
                            if (c.V0 == 0u) Bios.Break(c, m);
                            // addiu AT, $zero, -0x1
                            c.At = 4294967295u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                            // bne V0, AT
                            if (c.V0 != c.At)
                            {
                                // lui AT, 0x8000
                                c.At = 2147483648u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            }
                            else
                            {
                                // lui AT, 0x8000
                                c.At = 2147483648u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                // break on overflow
                                if (c.T1 == c.At) Bios.Break(c, m);
                            }
                            // mflo V0
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                            // addu V0, S3, V0
                            lhs = c.S3;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                            // sra S3, V0, 0x1
                            lhs = c.V0;
                            c.S3 = (uint)((int)c.V0 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 1, c.S3, lhs);
                            // addiu V0, $zero, 0x5
                            c.V0 = 5u;
                            // Step 5 takes a quarter off S2, 4 halves it, and 3 quarters it. Steps
                            // 1 or 2 zero it, and 6 and up leave it as is. S2 = 200 gives 150,
                            // 100, 50 or 0. The result is written back over the level table entry.
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // bne V1, V0
                            if (c.V1 != c.V0)
                            {
                                // addiu V0, $zero, 0x4
                                c.V0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                // addiu V0, $zero, 0x4
                                c.V0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // sra V0, S2, 0x2
                                lhs = c.S2;
                                c.V0 = (uint)((int)c.S2 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 18, 2, c.V0, lhs);
                                // subu S2, S2, V0
                                lhs = c.S2;
                                rhs = c.V0;
                                c.S2 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 2, c.S2, lhs, rhs);
                                goto storeDamageLevel;
                            }
                            // bne V1, V0
                            if (c.V1 != c.V0)
                            {
                                // addiu V0, $zero, 0x3
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                // addiu V0, $zero, 0x3
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // sra S2, S2, 0x1
                                lhs = c.S2;
                                c.S2 = (uint)((int)c.S2 >> 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 1, c.S2, lhs);
                                goto storeDamageLevel;
                            }
                            // bne V1, V0
                            if (c.V1 != c.V0)
                            {
                                // sltiu V0, V1, 0x3
                                lhs = c.V1;
                                c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)3, c.V0, lhs);
                            }
                            else
                            {
                                // sltiu V0, V1, 0x3
                                lhs = c.V1;
                                c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)3, c.V0, lhs);
                                // sra S2, S2, 0x2
                                lhs = c.S2;
                                c.S2 = (uint)((int)c.S2 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 2, c.S2, lhs);
                                goto storeDamageLevel;
                            }
                            // beq V0, $zero
                            if (c.V0 != 0u)
                            {
                                // addu S2, $zero, $zero
                                c.S2 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                            }
                            storeDamageLevel:;
                            // lw V0, 0x254(S4)
                            c.V0 = b.ReadU32(c.S4 + 596u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 596u, c.V0);
                            // lui V1, 0x8014
                            c.V1 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // addiu V1, V1, -0xF78
                            lhs = c.V1;
                            c.V1 = c.V1 - 3960u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3960, c.V1, lhs);
                            // sll V0, V0, 2
                            lhs = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                            // addu V0, V0, V1
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            // sw S2, 0x0(V0)
                            b.WriteU32(c.V0, c.S2);
                            // On the step 6-and-up path S2 is unchanged, so this still writes back
                            // the 255 cap.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0, c.S2);
                        }
                    }
                }
                // lw V0, 0x468(S4)
                c.V0 = b.ReadU32(c.S4 + 1128u);
                // A2 = (word car+0x468 << 16) / word at offset 0xF0 of the block whose address is
                // stored at car+0x464. A zero divisor fires the break.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 1128u, c.V0);
                // lw V1, 0x464(S4)
                c.V1 = b.ReadU32(c.S4 + 1124u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 1124u, c.V1);
                // lw A0, 0x27C(S4)
                c.A0 = b.ReadU32(c.S4 + 636u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 636u, c.A0);
                // lw V1, 0xF0(V1)
                c.V1 = b.ReadU32(c.V1 + 240u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 240u, c.V1);
                // sll V0, V0, 16
                lhs = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, lhs);
                // div V0, V1
                lhs = c.V0;
                rhs = c.V1;
                if (rhs != 0u)
                {
                    if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)lhs / (int)rhs);
                        c.HI = (uint)((int)lhs % (int)rhs);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, lhs, rhs, true);
                // break on division by zero
                if (c.V1 == 0u) Bios.Break(c, m);
                // addiu AT, $zero, -0x1
                c.At = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                // bne V1, AT
                if (c.V1 != c.At)
                {
                    // lui AT, 0x8000
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    // lui AT, 0x8000
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // break on overflow
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                // mflo A2
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                // bne A0, $zero
                if (c.A0 != 0u)
                {
                    // addiu A3, $zero, 0x7F
                    c.A3 = 127u;
                    // A3 is 127 when the word at car+0x27C is nonzero. Otherwise it is S2 / 2,
                    // which stays within 127 for S2 up to 255.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }
                else
                {
                    // addiu A3, $zero, 0x7F
                    c.A3 = 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // sra A3, S2, 0x1
                    lhs = c.S2;
                    c.A3 = (uint)((int)c.S2 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 18, 1, c.A3, lhs);
                }
                // sll V0, S3, 0x3
                lhs = c.S3;
                // A1 = (GP+0x110 word * S3 * 14) >> 14. A word of 0x4000 with S3 = 109 gives 1526.
                c.V0 = c.S3 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, lhs);
                // subu V0, V0, S3
                lhs = c.V0;
                rhs = c.S3;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                // lw V1, 0x110(GP)
                c.V1 = b.ReadU32(c.GP + 272u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 272u, c.V1);
                // sll V0, V0, 1
                lhs = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, lhs);
                // mult V1, V0
                lhs = c.V1;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                // lw T0, 0x64(SP)
                c.T0 = b.ReadU32(c.SP + 100u);
                // Stack arguments for func_8007BF3C are S5 (0 to 2) at SP+0x10, the fourth
                // argument at SP+0x14, the fifth at SP+0x18 and the eighth at SP+0x1C. A0 is the
                // car index.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 100u, c.T0);
                // sw T0, 0x14(SP)
                b.WriteU32(c.SP + 20u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
                // lw T0, 0x68(SP)
                c.T0 = b.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 104u, c.T0);
                // lw V0, 0x74(SP)
                c.V0 = b.ReadU32(c.SP + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 116u, c.V0);
                // sw S5, 0x10(SP)
                b.WriteU32(c.SP + 16u, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16u, c.S5);
                // sw T0, 0x18(SP)
                b.WriteU32(c.SP + 24u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                // sw V0, 0x1C(SP)
                b.WriteU32(c.SP + 28u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                // lw A0, 0x254(S4)
                c.A0 = b.ReadU32(c.S4 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 596u, c.A0);
                // mflo T0
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // sra A1, T0, 0xE
                lhs = c.T0;
                c.A1 = (uint)((int)c.T0 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 14, c.A1, lhs);
                // jal func_8007BF3C
                c.RA = 0x80079B24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8007BF3C(c, m);
            }
        }
        // lw RA, 0x54(SP)
        c.RA = b.ReadU32(c.SP + 84u);
        // Reached both from the early exit and after the final call.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        // lw S8, 0x50(SP)
        c.FP = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 80u, c.FP);
        // lw S7, 0x4C(SP)
        c.S7 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76u, c.S7);
        // lw S6, 0x48(SP)
        c.S6 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72u, c.S6);
        // lw S5, 0x44(SP)
        c.S5 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);
        // lw S4, 0x40(SP)
        c.S4 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
        // lw S3, 0x3C(SP)
        c.S3 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
        // lw S2, 0x38(SP)
        c.S2 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        // lw S1, 0x34(SP)
        c.S1 = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        // lw S0, 0x30(SP)
        c.S0 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        // jr RA
        // addiu SP, SP, 0x58
        lhs = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, lhs);
    }
}
