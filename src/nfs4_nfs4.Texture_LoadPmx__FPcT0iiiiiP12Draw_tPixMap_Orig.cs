/*
 * Fills an output record, the pointer taken from stack slot SP+124 into S2, from an entry record
 * that is A1 itself or, when A0 is nonzero, the V0 result of func_800EBACC. Two signed 12-bit
 * fields of the entry, plus A3 and the SP+112 stack argument, give coordinates S5 and S6. The low
 * two bits of the entry choose a mode, which decides whether the palette helpers run and how
 * coordinates are scaled. Flag bits in A2 switch single helper calls on or off. Stack slots SP+24
 * to SP+52 carry values across branches, and entry fields changed along the way are written back
 * before the registers are restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory; PSMemory's typed reads
        // and writes are used from here on.
        PSMemory b = (PSMemory)m;
        uint s = c.SP;
        // After this the caller's stack arguments sit at SP+112, SP+116, SP+120 and SP+124; SP+116
        // and SP+120 are both read and rewritten below.
        c.SP = unchecked(c.SP - 96u);
        // Each emulated operation is followed by a matching PgxpCpu call, made only while
        // Pgxp.CpuTracking is on, carrying the register numbers and the before and after values;
        // the emulated result itself is computed on the preceding statement.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-96)), c.SP, s);
        c.V0 = b.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 116u, c.V0);
        c.V1 = b.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 120u, c.V1);
        // Callee-saved registers are spilled to SP+56..SP+92 before being overwritten (S0 inside
        // the branch below); the epilogue reloads them from the same offsets, so both lists must
        // stay in step.
        b.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        // S2 becomes the output record, written at byte offsets 0 to 14 near the end and at
        // halfwords +2, +6, +10 and +14 by the helper results.
        c.S2 = b.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 124u, c.S2);
        b.WriteU32(c.SP + 84u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 84u, c.S7);
        // S7 keeps the A2 flags for the whole method: bit 1 keeps the extents undiminished, bit 8
        // can force the mode to 0, and bits 2, 8, 16, 32 and 64 gate helper calls.
        c.S7 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
        b.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        // S1 holds A3 only until S5 is computed; on the palette path it is then replaced by the
        // second block pointer.
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        b.WriteU32(c.SP + 92u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92u, c.RA);
        b.WriteU32(c.SP + 88u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 88u, c.FP);
        b.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
        b.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
        b.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        b.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        // With A0 zero the entry pointer is A1 as passed; otherwise func_800EBACC is called with
        // A0 and A1 unchanged and its V0 becomes the entry pointer. S0 is spilled in both arms
        // because both overwrite it.
        if (c.A0 == 0)
        {
            b.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        }
        else
        {
            b.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // RA is loaded with a fixed return value before each call so the register state
            // matches a linked call; the caller's RA is reloaded from SP+92 on exit.
            c.RA = 2148404080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBACC(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        // A zero entry pointer skips all work; only the register restore runs.
        if (c.S0 != 0)
        {
            // Word +12 of the entry packs two signed 12-bit fields, bits 0-11 and bits 16-27; V1
            // takes the entry's first byte, whose low two bits are the mode.
            c.V0 = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            c.V1 = b.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint _as = c.V0;
            // Shifting left 4 and then arithmetically right 20 isolates bits 16-27 with sign
            // extension; for word 0x00200FFF this gives 32, while the shift pair below gives -1
            // from bits 0-11. Both are saved (SP+36, SP+32) so the word can be rebuilt at the end.
            c.T0 = unchecked(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 4, c.T0, _as);
            uint by = c.T0;
            c.T0 = (uint)((int)c.T0 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 20, c.T0, by);
            uint _do = c.V1;
            // S4 is the mode, 0 to 3; mode 2 skips the palette steps and any other value takes
            // them.
            c.S4 = c.V1 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 3, 3, c.S4, _do);
            uint _if = c.V0;
            c.V0 = unchecked(c.V0 << 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 20, c.V0, _if);
            uint _in = c.V0;
            c.V0 = (uint)((int)c.V0 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 20, c.V0, _in);
            b.WriteU32(c.SP + 36u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 36u, c.T0);
            b.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            // The mode is stored before flag 8 can clear S4, so the later SP+48 check sees the
            // unmodified mode.
            b.WriteU32(c.SP + 48u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            // Halfwords +4 and +6 are saved to SP+40 and SP+44 and written back at the end,
            // because the A3 == -1 path overwrites both with 1.
            c.T0 = (uint)(short)b.ReadU16(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 4u, c.T0);
            b.WriteU32(c.SP + 40u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 40u, c.T0);
            c.T0 = (uint)(short)b.ReadU16(c.S0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 6u, c.T0);
            uint _is = c.S7;
            c.V0 = c.S7 & 8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 8, c.V0, _is);
            // Flag 8 forces mode 1 or 3 to 0 for the rest of the method, which changes the count
            // written into the second block, the mode passed to helpers and GetTPage_nfs4, and the
            // coordinate scaling; mode 1 with flag 8 scales by 4 instead of 2.
            if (c.V0 == 0)
            {
                b.WriteU32(c.SP + 44u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 44u, c.T0);
            }
            else
            {
                b.WriteU32(c.SP + 44u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 44u, c.T0);
                if (c.S4 != 0)
                {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                }
            }
            c.V1 = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
            uint on = c.V1;
            // SP+28 becomes 1 exactly when bit 0x4000 of word +12 is set, since unsigned 0 < x is
            // a nonzero test; it picks the corner order used when the output bytes are written.
            c.V0 = c.V1 & 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)16384), c.V0, on);
            uint or = 0u;
            uint acc = c.V0;
            c.V0 = or < acc ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, or, acc);
            b.WriteU32(c.SP + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // With A3 not -1, S5 is the low field plus A3 and S6 is the high field plus the stack
            // argument at SP+112; a low field of 16 and A3 of 100 give S5 = 116. With A3 == -1, S5
            // is 0, S6 is 160, and entry halfwords +4 and +6 become 1, so the extents read at L1
            // are 1.
            if (c.S1 != c.V0)
            {
                uint add = c.V1;
                c.V0 = unchecked(c.V1 << 20);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 20, c.V0, add);
            }
            else
            {
                uint and = c.V1;
                c.V0 = unchecked(c.V1 << 20);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 20, c.V0, and);
                c.S5 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.S6 = 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU16(c.S0 + 4u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
                b.WriteU16(c.S0 + 6u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6u, c.V0);
                goto L1;
            }
            uint cue = c.V0;
            c.V0 = (uint)((int)c.V0 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 20, c.V0, cue);
            uint dir = c.V0;
            uint emm = c.S1;
            c.S5 = dir + emm;
            if (Pgxp.CpuTracking) PgxpCpu.Add(21, 2, 17, c.S5, dir, emm);
            uint emn = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, emn);
            c.V1 = b.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 112u, c.V1);
            uint emo = c.V0;
            c.V0 = (uint)((int)c.V0 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 20, c.V0, emo);
            uint emp = c.V0;
            uint emq = c.V1;
            c.S6 = emp + emq;
            if (Pgxp.CpuTracking) PgxpCpu.Add(22, 2, 3, c.S6, emp, emq);
            L1:
            c.T0 = (uint)(short)b.ReadU16(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 4u, c.T0);
            uint emr = c.S7;
            c.V0 = c.S7 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 1, c.V0, emr);
            b.WriteU32(c.SP + 24u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24u, c.T0);
            c.FP = (uint)(short)b.ReadU16(c.S0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(30, c.S0 + 6u, c.FP);
            if (c.V0 != 0)
            {
                // V0 is 2 on both arms; it is the mode value compared against next.
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint ems = c.T0;
                c.T0 = unchecked(c.T0 - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(-1)), c.T0, ems);
                b.WriteU32(c.SP + 24u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                uint emt = c.FP;
                c.FP = unchecked(c.FP - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)(-1)), c.FP, emt);
            }
            // Mode 2 goes straight to the Texture_Vramcf call after this block, with zero as A3
            // and as the stack argument; other modes run the palette block.
            if (c.S4 == c.V0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The entry's first word shifted right 8 with sign is a byte offset from the entry
                // to a second block, held in S1; word 0x00012001 gives offset 0x120 and mode 1.
                c.V0 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                uint emu = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, emu);
                uint emv = c.S0;
                uint emw = c.V0;
                c.S1 = emv + emw;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 16, 2, c.S1, emv, emw);
                // Halfword S1+4 is saved in SP+52 and restored after Texture_Vramcf. In between it
                // holds 16 for mode 0 or 256 otherwise and is read back as the count argument of
                // the TextureProcess calls; SP+52 also feeds Texture_CopyPalette.
                c.T0 = (uint)(short)b.ReadU16(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S1 + 4u, c.T0);
                if (c.S4 != 0)
                {
                    b.WriteU32(c.SP + 52u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 52u, c.T0);
                }
                else
                {
                    b.WriteU32(c.SP + 52u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 52u, c.T0);
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L2;
                }
                c.V0 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                L2:
                b.WriteU16(c.S1 + 4u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4u, c.V0);
                uint emx = c.S7;
                // Texture_CheckForSharedPalette gets flag 64, the address S1+16 (kept in S3), the
                // output record and the mode; a nonzero result skips the lookup and helper calls
                // and goes straight to the flag 32 test.
                c.A0 = c.S7 & 64;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 23, 64, c.A0, emx);
                uint emy = c.S1;
                c.S3 = c.S1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 17, 16, c.S3, emy);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.A3 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                c.RA = 2148404372u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_CheckForSharedPalette__FiPcP12Draw_tPixMapi(c, m);
                if (c.V0 != 0)
                {
                    uint emz = c.S7;
                    c.V0 = c.S7 & 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 32, c.V0, emz);
                }
                else
                {
                    uint ena = c.S7;
                    c.V0 = c.S7 & 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 32, c.V0, ena);
                    // The stack argument at SP+116 selects how SP+116 and SP+120 are filled: -1
                    // calls Texture_GetClutId with the addresses of both slots, -3 calls
                    // TextureProcess_DepthColorCluts and stores its result at halfword S2+10, -2
                    // sets SP+116 to 0, SP+120 to 160 and the count to 1, and any other value
                    // leaves them as passed.
                    c.V1 = b.ReadU32(c.SP + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 116u, c.V1);
                    c.V0 = 0xffffffffu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        // The -3 constant is loaded on both arms for the following comparison.
                        c.V0 = 4294967293u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294967293u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        uint enb = c.SP;
                        c.A1 = c.SP + 116u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 116, c.A1, enb);
                        uint enc = c.SP;
                        c.A2 = c.SP + 120u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 120, c.A2, enc);
                        c.RA = 2148404412u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // After the call, only the flag 2 test is prepared before jumping to L4.
                        Texture_GetClutId__FiPiT1(c, m);
                        uint end = c.S7;
                        c.V0 = c.S7 & 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 2, c.V0, end);
                        goto L4;
                    }
                    // Values other than -1 and -3 reach this test with -2 loaded for the next
                    // comparison.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 4294967294u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294967294u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A1 = (uint)(short)b.ReadU16(c.S1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 4u, c.A1);
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.RA = 2148404440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        TextureProcess_DepthColorCluts__FPci(c, m);
                        b.WriteU16(c.S2 + 10u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 10u, c.V0);
                        goto L3;
                    }
                    if (c.V1 != c.V0)
                    {
                        uint ene = c.S7;
                        c.V0 = c.S7 & 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 2, c.V0, ene);
                        goto L4;
                    }
                    uint enf = c.S7;
                    c.V0 = c.S7 & 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 2, c.V0, enf);
                    c.V0 = 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 120u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 120u, c.V0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 116u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 116u, 0u);
                    b.WriteU16(c.S1 + 4u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4u, c.V0);
                    L3:
                    uint eng = c.S7;
                    c.V0 = c.S7 & 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 2, c.V0, eng);
                    L4:
                    if (c.V0 == 0)
                    {
                        uint enh = c.S7;
                        c.V0 = c.S7 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 8, c.V0, enh);
                    }
                    else
                    {
                        uint eni = c.S7;
                        c.V0 = c.S7 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 8, c.V0, eni);
                        c.A1 = (uint)(short)b.ReadU16(c.S1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 4u, c.A1);
                        uint enj = c.S1;
                        c.A0 = c.S1 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, enj);
                        c.RA = 2148404500u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        TextureProcess_TransColorCheck__FPci(c, m);
                        uint enk = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, enk);
                        b.WriteU16(c.S2 + 14u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 14u, c.V0);
                        uint enl = c.S7;
                        c.V0 = c.S7 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 8, c.V0, enl);
                    }
                    // With flag 8 and a nonzero mode at SP+48, Texture_CopyPalette runs only if
                    // the word at GP+5552 is nonzero, taking the saved count and the two slot
                    // values. Regardless of that word, flag 16 then calls Texture_ColorCarPalette
                    // with S1+16 as both pointer arguments and 16.
                    if (c.V0 != 0)
                    {
                        c.T0 = b.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 48u, c.T0);
                        if (c.T0 != 0)
                        {
                            c.V0 = b.ReadU32(c.GP + 5552u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5552u, c.V0);
                            if (c.V0 == 0)
                            {
                                uint enm = c.S7;
                                c.V0 = c.S7 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 16, c.V0, enm);
                            }
                            else
                            {
                                uint enn = c.S7;
                                c.V0 = c.S7 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 16, c.V0, enn);
                                c.A2 = b.ReadU32(c.SP + 116u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 116u, c.A2);
                                c.A3 = b.ReadU32(c.SP + 120u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 120u, c.A3);
                                c.A1 = b.ReadU32(c.SP + 52u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 52u, c.A1);
                                uint eno = c.S1;
                                c.A0 = c.S1 + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, eno);
                                c.RA = 2148404572u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Texture_CopyPalette__FPciii(c, m);
                                uint enp = c.S7;
                                c.V0 = c.S7 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 16, c.V0, enp);
                            }
                            if (c.V0 == 0)
                            {
                                uint enq = c.S1;
                                c.A0 = c.S1 + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, enq);
                            }
                            else
                            {
                                uint enr = c.S1;
                                c.A0 = c.S1 + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, enr);
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                                c.A2 = 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.RA = 2148404596u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Texture_ColorCarPalette__FPcT0i(c, m);
                            }
                        }
                    }
                    // A negative SP+116 stores 0xFFFF at halfword S2+2; otherwise GetClut_nfs4 is
                    // called with SP+116 and SP+120 and its result is stored there. After the -2
                    // case this is GetClut_nfs4(0, 160).
                    c.A0 = b.ReadU32(c.SP + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                    if ((int)c.A0 < 0)
                    {
                        uint ens = 0u;
                        c.V0 = 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, ens);
                    }
                    else
                    {
                        uint ent = 0u;
                        c.V0 = 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, ent);
                        c.A1 = b.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 120u, c.A1);
                        c.RA = 2148404624u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        GetClut_nfs4(c, m);
                        b.WriteU16(c.S2 + 2u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2u, c.V0);
                        goto L5;
                    }
                    b.WriteU16(c.S2 + 2u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2u, c.V0);
                    L5:
                    uint enu = c.S7;
                    c.V0 = c.S7 & 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 64, c.V0, enu);
                    // Flag 64, the same bit passed to Texture_CheckForSharedPalette, calls
                    // Texture_AddSharedPalette with S1+16, the output record and the mode; the
                    // flag 32 value prepared after it selects the Vramcf arguments.
                    if (c.V0 == 0)
                    {
                        uint env = c.S1;
                        c.A0 = c.S1 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, env);
                    }
                    else
                    {
                        uint enw = c.S1;
                        c.A0 = c.S1 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, enw);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                        c.RA = 2148404660u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Texture_AddSharedPalette__FPcP12Draw_tPixMapi(c, m);
                    }
                    uint enx = c.S7;
                    c.V0 = c.S7 & 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 32, c.V0, enx);
                }
                // Flag 32 passes -1 as A3 and in the outgoing stack slot SP+16; without it, the
                // current SP+116 and SP+120 values go there. A0, A1 and A2 are the entry and
                // coordinates S5 and S6 in both cases.
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.V0 = 0xffffffffu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    c.A3 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                    goto L6;
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                c.A3 = b.ReadU32(c.SP + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 116u, c.A3);
                c.V0 = b.ReadU32(c.SP + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 120u, c.V0);
                c.A2 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                L6:
                c.RA = 2148404724u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_Vramcf__FP8shapetbliiii(c, m);
                // Writes back the second block's halfword +4 saved before the count overwrote it;
                // ReadU16 zero-extends, but only 16 bits are stored.
                c.T0 = b.ReadU16(c.SP + 52u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 52u, c.T0);
                b.WriteU16(c.S1 + 4u, unchecked((ushort)c.T0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S1 + 4u, c.T0);
                goto L7;
            }
            // Mode 2 path: zero for both A3 and the outgoing stack slot.
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.A2 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148404756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Texture_Vramcf__FP8shapetbliiii(c, m);
            L7:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148404764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result of Texture_GetTranslucencyMode on the entry becomes A1 of GetTPage_nfs4,
            // with the mode as A0 and S5, S6 as A2, A3; its result lands at halfword S2+6.
            Texture_GetTranslucencyMode__FP8shapetbl(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            c.A3 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
            c.RA = 2148404784u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTPage_nfs4(c, m);
            b.WriteU16(c.S2 + 6u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2+ 6u, c.V0);
            // A0 becomes the remainder of S5 by 64, rounded toward zero: negatives get 63 added
            // before the shift. S5 = 200 gives 200 - 192 = 8; S5 = -10 gives quotient 0 and
            // remainder -10.
            if ((int)c.S5 >= 0)
            {
                c.V0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
            }
            else
            {
                c.V0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
                uint eny = c.S5;
                c.V0 = c.S5 + 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, 63, c.V0, eny);
            }
            uint enz = c.V0;
            c.A0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 6, c.A0, enz);
            uint eoa = c.A0;
            c.V0 = unchecked(c.A0 << 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 6, c.V0, eoa);
            uint eob = c.S5;
            uint eoc = c.V0;
            c.A0 = eob - eoc;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 21, 2, c.A0, eob, eoc);
            // Same remainder by 256 for S6, with 255 added to negatives; S6 = 300 gives 44.
            if ((int)c.S6 >= 0)
            {
                c.V0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
            }
            else
            {
                c.V0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                uint eod = c.S6;
                c.V0 = c.S6 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 255, c.V0, eod);
            }
            uint eoe = c.V0;
            c.A1 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 8, c.A1, eoe);
            uint eof = c.A1;
            c.V0 = unchecked(c.A1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, eof);
            // Mode 0 multiplies the first remainder by 4, and mode 1 in the next test by 2; modes
            // 2 and 3 leave it as is. S5 = 200 gives 32 in mode 0 and 16 in mode 1.
            if (c.S4 != 0)
            {
                uint eog = c.S6;
                uint eoh = c.V0;
                c.A1 = eog - eoh;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 22, 2, c.A1, eog, eoh);
            }
            else
            {
                uint eoi = c.S6;
                uint eoj = c.V0;
                c.A1 = eoi - eoj;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 22, 2, c.A1, eoi, eoj);
                uint eok = c.A0;
                c.A0 = unchecked(c.A0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, eok);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S4 == c.V0)
            {
                uint eol = c.V0;
                uint eom = c.A0;
                c.A0 = unchecked(eom << ((int)eol & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)eol & 31, c.A0, eom);
            }
            // Four byte pairs go to offsets 0/1, 4/5, 8/9 and 12/13 of the output record, with w
            // from SP+24 and h from FP. Each byte keeps only the low 8 bits, so 250 + 10 wraps to
            // 4. With bit 0x4000 clear the order is (A0,A1), (A0+w,A1), (A0,A1+h), (A0+w,A1+h).
            c.T0 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 28u, c.T0);
            if (c.T0 == 0)
            {
                uint eon = c.A1;
                uint eoo = c.FP;
                c.V1 = eon + eoo;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 30, c.V1, eon, eoo);
            }
            else
            {
                // With bit 0x4000 set the order is (A0,A1+h), (A0,A1), (A0+w,A1+h), (A0+w,A1): the
                // same four corners, each moved one step around the rectangle.
                uint eop = c.A1;
                uint eoq = c.FP;
                c.V1 = eop + eoq;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 30, c.V1, eop, eoq);
                b.WriteU8(c.S2, unchecked((byte)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.A0);
                b.WriteU8(c.S2 + 1u, unchecked((byte)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 1u, c.V1);
                b.WriteU8(c.S2 + 4u, unchecked((byte)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 4u, c.A0);
                b.WriteU8(c.S2 + 5u, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, c.A1);
                c.T0 = b.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24u, c.T0);
                uint eor = c.A0;
                uint eos = c.T0;
                c.V0 = eor + eos;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, eor, eos);
                b.WriteU8(c.S2 + 8u, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 8u, c.V0);
                b.WriteU8(c.S2 + 9u, unchecked((byte)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9u, c.V1);
                b.WriteU8(c.S2 + 12u, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 12u, c.V0);
                b.WriteU8(c.S2 + 13u, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 13u, c.A1);
                goto L8;
            }
            b.WriteU8(c.S2, unchecked((byte)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.A0);
            b.WriteU8(c.S2 + 1u, unchecked((byte)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 1u, c.A1);
            c.T0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24u, c.T0);
            uint eot = c.A1;
            uint eou = c.FP;
            c.V0 = eot + eou;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 30, c.V0, eot, eou);
            uint eov = c.A0;
            uint eow = c.T0;
            c.V1 = eov + eow;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 8, c.V1, eov, eow);
            b.WriteU8(c.S2 + 4u, unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 4u, c.V1);
            b.WriteU8(c.S2 + 5u, unchecked((byte)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, c.A1);
            b.WriteU8(c.S2 + 8u, unchecked((byte)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 8u, c.A0);
            b.WriteU8(c.S2 + 9u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9u, c.V0);
            b.WriteU8(c.S2 + 12u, unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 12u, c.V1);
            b.WriteU8(c.S2 + 13u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 13u, c.V0);
            L8:
            c.A0 = 4026531840u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint eox = c.A0;
            c.A0 = c.A0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)65535), c.A0, eox);
            // Entry halfwords +4 and +6 get the values saved at the start, undoing the 1s of the
            // A3 == -1 path.
            c.T0 = b.ReadU16(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 40u, c.T0);
            c.V1 = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
            c.V0 = 4294963200u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.S0 + 4u, unchecked((ushort)c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S0 + 4u, c.T0);
            c.T0 = b.ReadU16(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 44u, c.T0);
            b.WriteU16(c.S0 + 6u, unchecked((ushort)c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S0 + 6u, c.T0);
            c.T0 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 32u, c.T0);
            uint eoy = c.V1;
            uint eoz = c.V0;
            // 4294963200 clears bits 0-11, refilled from the low field saved at SP+32; the mask in
            // A0 then clears bits 16-27, refilled from SP+36 shifted left 16. Bits 12-15 and 28-31
            // keep their current contents, and a saved -1 masked by 4095 yields 0xFFF again.
            c.V1 = eoy & eoz;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, eoy, eoz);
            uint epa = c.T0;
            c.V0 = c.T0 & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, unchecked((ushort)4095), c.V0, epa);
            uint epb = c.V1;
            uint epc = c.V0;
            c.V1 = epb | epc;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, epb, epc);
            c.T0 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 36u, c.T0);
            uint epd = c.V1;
            uint epe = c.A0;
            c.V1 = epd & epe;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, epd, epe);
            uint epf = c.T0;
            c.V0 = c.T0 & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, unchecked((ushort)4095), c.V0, epf);
            uint epg = c.V0;
            c.V0 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, epg);
            uint eph = c.V1;
            uint epi = c.V0;
            c.V1 = eph | epi;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, eph, epi);
            b.WriteU32(c.S0 + 12u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 12u, c.V1);
        }
        // Reloads the registers spilled in the prologue and releases the 96-byte frame.
        c.RA = b.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        c.FP = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 88u, c.FP);
        c.S7 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84u, c.S7);
        c.S6 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        c.S5 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        c.S4 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        c.S3 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        uint epj = c.SP;
        c.SP = unchecked(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, epj);
    }
}
