/*
 * Runs a two-stage memory-card load on the emulated CPU context and returns its status in V0. The
 * first MemCardReadFile call is awaited through MemCardSync and checked by iMCRD_HandleError. On
 * success, halfword text at S2+0x30 may be converted to bytes, and up to three blocks listed at
 * S2+0x230 get header fields written. An optional second read follows, awaited and checked the
 * same way. The two reads share state only through fixed memory: the block at 0x80053458, kept in
 * S2 throughout, and the block at 0x800531F8. When Pgxp.CpuTracking is on, each register and
 * memory step is also reported to PgxpCpu with the register numbers it touches.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes A0 from the caller and keeps it in S7 as the third argument of both error checks.
    /// Returns V0 = 0xF on full success, 0x10 when the second read call returns zero, or whatever
    /// nonzero value iMCRD_HandleError gives. Every exit goes through L11, which restores RA and
    /// S0–S7 from the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iMCRD_DoFileLoad_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // Reserves a 0x48-byte frame. RA and S0–S7 are saved at SP+0x20..0x40, SP+0x10 is the
        // fifth-argument slot for calls, and SP+0x18/0x1C are two words whose addresses are handed
        // to MemCardSync.
        uint _tSP = c.SP;
        c.SP -= 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFB8), c.SP, _tSP);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 0x28, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
        var _t0 = c.V0;
        // S2 becomes 0x80050000 + 0x3458 = 0x80053458 and stays fixed for the whole method, so
        // every S2+offset below names the same block.
        c.S2 = c.V0 + 0x3458;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)0x3458, c.S2, _t0);
        mem.WriteU32(c.SP + 0x40, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        mem.WriteU32(c.SP + 0x3C, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x3C, c.S7);
        mem.WriteU32(c.SP + 0x38, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x38, c.S6);
        mem.WriteU32(c.SP + 0x34, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x34, c.S5);
        mem.WriteU32(c.SP + 0x30, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x30, c.S4);
        mem.WriteU32(c.SP + 0x2C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x2C, c.S3);
        mem.WriteU32(c.SP + 0x24, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
        mem.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
        c.V0 = mem.ReadU32(c.S2 + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x1C, c.V0);
        // The first read is skipped, jumping straight to L0, only when both the word at S2+0x1C
        // and the word at S2+0x230 are zero. Both branches copy A0 into S7 first, so S7 is set on
        // every path.
        if (c.V0 != 0)
        {
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        }
        else
        {
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            c.V0 = mem.ReadU32(c.S2 + 0x230);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x230, c.V0);
            if (c.V0 == 0) goto L0;
        }
        var _t1 = c.S2;
        c.A1 = c.S2 + 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)0x4, c.A1, _t1);
        var _t2 = c.S2;
        c.A2 = c.S2 + 0x2C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, (short)0x2C, c.A2, _t2);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        var _t3 = c.S2;
        // S0 = 0x80053458 − 0x260 = 0x800531F8, the same block the second read loads into S0 at
        // L0. Its word at +0x3C is the first argument of both reads.
        c.V0 = c.S2 - 0x260;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)0xFDA0), c.V0, _t3);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.A0 = mem.ReadU32(c.S0 + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x3C, c.A0);
        c.V0 = 0x200;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Four arguments travel in A0–A3, so the fifth (0x200 here) goes in the stack slot at
        // SP+0x10.
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.RA = 0x8004FD00;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.MemCardReadFile(c, m);
        // The read call's result is parked at SP+0x1C. That word's address is passed to
        // MemCardSync, and it is reloaded later as A1 for the error check.
        mem.WriteU32(c.SP + 0x1C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // Wait loop: MemCardSync is called with A0 = 1 and the addresses SP+0x18 and SP+0x1C until
        // it returns nonzero. Each pass that gets zero calls the function pointer at
        // 0x800531F8+0x28 with A0 = 3, then VSync_nfs4(0), then restores A0 to 1 for the next
        // poll.
        while (true)
        {
            // Interrupts.Poll opens each pass of every loop here, so a long wait never goes
            // without it.
            Interrupts.Poll(c, m);
            var _t4 = c.SP;
            c.A1 = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, c.A1, _t4);
            var _t5 = c.SP;
            c.A2 = c.SP + 0x1C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x1C, c.A2, _t5);
            c.RA = 0x8004FD14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardSync(c, m);
            if (c.V0 != 0)
            {
                c.A0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                break;
            }
            c.A0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = mem.ReadU32(c.S0 + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x28, c.V0);
            c.RA = 0x8004FD2C;
            // Indirect call: Dispatcher.Call jumps to the address just loaded into V0, with RA set
            // to the point where execution resumes.
            Dispatcher.Call(c, m, c.V0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8004FD34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.VSync_nfs4(c, m);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // A1 is reloaded from memory rather than kept in a register, because that word's address
        // was given to MemCardSync.
        c.A1 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x1C, c.A1);
        c.A2 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
        c.RA = 0x8004FD48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iMCRD_HandleError(c, m);
        // Any nonzero result from the error check ends the method with that value still in V0.
        if (c.V0 != 0) goto L11;
        c.V0 = mem.ReadU32(c.S2 + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x1C, c.V0);
        // The text pass runs only when the word at S2+0x1C is nonzero. That word is used as a
        // destination byte pointer.
        if (c.V0 == 0)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Reads the i-th halfword at S2+0x30+2i, sign-extended, and passes it to
                // sjis2ascii. The low byte of the result is stored at (word at S2+0x1C)+i.
                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0x30);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 0x30, c.A0);
                c.RA = 0x8004FD70;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sjis2ascii(c, m);
                // The destination pointer is re-read from S2+0x1C on every pass instead of being
                // held in a register.
                c.V1 = mem.ReadU32(c.S2 + 0x1C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x1C, c.V1);
                var _t6 = c.V1;
                var _t7 = c.S1;
                c.V1 = _t6 + _t7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, _t6, _t7);
                mem.WriteU8(c.V1, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                var _t8 = c.V0;
                c.V0 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, _t8);
                // The loop ends only after a converted byte of zero has been stored, so the output
                // is zero-terminated. Nothing else bounds its length.
                if (c.V0 == 0)
                {
                    var _tPhi = c.S0;
                    c.S0 = c.S0 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x2, c.S0, _tPhi);
                    break;
                }
                var _t9 = c.S0;
                c.S0 = c.S0 + 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x2, c.S0, _t9);
                var _t10 = c.S1;
                c.S1 = c.S1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)0x1, c.S1, _t10);
            }
        }
        // Constants for the block loop: S6 = 1 and S4 = 0x10 are halfword values. S3 = 0xF000FFFF
        // and S5 = 0xFFFFF000 are masks; applied together they keep only the bits 0xF000F000.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.S6 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.S4 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.S3 = 0xF0000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        var _t11 = c.S3;
        c.S3 = c.S3 | 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)0xFFFF, c.S3, _t11);
        c.S5 = 0xFFFFF000;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        var _t12 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, _t12);
        // Handles at most three blocks: S1 runs 0, 1, 2, and the block pointer is the word at
        // S2+0x230+4·S1. A zero pointer jumps to L0, leaving the remaining blocks untouched.
        while (true)
        {
            Interrupts.Poll(c, m);
            var _t13 = c.S2;
            var _t14 = c.V0;
            c.V0 = _t13 + _t14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, _t13, _t14);
            c.S0 = mem.ReadU32(c.V0 + 0x230);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 0x230, c.S0);
            if (c.S0 == 0) goto L0;
            // Picks the first blockmove's A0 by index: S2+0xAC for 0, S2+0x12C for 1, and S2+0x1AC
            // for 2. These are 0x80 apart, matching the 0x80 passed in A2.
            if (c.S1 == 0)
            {
                var _t15 = c.S2;
                c.A0 = c.S2 + 0xAC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)0xAC, c.A0, _t15);
            }
            else
            {
                var _t16 = c.S2;
                c.A0 = c.S2 + 0xAC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)0xAC, c.A0, _t16);
                if (c.S1 == c.S6)
                {
                    var _t17 = c.S2;
                    c.A0 = c.S2 + 0x12C;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)0x12C, c.A0, _t17);
                }
                else
                {
                    var _t18 = c.S2;
                    c.A0 = c.S2 + 0x1AC;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)0x1AC, c.A0, _t18);
                }
            }
            // blockmove gets A0 = the chosen area, A1 = block+0x10, and A2 = 0x80.
            var _t19 = c.S0;
            c.A1 = c.S0 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)0x10, c.A1, _t19);
            c.A2 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8004FDEC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
            c.A0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8004FDF4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.shapetype(c, m);
            var _t20 = c.S2;
            c.A0 = c.S2 + 0x8C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)0x8C, c.A0, _t20);
            // The byte from shapetype(4) is stored at the block's start. The whole first word is
            // then rewritten as (byte & 0xFF) | 0x9000; for example, 0x05 gives 0x9005.
            mem.WriteU8(c.S0, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
            var _t21 = c.V0;
            c.V1 = c.V0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)0xFF, c.V1, _t21);
            c.A2 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = mem.ReadU32(c.S0 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xC, c.V0);
            var _t22 = c.V1;
            c.V1 = c.V1 | 0x9000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x9000, c.V1, _t22);
            mem.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
            var _t23 = c.V1;
            // Arithmetic shift right by 8 of (byte | 0x9000) is always 0x90 for any byte, so the
            // block pointer moves on by 144 bytes.
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _t23);
            // First header: halfwords +4 and +6 = 0x10, +8 and +0xA = 0.
            mem.WriteU16(c.S0 + 0x6, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + 0x6, c.S4);
            mem.WriteU16(c.S0 + 0x4, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + 0x4, c.S4);
            mem.WriteU16(c.S0 + 0xA, (ushort)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0xA, 0);
            mem.WriteU16(c.S0 + 0x8, (ushort)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x8, 0);
            var _t24 = c.V0;
            var _t25 = c.S3;
            // The word at +0xC is masked with 0xF000FFFF and then 0xFFFFF000, so 0x12345678
            // becomes 0x10005000.
            c.V0 = _t24 & _t25;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, _t24, _t25);
            var _t26 = c.V0;
            var _t27 = c.S5;
            c.V0 = _t26 & _t27;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 21, c.V0, _t26, _t27);
            mem.WriteU32(c.S0 + 0xC, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xC, c.V0);
            var _t28 = c.S0;
            var _t29 = c.V1;
            c.S0 = _t28 + _t29;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, _t28, _t29);
            var _t30 = c.S0;
            // Second blockmove reuses A0 = S2+0x8C (set before the header writes) for every block,
            // with A1 = new pointer+0x10 and A2 = 0x20.
            c.A1 = c.S0 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)0x10, c.A1, _t30);
            c.RA = 0x8004FE3C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
            c.A0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8004FE44;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // cluttype(0x10) supplies the low byte of this header's first word. Its halfwords are
            // +4 = 0x10, +6 = 1, and +8 and +0xA = 0.
            nfs4_nfs4.cluttype(c, m);
            mem.WriteU8(c.S0, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
            var _t31 = c.V0;
            c.V1 = c.V0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)0xFF, c.V1, _t31);
            c.V0 = mem.ReadU32(c.S0 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xC, c.V0);
            var _t32 = c.S1;
            c.S1 = c.S1 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)0x1, c.S1, _t32);
            mem.WriteU16(c.S0 + 0x4, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + 0x4, c.S4);
            mem.WriteU16(c.S0 + 0x6, (ushort)c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 0x6, c.S6);
            mem.WriteU16(c.S0 + 0xA, (ushort)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0xA, 0);
            mem.WriteU16(c.S0 + 0x8, (ushort)0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x8, 0);
            mem.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
            var _t33 = c.V0;
            var _t34 = c.S3;
            c.V0 = _t33 & _t34;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, _t33, _t34);
            var _t35 = c.V0;
            var _t36 = c.S5;
            c.V0 = _t35 & _t36;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 21, c.V0, _t35, _t36);
            // The same two-mask step as the first header clears everything but bits 0xF000F000 of
            // the word at +0xC.
            mem.WriteU32(c.S0 + 0xC, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xC, c.V0);
            var _t37 = c.S1;
            // The counter is incremented before this test, so the loop stops after index 2 has
            // been processed.
            c.V0 = (int)c.S1 < 3 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)0x3, c.V0, _t37);
            if (c.V0 == 0) break;
            var _t38 = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, _t38);
        }
        var _t39 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, _t39);
    // Reached from three places: directly when the first read is skipped, from a zero block
    // pointer, or after all three blocks are done. The second read runs only if the word at
    // S2+0x20 is nonzero.
    L0:
        c.V1 = mem.ReadU32(c.S2 + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x20, c.V1);
        if (c.V1 == 0)
        {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var _t40 = c.V0;
            // S0 = 0x80050000 + 0x31F8 = 0x800531F8, the same block whose +0x3C word fed the first
            // read.
            c.S0 = c.V0 + 0x31F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0x31F8), c.S0, _t40);
            c.A0 = mem.ReadU32(c.S0 + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x3C, c.A0);
            // Second read arguments: A1 = S2+4 as before, A2 = the word at S2+0x22C, and A3 = the
            // word at S2+0x24 plus 0x200. The fifth argument, at SP+0x10, is the nonzero word from
            // S2+0x20.
            c.A2 = mem.ReadU32(c.S2 + 0x22C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 0x22C, c.A2);
            c.A3 = mem.ReadU32(c.S2 + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 0x24, c.A3);
            var _t41 = c.S2;
            c.A1 = c.S2 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)0x4, c.A1, _t41);
            mem.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
            var _t42 = c.A3;
            c.A3 = c.A3 + 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)0x200, c.A3, _t42);
            c.RA = 0x8004FEB0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardReadFile(c, m);
            // A zero return is handled here, unlike the first read, whose result is only stored.
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 0x1C, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
            }
            else
            {
                // Zero result: stores 0 at SP+0x1C, sets the word at 0x800531F8+0x34 to 1, and
                // leaves with V0 = 0x10.
                mem.WriteU32(c.SP + 0x1C, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 0x34, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x34, c.V0);
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L11;
            }
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // This wait loop calls MemCardSync with A0 = 0 and has no callback or VSync_nfs4
            // between polls.
            while (true)
            {
                Interrupts.Poll(c, m);
                var _t43 = c.SP;
                c.A1 = c.SP + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, c.A1, _t43);
                var _t44 = c.SP;
                c.A2 = c.SP + 0x1C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x1C, c.A2, _t44);
                c.RA = 0x8004FED8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.MemCardSync(c, m);
                if (c.V0 != 0) break;
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // The error check gets the same A0 = 3 and S7 as after the first read, with A1
            // reloaded from SP+0x1C.
            c.A0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x1C, c.A1);
            c.A2 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
            c.RA = 0x8004FEF0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iMCRD_HandleError(c, m);
            if (c.V0 != 0) goto L11;
        }
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x80050000 + 0x322C is 0x800531F8 + 0x34, the same word the zero-read path sets. On
        // success it is set to 1 and V0 = 0xF is returned.
        mem.WriteU32(c.V1 + 0x322C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x322C, c.V0);
        c.V0 = 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Common exit: restores RA and S0–S7 from the frame and releases the 0x48 bytes. V0 is left as
    // set by whichever path arrived here.
    L11:
        c.RA = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        c.S7 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x3C, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x38, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x34, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x30, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
        var _t45 = c.SP;
        c.SP = c.SP + 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x48, c.SP, _t45);
    }
}
