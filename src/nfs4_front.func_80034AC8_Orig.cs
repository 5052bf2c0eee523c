/*
 * Runs a memory card save on the register file in c and the memory behind m, and reports each step
 * to PgxpCpu when Pgxp.CpuTracking is set. It displays a screen block at SP+5568. It then fills a
 * buffer at SP+16 from the tournament, track, car and bonus calls, checksums it, and describes it
 * in a file block at SP+5720. Card progress comes from MCRD_handlecardevents, polled between
 * VSync_nfs4 calls; codes 2 to 23 index word tables in memory whose entries select a label or go
 * to Dispatcher.Call. Labels reached through those tables load and restore the buffer, or save a
 * second block at SP+5632.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class nfs4_front
    {
    /// <summary>
    /// Only the low 16 bits of the A0 argument count, sign-extended; they seed the card id, the
    /// message word and the copy stored at 0x80050000+7920. The result goes back in V0, taken from
    /// S6, S3 or S2 depending on which epilogue runs. NoInlining keeps the JIT from folding this
    /// large body into its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034AC8_Orig(CpuContext c, IMemory m)
    {
        // m must be a PSMemory, or the cast throws InvalidCastException. b gives typed byte,
        // halfword and word access. t to t4 hold a register's old value, so the tracking call
        // after each step receives both input and result. t0 holds the code address read from a
        // jump table.
        var b = (PSMemory)m;
        uint t;
        uint t1;
        uint t2;
        uint t3;
        uint t4;
        uint t0;
        // Reserves a 5880-byte frame. The numbers in the PgxpCpu calls are MIPS register numbers:
        // 29 is SP, 31 is RA, 4 to 7 are A0 to A3 and 16 to 23 are S0 to S7.
        t = c.SP;
        c.SP = c.SP - 5880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -5880, c.SP, t);
        b.WriteU32(c.SP + 5860, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 5860, c.S5);
        // S5 is callee-saved, so the argument survives the calls below; the uses of it up to the
        // first epilogue each re-extend its low 16 bits.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.T1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        // Loop inputs: T0 points at two 32-byte records at 0x80140000-1116, A1 at a word pair at
        // 0x80110000+22712+1096, and A3 holds 115, the byte value each record is compared with.
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t1 = c.V0;
        c.T0 = c.V0 - 1116;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -1116, c.T0, t1);
        c.A3 = 115;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t2 = c.V0;
        c.A1 = c.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 22712, c.A1, t2);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword, so an
        // argument of 0x0001FFFE becomes -2 (0xFFFFFFFE) before it is stored at 0x80050000+7920.
        t3 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t3);
        t4 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t4);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        b.WriteU32(c.V0 + 7920, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 7920, c.A0);
        c.V0 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 9, c.V0);
        // Saves RA, FP and S7 to S0 at the top of the frame; S5 went first because it is
        // overwritten straight after. The first epilogue reloads these same offsets.
        b.WriteU32(c.SP + 5876, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 5876, c.RA);
        b.WriteU32(c.SP + 5872, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 5872, c.FP);
        b.WriteU32(c.SP + 5868, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 5868, c.S7);
        b.WriteU32(c.SP + 5864, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 5864, c.S6);
        b.WriteU32(c.SP + 5856, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 5856, c.S4);
        b.WriteU32(c.SP + 5852, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 5852, c.S3);
        b.WriteU32(c.SP + 5848, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 5848, c.S2);
        b.WriteU32(c.SP + 5844, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 5844, c.S1);
        b.WriteU32(c.SP + 5840, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 5840, c.S0);
        // Sets the word at 0x80050000+7940 to 1; each of the three epilogues writes 0 back before
        // it returns.
        b.WriteU32(c.V1 + 7940, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 7940, c.V0);
// Runs twice, with A2 = 0 and then 1. (0 < A2) gives 0 and then 1, and shifted left 5 this selects
// offset 0 or 32 from T0, so pass 0 reads the byte at T0+5 and pass 1 the byte at T0+37.
l_80034b24:
        Interrupts.Poll(c, m);
        t = 0;
        t1 = c.A2;
        c.V0 = (uint)(t < t1 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 6, c.V0, t, t1);
        t1 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t1);
        t2 = c.V0;
        t3 = c.T0;
        c.V0 = t2 + t3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t2, t3);
        // Writes 1 first and replaces it with 0 when the byte differs from 115, so each word ends
        // as 1 or 0. A byte of 115 in the first record leaves 1 at 0x80110000+22712+1096.
        b.WriteU32(c.A1 + 1096, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 1096, c.T1);
        c.V0 = b.ReadU8(c.V0 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != c.A3)
        {
            b.WriteU32(c.A1 + 1096, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 1096, 0);
        }
        // A2 counts passes and the loop stops once it reaches 2. A1 steps by 4 on the way back, so
        // pass 1 writes the next word of the pair.
        t = c.A2;
        c.A2 = c.A2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, t);
        t = c.A2;
        c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 2, c.V0, t);
        if (c.V0 != 0)
        {
            t = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t);
            goto l_80034b24;
        }
        t = c.A1;
        c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t);
        t = c.SP;
        // S0 = SP+5568 is passed to __7tScreen. The stores below at SP offsets 5664 to 5716 fill
        // fields of that same block; SP+5696, for example, is S0+128.
        c.S0 = c.SP + 5568;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 5568, c.S0, t);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80034b70;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __7tScreen(c, m);
        // A0 = sign-extended argument + 631 is the input for the TextSys_Word__Fi call below; an
        // argument of 3 gives 634. None of the stores in between touch A0.
        t = c.S5;
        c.A0 = c.S5 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 16, c.A0, t);
        t = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
        t = c.A0;
        c.A0 = c.A0 + 631;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 631, c.A0, t);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.V0 = c.V0 + 1448;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1448, c.V0, t);
        b.WriteU32(c.SP + 5664, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5664, c.V0);
        c.V0 = 0x120;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 5680, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5680, 0);
        b.WriteU16(c.SP + 5678, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5678, 0);
        b.WriteU16(c.SP + 5698, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5698, 0);
        b.WriteU16(c.SP + 5694, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5694, 0);
        b.WriteU16(c.SP + 5692, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5692, 0);
        b.WriteU16(c.SP + 5676, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5676, 0);
        b.WriteU16(c.SP + 5674, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5674, 0);
        b.WriteU16(c.SP + 5672, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5672, 0);
        b.WriteU16(c.SP + 5670, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5670, 0);
        // The halfword at S0+128 (SP+5696) gets 0x120, and S0+100 (SP+5668) gets 0xFFFF, which is
        // the low half of the -1 written by WriteU16.
        b.WriteU16(c.S0 + 128, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 128, c.V0);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.S0 + 100, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 100, c.V0);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.V0 = c.V0 + 1256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1256, c.V0, t);
        b.WriteU32(c.SP + 5664, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5664, c.V0);
        c.V0 = 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.SP + 5704, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5704, 0);
        b.WriteU32(c.SP + 5688, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5688, 0);
        // Zeroes fields of the block before Display. The word at SP+5700 (S0+132) has to start at
        // 0, because the wait loop below spins until it reads 1.
        b.WriteU32(c.SP + 5716, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5716, 0);
        b.WriteU32(c.SP + 5700, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5700, 0);
        b.WriteU32(c.SP + 5688, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5688, 0);
        // The word at S0+140 (SP+5708) gets 0x80.
        b.WriteU32(c.S0 + 140, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.V0 = c.V0 + 1064;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1064, c.V0, t);
        b.WriteU32(c.SP + 5664, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5664, c.V0);
        c.RA = 0x80034bf4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The V0 result goes to SP+5712, which is S0+144. The message paths below store their own
        // TextSys_Word__Fi result at the same +144 offset of the object they display.
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        b.WriteU32(c.SP + 5712, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5712, c.V0);
        c.V0 = 0x32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.SP + 5692, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 5692, 0);
        // SP+5694 gets 0x32 in place of the earlier 0, just before Display__11tDialogBase receives
        // S0 in A0.
        b.WriteU16(c.SP + 5694, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 5694, c.V0);
        c.RA = 0x80034c0c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Display__11tDialogBase(c, m);
        // S0 becomes the 0x80050000 base, so each pass of the next loop can reload the pointer
        // word at 0x80050000+6568.
        c.S0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
// Waits until the word at SP+5700 (offset 132 of the displayed block) equals 1. XOR with 1 gives 0
// only for exactly 1, so a value of 2 keeps looping. Each pass that does not exit calls
// func_80013894 with the pointer at 0x80050000+6568. S3 is cleared on both branches, so it is 0 on
// exit.
l_80034c14:
        Interrupts.Poll(c, m);
        c.V0 = b.ReadU32(c.SP + 5700);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 5700, c.V0);
        t = c.V0;
        c.V0 = c.V0 ^ 1;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t);
        if (c.V0 == 0)
        {
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            goto l_80034c3c;
        }
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.A0 = b.ReadU32(c.S0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 6568, c.A0);
        c.RA = 0x80034c30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80013894(c, m);
        goto l_80034c14;
// Sets the defaults for the save. S6 = 0 is the first epilogue's V0 unless the l_80034dfc case
// runs. S2 = 0x28C is the base added to the argument for the closing message. S1 = 21 is the event
// code the first card wait spins on.
l_80034c3c:
        c.S6 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 19, c.S6);
        c.S2 = 0x28C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = b.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
        c.S1 = 0x15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.RA = 0x80034c50;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80013894 runs once more with the same pointer, after the wait loop has exited.
        func_80013894(c, m);
        // S0 = sign-extended argument * 4 + 1, computed by a shift left of 16 and an arithmetic
        // shift right of 14: argument 2 gives 9 and argument -1 gives -3. The value is kept as a
        // halfword at SP+5832 and is the id passed to every MCRD call in the save part.
        t = c.S5;
        c.S0 = c.S5 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 16, c.S0, t);
        t = c.S0;
        c.S0 = (uint)((int)c.S0 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 14, c.S0, t);
        t = c.S0;
        c.S0 = c.S0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU16(c.SP + 5832, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 5832, c.S0);
        // The word at 0x80050000+7936 is cleared here. After the save it is read back, and a
        // nonzero value there skips the closing message.
        b.WriteU32(c.V0 + 7936, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 7936, 0);
        c.RA = 0x80034c6c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80034520 pairs with the func_80034544 call made after the final card wait.
        func_80034520(c, m);
        // Init_MemcardFile__FR12MCRDFILE_defsb receives the block at SP+5720, the id in A1 (S0
        // shifted back down) and A2 = S3 = 0. The retry path at l_80035110 calls it with A2 = 1.
        t = c.SP;
        c.A0 = c.SP + 5720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 5720, c.A0, t);
        t = c.S0;
        c.S0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, t);
        t = c.S0;
        c.A1 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 16, 16, c.A1, t);
        c.A2 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
        c.RA = 0x80034c80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Init_MemcardFile__FR12MCRDFILE_defsb(c, m);
        // The word at SP+5740 (offset 20 of the SP+5720 block) is set to SP+16, the start of the
        // data buffer filled below.
        t = c.SP;
        c.V0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, t);
        b.WriteU32(c.SP + 5740, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5740, c.V0);
// Spins while MCRD_handlecardevents returns 21 for the id, calling func_800DCEA4 and VSync_nfs4(0)
// on each pass; any other return moves on to building the buffer.
l_80034c84:
        Interrupts.Poll(c, m);
        t = c.S0;
        c.A0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 16, 16, c.A0, t);
        c.RA = 0x80034c90;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        if (c.V0 != c.S1)
        {
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            goto l_80034cb0;
        }
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.RA = 0x80034ca0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80034ca8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        goto l_80034c84;
// The first blockmove pairs the block at 0x80110000+22712 with SP+24, with A2 = 0x450. A later one
// pairs 0x80110000+24652 with SP+1544, with A2 = 0xE9C. The load branch makes the same two calls
// with A0 and A1 swapped.
l_80034cb0:
        t = c.A0;
        c.A0 = c.A0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, t);
        c.A2 = 0x450;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80034cc0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.blockmove(c, m);
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = c.A0 + 23952;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 1368;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1368, c.A1, t);
        c.RA = 0x80034cd0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Each manager call takes a global object address in A0 and a buffer region in A1:
        // tournament at 0x80110000+23952 with SP+1368, tracks at +23816 with SP+1352, and cars at
        // +21804 with SP+1128.
        SaveTournament__18tTournamentManagerR15tSaveTournament(c, m);
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = c.A0 + 23816;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 1352;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1352, c.A1, t);
        c.RA = 0x80034ce0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SaveTracks__13tTrackManagerR14tSaveTrackInfo(c, m);
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = c.A0 + 21804;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 1128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1128, c.A1, t);
        c.RA = 0x80034cf0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SaveCars__11tCarManagerR12tSaveCarInfo(c, m);
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = c.A0 + 24652;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 24652, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 1544;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1544, c.A1, t);
        c.A2 = 0xE9C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80034d04;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.blockmove(c, m);
        c.RA = 0x80034d0c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800EB430's V0 is stored at SP+5284, inside the buffer. The load branches later
        // either copy it to a word at offset 1084 of a slot in the 0x80110000+22712 block or
        // compare it with that word.
        nfs4_nfs4.func_800EB430(c, m);
        t = c.SP;
        c.A0 = c.SP + 20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 20, c.A0, t);
        b.WriteU32(c.SP + 5284, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5284, c.V0);
        c.RA = 0x80034d18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // FECheat_SaveBonus__FRUl is given SP+20, between the buffer start and the blockmove
        // region at SP+24.
        FECheat_SaveBonus__FRUl(c, m);
        t = c.SP;
        // S0 = SP+5768 (offset 48 of the SP+5720 block) goes to sprintf in A0, with
        // 0x80010000+5780 in A1 and the word at 0x80110000+30624 in A2. The same S0 is then passed
        // to loadshapeadr.
        c.S0 = c.SP + 5768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 5768, c.S0, t);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t = c.A1;
        c.A1 = c.A1 + 5780;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 5780, c.A1, t);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // T2 reloads the id halfword from SP+5832, and S1 keeps it shifted into the upper half, so
        // each later S1 >> 16 yields the sign-extended id again.
        c.T2 = b.ReadU16(c.SP + 5832);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.SP + 5832, c.T2);
        c.A2 = b.ReadU32(c.V0 + 30624);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30624, c.A2);
        t = c.T2;
        c.S1 = c.T2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 10, 16, c.S1, t);
        c.RA = 0x80034d3c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.sprintf(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 0x80034d48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.loadshapeadr(c, m);
        // S7 keeps the loadshapeadr result; it goes to shapepointer now and to purgememadr after
        // the final card wait.
        c.S7 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
        c.A0 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // 0x200 goes to SP+5736 and the shapepointer result to SP+5744, and SP+5748 and SP+5752
        // are zeroed. These are offsets 16, 24, 28 and 32 of the SP+5720 block.
        c.V0 = 0x200;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 5736, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5736, c.V0);
        c.RA = 0x80034d60;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.shapepointer(c, m);
        t = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        b.WriteU32(c.SP + 5744, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5744, c.V0);
        b.WriteU32(c.SP + 5748, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5748, 0);
        b.WriteU32(c.SP + 5752, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5752, 0);
        c.RA = 0x80034d74;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // ChecksumData__FP12tMemCardData runs on SP+16 only after every store into the buffer
        // above, so it sees the completed contents.
        ChecksumData__FP12tMemCardData(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        // FP = 0x80050000+12792, whose word at +52 gates MCRD_savefile. S4 = argument * 4, so S4+1
        // equals the id in SP+5832 when l_80034e0c asks MCRD_getcard for it.
        c.FP = c.V0 + 12792;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 12792, c.FP, t);
        t = c.S5;
        c.V0 = c.S5 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, t);
        t = c.V0;
        c.S4 = (uint)((int)c.V0 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 14, c.S4, t);
// Main save loop, which leaves for the final wait once S3 is nonzero. Otherwise each pass calls
// func_800DCEA4, MCRD_handlecardevents, systemtask(0) and VSync_nfs4(0), then dispatches on the
// returned event code.
l_80034d84:
        Interrupts.Poll(c, m);
        if (c.S3 != 0) goto l_80034e38;
        c.RA = 0x80034d94;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        c.RA = 0x80034d9c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x80034da8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.systemtask(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80034db0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        t = c.S0;
        // Event codes are reduced by 2 and compared unsigned against 22, so only codes 2 to 23
        // dispatch. Codes 0 and 1 wrap to huge values and loop, as do 24 and above. Code 7 gives
        // index 5 and reads the word at 0x80010000+5792+20.
        c.S0 = c.S0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -2, c.S0, t);
        t = c.S0;
        c.V0 = (uint)(c.S0 < 22 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 22, c.V0, t);
        if (c.V0 == 0)
        {
            t = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t);
            goto l_80034d84;
        }
        t = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t);
        c.T2 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        t = c.T2;
        c.T2 = c.T2 + 5792;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 5792, c.T2, t);
        t = c.V0;
        t1 = c.T2;
        c.V0 = t + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, t, t1);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        t0 = c.V0;
        // The table word is a code address. A listed address jumps to the label of that name,
        // which includes labels used by the later branches. Any other address goes to
        // Dispatcher.Call, and this method then returns at once.
        switch (t0)
        {
            case 0x80034D84: goto l_80034d84;
            case 0x80034DDC: goto l_80034ddc;
            case 0x80034DFC: goto l_80034dfc;
            case 0x80034E0C: goto l_80034e0c;
            case 0x80035184: goto l_80035184;
            case 0x800351DC: goto l_800351dc;
            case 0x800351F4: goto l_800351f4;
            case 0x80035330: goto l_80035330;
            case 0x80035694: goto l_80035694;
            case 0x800356EC: goto l_800356ec;
            case 0x80035704: goto l_80035704;
            case 0x800357B8: goto l_800357b8;
            case 0x80035808: goto l_80035808;
            case 0x80035828: goto l_80035828;
            case 0x80035834: goto l_80035834;
            case 0x80035874: goto l_80035874;
            case 0x800358A4: goto l_800358a4;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
// Calls MCRD_savefile with the id and the SP+5720 block only when the word at FP+52 is nonzero;
// either way the loop goes on to the next event.
l_80034ddc:
        c.V0 = b.ReadU32(c.FP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 52, c.V0);
        if (c.V0 == 0)
        {
            t = c.S1;
            c.A0 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
            goto l_80034d84;
        }
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 5720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 5720, c.A1, t);
        c.RA = 0x80034df4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_savefile(c, m);
        goto l_80034d84;
// S3 = 1 ends the main loop on its next pass, and S6 = 1 becomes the first epilogue's V0. S2 is
// set back to 0x28C for the message.
l_80034dfc:
        c.S2 = 0x28C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S6 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 19, c.S6);
        goto l_80034d84;
// MCRD_getcard(S4+1) returns a pointer whose first word picks the message base in S2: -3 gives
// 0x29E, -1 gives 0x32C, and any other value gives 0x326. S6 stays 0, and S3 = 1 ends the loop.
l_80034e0c:
        t = c.S4;
        c.A0 = c.S4 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 1, c.A0, t);
        c.RA = 0x80034e14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_getcard(c, m);
        c.V1 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
        c.V0 = 0xFFFFFFFD;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.S2 = 0x29E;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        }
        else
        {
            c.S2 = 0x29E;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.S2 = 0x326;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
            else
            {
                c.S2 = 0x326;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S2 = 0x32C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
        }
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        goto l_80034d84;
// Waits until MCRD_handlecardevents returns 22 for the id re-read from SP+5832, calling
// func_800DCEA4 and VSync_nfs4 on every pass that does not match.
l_80034e38:
        c.T2 = b.ReadU16(c.SP + 5832);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.SP + 5832, c.T2);
        c.S1 = 0x16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        t = c.T2;
        c.S0 = c.T2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 10, 16, c.S0, t);
l_80034e44:
        Interrupts.Poll(c, m);
        t = c.S0;
        c.A0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 16, 16, c.A0, t);
        c.RA = 0x80034e50;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        if (c.V0 == c.S1) goto l_80034e70;
        c.RA = 0x80034e60;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80034e68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        goto l_80034e44;
// After the card wait, purgememadr receives the S7 value from loadshapeadr, and func_80034544
// closes the pairing with func_80034520.
l_80034e70:
        c.A0 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
        c.RA = 0x80034e78;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        c.RA = 0x80034e80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80034544(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 + 7936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7936, c.V0);
        // The closing message runs only when the word at 0x80050000+7936 is still 0.
        if (c.V0 != 0)
        {
            c.S1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        }
        else
        {
            c.S1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            t = c.A0;
            c.A0 = c.A0 + 720;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, t);
            c.RA = 0x80034ea0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hide__11tDialogBase(c, m);
            // The message word is S2 plus the sign-extended argument: 0x28C (652) + 1 = 653 after
            // the l_80034dfc case with argument 1. The object at pointer+720 is hidden first. The
            // word is stored at offset 144 of the object at pointer+568 before
            // Display__11tDialogBase.
            t = c.S5;
            c.A0 = c.S5 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 16, c.A0, t);
            t = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
            c.S0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 6568, c.S0);
            t = c.S2;
            t1 = c.A0;
            c.A0 = t + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, t, t1);
            t = c.S0;
            c.S0 = c.S0 + 568;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 568, c.S0, t);
            c.RA = 0x80034eb8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            b.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            t = c.A0;
            c.A0 = c.A0 + 568;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 568, c.A0, t);
            c.RA = 0x80034ec8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Display__11tDialogBase(c, m);
// Waits for the word at pointer+700 (offset 132 of the displayed object) to equal 1. It calls
// func_80013894 on each pass and once more after exit, the same pattern as the wait after the
// first Display.
l_80034ed0:
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            c.V0 = b.ReadU32(c.A0 + 700);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 700, c.V0);
            t = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t);
            if (c.V0 != 0)
            {
                c.RA = 0x80034eec;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013894(c, m);
                goto l_80034ed0;
            }
            c.RA = 0x80034efc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013894(c, m);
        }
        // Teardown sets the word at offset 1440 of the object pointed to by 0x80050000+11648 to 1.
        // It then hides the SP+5568 block, runs func_80013894 once more and clears the 7940 flag
        // before ___7tScreen.
        t = c.SP;
        c.S0 = c.SP + 5568;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 5568, c.S0, t);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = b.ReadU32(c.V0 + 11648);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 11648, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 1440, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1440, c.V0);
        c.RA = 0x80034f18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = b.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
        c.RA = 0x80034f28;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80013894(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 + 7940, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 7940, 0);
        c.RA = 0x80034f3c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // ___7tScreen gets the SP+5568 block and A1 = 2. V0 is then loaded from S6, so the caller
        // sees 1 after the l_80034dfc case and 0 otherwise.
        ___7tScreen(c, m);
        c.V0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
        // Restores the registers from the same frame offsets the prologue used and releases the
        // 5880-byte frame.
        c.RA = b.ReadU32(c.SP + 5876);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 5876, c.RA);
        c.FP = b.ReadU32(c.SP + 5872);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 5872, c.FP);
        c.S7 = b.ReadU32(c.SP + 5868);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 5868, c.S7);
        c.S6 = b.ReadU32(c.SP + 5864);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 5864, c.S6);
        c.S5 = b.ReadU32(c.SP + 5860);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 5860, c.S5);
        c.S4 = b.ReadU32(c.SP + 5856);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 5856, c.S4);
        c.S3 = b.ReadU32(c.SP + 5852);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 5852, c.S3);
        c.S2 = b.ReadU32(c.SP + 5848);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 5848, c.S2);
        c.S1 = b.ReadU32(c.SP + 5844);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 5844, c.S1);
        c.S0 = b.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 5840, c.S0);
        t = c.SP;
        c.SP = c.SP + 5880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 5880, c.SP, t);
        return;
// Retry entry, reached from l_800353b0 while the counter at SP+5780 is below 3. func_80034520 runs
// again, the counter is incremented, and the SP+5720 block is set up again with A2 = 1 and the
// upper half of S4 as the id.
l_80035110:
        Interrupts.Poll(c, m);
        c.RA = 0x80035118;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80034520(c, m);
        t = c.SP;
        c.A0 = c.SP + 5720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 5720, c.A0, t);
        t = c.S4;
        c.A1 = (uint)((int)c.S4 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 20, 16, c.A1, t);
        c.T0 = b.ReadU32(c.SP + 5780);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5780, c.T0);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        t = c.T0;
        c.T0 = c.T0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, t);
        b.WriteU32(c.SP + 5780, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 5780, c.T0);
        c.RA = 0x80035134;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Init_MemcardFile__FR12MCRDFILE_defsb(c, m);
// Waits while MCRD_handlecardevents returns 21 for the upper half of S4. Both branches set V0 =
// SP+16, which l_80035160 stores.
l_80035134:
        Interrupts.Poll(c, m);
        t = c.S4;
        c.A0 = (uint)((int)c.S4 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 20, 16, c.A0, t);
        c.RA = 0x8003513c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        c.T0 = 0x15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        if (c.V0 != c.T0)
        {
            t = c.SP;
            c.V0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, t);
            goto l_80035160;
        }
        t = c.SP;
        c.V0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, t);
        c.RA = 0x80035150;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80035158;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        goto l_80035134;
// Points the SP+5720 block at SP+16 again, with 0 at offset 16. S5 is taken from the upper half of
// the word at SP+5784, and FP = S5*8, S6 = S5*4, S7 = 0x80110000+22712 + S6. A word of 0x00030000
// gives S5 = 3, FP = 24, S6 = 12.
l_80035160:
        c.T0 = b.ReadU32(c.SP + 5784);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5784, c.T0);
        b.WriteU32(c.SP + 5740, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5740, c.V0);
        b.WriteU32(c.SP + 5736, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5736, 0);
        t = c.T0;
        c.S5 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 8, 16, c.S5, t);
        t = c.S5;
        c.FP = c.S5 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(30, 21, 3, c.FP, t);
        t = c.S5;
        c.S6 = c.S5 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 21, 2, c.S6, t);
        c.T0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        t = c.T0;
        c.T0 = c.T0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 22712, c.T0, t);
        t = c.S6;
        t1 = c.T0;
        c.S7 = t + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(23, 22, 8, c.S7, t, t1);
// Load loop. Once S1 is nonzero it goes to the wait at l_80035384 with S0 = 22 as the awaited
// code. Otherwise it polls MCRD_handlecardevents for the upper half of S4 and dispatches codes 2
// to 23 through the table at 0x80010000+5880, as the save loop does.
l_80035184:
        Interrupts.Poll(c, m);
        if (c.S1 != 0)
        {
            c.S0 = 0x16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            goto l_80035384;
        }
        c.S0 = 0x16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.RA = 0x80035194;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        t = c.S4;
        c.A0 = (uint)((int)c.S4 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 20, 16, c.A0, t);
        c.RA = 0x8003519c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x800351a8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.systemtask(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800351b0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        t = c.S0;
        c.S0 = c.S0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -2, c.S0, t);
        t = c.S0;
        c.V0 = (uint)(c.S0 < 22 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 22, c.V0, t);
        if (c.V0 == 0)
        {
            t = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t);
            goto l_80035184;
        }
        t = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t);
        c.T0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        t = c.T0;
        c.T0 = c.T0 + 5880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 5880, c.T0, t);
        t = c.V0;
        t1 = c.T0;
        c.V0 = t + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t, t1);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        t0 = c.V0;
        switch (t0)
        {
            case 0x80035184: goto l_80035184;
            case 0x800351DC: goto l_800351dc;
            case 0x800351F4: goto l_800351f4;
            case 0x80035330: goto l_80035330;
            case 0x80035694: goto l_80035694;
            case 0x800356EC: goto l_800356ec;
            case 0x80035704: goto l_80035704;
            case 0x800357B8: goto l_800357b8;
            case 0x80035808: goto l_80035808;
            case 0x80035828: goto l_80035828;
            case 0x80035834: goto l_80035834;
            case 0x80035874: goto l_80035874;
            case 0x800358A4: goto l_800358a4;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
// Asks MCRD_loadfile to fill the SP+5720 block, with A2 = 0, and keeps polling.
l_800351dc:
        t = c.S4;
        c.A0 = (uint)((int)c.S4 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 20, 16, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 5720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 5720, c.A1, t);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x800351ec;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_loadfile(c, m);
        goto l_80035184;
// Checks the buffer at SP+16. On success the word at SP+5836 picks the branch: nonzero takes the
// LoadPinkSlipsCars path below; zero restores state, fully when S5 is 0, or only a slot string and
// the car data otherwise. S3 is 0 on every success branch.
l_800351f4:
        t = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        c.RA = 0x800351fc;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VerifySuccessfulRead__FP12tMemCardData(c, m);
        if (c.V0 != 0)
        {
            c.T0 = b.ReadU32(c.SP + 5836);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5836, c.T0);
            if (c.T0 != 0)
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            }
            else
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                if (c.S5 != 0)
                {
                    t = c.SP;
                    c.A0 = c.SP + 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, t);
                }
                else
                {
                    // Full restore: the two blockmoves have A0 and A1 swapped relative to the save
                    // part. LoadTournament and LoadTracks get SP+1368 and SP+1352, and
                    // func_80023778 receives SP+20, where FECheat_SaveBonus wrote.
                    t = c.SP;
                    c.A0 = c.SP + 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, t);
                    c.T0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    t = c.T0;
                    c.A1 = c.T0 + 22712;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 8, 22712, c.A1, t);
                    c.A2 = 0x450;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x8003522c;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.blockmove(c, m);
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    t = c.A0;
                    c.A0 = c.A0 + 23952;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, t);
                    t = c.SP;
                    c.A1 = c.SP + 1368;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1368, c.A1, t);
                    c.RA = 0x8003523c;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    LoadTournament__18tTournamentManagerR15tSaveTournament(c, m);
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    t = c.A0;
                    c.A0 = c.A0 + 23816;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, t);
                    t = c.SP;
                    c.A1 = c.SP + 1352;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1352, c.A1, t);
                    c.RA = 0x8003524c;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    LoadTracks__13tTrackManagerR14tSaveTrackInfo(c, m);
                    t = c.SP;
                    c.A0 = c.SP + 1544;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 1544, c.A0, t);
                    c.A1 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    t = c.A1;
                    c.A1 = c.A1 + 24652;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 24652, c.A1, t);
                    c.A2 = 0xE9C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x80035260;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.blockmove(c, m);
                    t = c.SP;
                    c.A0 = c.SP + 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 20, c.A0, t);
                    c.RA = 0x80035268;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80023778(c, m);
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    goto l_8003528c;
                }
                // With S5 nonzero, sprintf receives A0 = 0x80110000+23580 + FP and A1 = SP+892. FP
                // = S5*8, so S5 = 2 gives an address 16 bytes in.
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 + 23580;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23580, c.A0, t);
                t = c.FP;
                t1 = c.A0;
                c.A0 = t + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 30, 4, c.A0, t, t1);
                t = c.SP;
                c.A1 = c.SP + 892;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 892, c.A1, t);
                c.RA = 0x80035284;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// LoadCars__11tCarManagerR12tSaveCarInfos gets the car manager at +21804, SP+1128, and in A2 the
// upper half of the word at SP+5784, the same value that set S5.
l_8003528c:
                t = c.A0;
                c.A0 = c.A0 + 21804;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, t);
                c.T0 = b.ReadU32(c.SP + 5784);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5784, c.T0);
                t = c.SP;
                c.A1 = c.SP + 1128;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1128, c.A1, t);
                t = c.T0;
                c.A2 = (uint)((int)c.T0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 8, 16, c.A2, t);
                c.RA = 0x8003529c;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                LoadCars__11tCarManagerR12tSaveCarInfos(c, m);
                goto l_800352e0;
            }
            // Pink-slip branch. The func_800EB430 value kept at SP+5284 is written to S7+1084, and
            // LoadPinkSlipsCars runs with S5 as its third argument. sprintf then gets
            // 0x80110000+22712+868+FP with SP+892, and the word at SP+1368 goes to S7+76.
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t = c.A0;
            c.A0 = c.A0 + 21804;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, t);
            t = c.SP;
            c.A1 = c.SP + 1128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1128, c.A1, t);
            c.V0 = b.ReadU32(c.SP + 5284);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 5284, c.V0);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            b.WriteU32(c.S7 + 1084, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 1084, c.V0);
            c.RA = 0x800352c0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            LoadPinkSlipsCars__11tCarManagerR12tSaveCarInfos(c, m);
            c.T0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            t = c.T0;
            c.T0 = c.T0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 22712, c.T0, t);
            t = c.T0;
            c.A0 = c.T0 + 868;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, 868, c.A0, t);
            t = c.FP;
            t1 = c.A0;
            c.A0 = t + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 30, 4, c.A0, t, t1);
            t = c.SP;
            c.A1 = c.SP + 892;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 892, c.A1, t);
            c.RA = 0x800352d8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            c.V0 = b.ReadU32(c.SP + 1368);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 1368, c.V0);
            b.WriteU32(c.S7 + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 76, c.V0);
// Every successful load ends here. S2 = 0x28E marks it for the check at l_800353b0, SetPads__Fv
// runs, and S1 = 1 sends the loop to the final wait.
l_800352e0:
            c.S2 = 0x28E;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.RA = 0x800352ec;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPads__Fv(c, m);
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            goto l_80035184;
        }
        // Failed verification: MCRD_getcard(S6+1) supplies a status word, and the object at
        // pointer+720 is hidden. A status of -2 gives S2 = 0x2A0 and S3 = 2; -1 gives S2 = 0x32C
        // and S3 = 3; anything else gives S2 = 0x32A and S3 = 1.
        t = c.S6;
        c.A0 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, 1, c.A0, t);
        c.RA = 0x800352fc;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_getcard(c, m);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = b.ReadU32(c.V1 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 6568, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        t = c.A0;
        c.A0 = c.A0 + 720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, t);
        c.RA = 0x80035310;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
        c.S0 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
        c.V0 = 0xFFFFFFFE;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S0 == c.V0)
        {
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto l_8003535c;
        }
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S0 == c.V0)
        {
            c.S3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            goto l_8003536c;
        }
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S2 = 0x32A;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        goto l_8003537c;
// Table case with the same MCRD_getcard(S6+1) status mapping as failed verification; it reuses the
// labels below that set S2 and S3.
l_80035330:
        t = c.S6;
        c.A0 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, 1, c.A0, t);
        c.RA = 0x80035338;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_getcard(c, m);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = b.ReadU32(c.V1 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 6568, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        t = c.A0;
        c.A0 = c.A0 + 720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, t);
        c.RA = 0x8003534c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
        c.S0 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
        c.V0 = 0xFFFFFFFE;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S0 != c.V0)
        {
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto l_80035364;
        }
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
l_8003535c:
        c.S2 = 0x2A0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.S3 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        goto l_8003537c;
l_80035364:
        if (c.S0 != c.V0)
        {
            c.S3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            goto l_80035378;
        }
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
l_8003536c:
        c.S3 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S2 = 0x32C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        goto l_8003537c;
l_80035378:
        c.S2 = 0x32A;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
// Every outcome branch sets S1 = 1, so the next pass of the load loop goes to the final card wait.
l_8003537c:
        c.S1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        goto l_80035184;
// Waits until MCRD_handlecardevents returns S0 = 22 for the upper half of S4.
l_80035384:
        Interrupts.Poll(c, m);
        t = c.S4;
        c.A0 = (uint)((int)c.S4 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 20, 16, c.A0, t);
        c.RA = 0x80035390;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        if (c.V0 == c.S0) goto l_800353b0;
        c.RA = 0x800353a0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800353a8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        goto l_80035384;
// After func_80034544, any result other than 0x28E retries while the count at SP+5780 is below 3.
// With a count of 2 it retries once, l_80035110 raises the count to 3, and the next failure falls
// through.
l_800353b0:
        c.RA = 0x800353b8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80034544(c, m);
        c.V0 = 0x28E;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S2 != c.V0)
        {
            c.T0 = b.ReadU32(c.SP + 5780);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5780, c.T0);
            t = c.T0;
            c.V0 = (uint)((int)c.T0 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 3, c.V0, t);
            if (c.V0 != 0) goto l_80035110;
        }
        // With the word at SP+5840 nonzero and the 0x80050000+7936 word zero, the objects at
        // pointer+720 and +568 are hidden. The message word S2 plus the halfword at SP+5768 is
        // then displayed and the code waits for pointer+700 to reach 1; 0x32A with halfword 1
        // gives 811.
        c.T0 = b.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5840, c.T0);
        if (c.T0 == 0)
        {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 7936);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7936, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto l_80035478;
            }
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            t = c.A0;
            c.A0 = c.A0 + 720;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, t);
            c.RA = 0x80035408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hide__11tDialogBase(c, m);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            t = c.A0;
            c.A0 = c.A0 + 568;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 568, c.A0, t);
            c.RA = 0x80035414;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hide__11tDialogBase(c, m);
            c.T0 = b.ReadU16(c.SP + 5768);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 5768, c.T0);
            c.S0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 6568, c.S0);
            t = c.T0;
            c.A0 = c.T0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 16, c.A0, t);
            t = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
            t = c.S2;
            t1 = c.A0;
            c.A0 = t + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, t, t1);
            t = c.S0;
            c.S0 = c.S0 + 568;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 568, c.S0, t);
            c.RA = 0x80035430;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            b.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            t = c.A0;
            c.A0 = c.A0 + 568;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 568, c.A0, t);
            c.RA = 0x80035440;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Display__11tDialogBase(c, m);
l_80035448:
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            c.V0 = b.ReadU32(c.A0 + 700);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 700, c.V0);
            t = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t);
            if (c.V0 != 0)
            {
                c.RA = 0x80035464;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013894(c, m);
                goto l_80035448;
            }
            c.RA = 0x80035474;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013894(c, m);
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// Front_ResetPSXController__Fii gets the sign-extended halfword at SP+5768 in A0. In A1 it gets
// the byte at 0x80110000+22712+866 plus that index, so a halfword of 2 reads offset 868.
l_80035478:
        c.T0 = b.ReadU16(c.SP + 5768);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 5768, c.T0);
        t = c.V0;
        c.S0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 22712, c.S0, t);
        t = c.T0;
        c.A0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 16, c.A0, t);
        t = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
        t = c.A0;
        t1 = c.S0;
        c.V0 = t + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 16, c.V0, t, t1);
        c.A1 = b.ReadU8(c.V0 + 866);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.RA = 0x80035498;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Front_ResetPSXController__Fii(c, m);
        // When SP+5836 is 0, a byte of 6 at 0x80110000+22712+4 is reset to 0, and the byte at
        // offset 834 of the same block is copied to the word at 0x80140000-9912.
        c.T0 = b.ReadU32(c.SP + 5836);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5836, c.T0);
        if (c.T0 != 0)
        {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = b.ReadU8(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == c.V0)
            {
                b.WriteU8(c.S0 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
            }
            c.V1 = b.ReadU8(c.S0 + 834);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V0 - 9912, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9912, c.V1);
        }
        // The SP+5568 block is hidden when either SP+5840 or SP+5836 is nonzero; when both are
        // zero the jump skips it. func_80013894 then runs only if SP+5840 is nonzero.
        c.T0 = b.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5840, c.T0);
        if (c.T0 == 0)
        {
            c.T0 = b.ReadU32(c.SP + 5836);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5836, c.T0);
            if (c.T0 == 0) goto l_800354f0;
        }
        t = c.SP;
        c.A0 = c.SP + 5568;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 5568, c.A0, t);
        c.RA = 0x800354f0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
l_800354f0:
        c.T0 = b.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5840, c.T0);
        if (c.T0 == 0)
        {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = b.ReadU32(c.V0 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
            c.RA = 0x8003550c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013894(c, m);
        }
        // Clears the 7940 flag. The word at offset 1440 of the object at 0x80050000+11648 is set
        // to 1 on both branches. When the word at 0x80140000-6816 is nonzero, the byte at SP+5776
        // is also copied to 0x80110000+23544.
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 + 7940, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 7940, 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = b.ReadU32(c.V0 + 11648);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 11648, c.A0);
        c.V1 = b.ReadU32(c.V1 - 6816);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6816, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == 0)
        {
            b.WriteU32(c.A0 + 1440, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1440, c.V0);
        }
        else
        {
            b.WriteU32(c.A0 + 1440, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1440, c.V0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T0 = b.ReadU8(c.SP + 5776);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            b.WriteU8(c.V0 + 23544, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 23544, c.T0);
        }
        t = c.SP;
        c.A0 = c.SP + 5568;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 5568, c.A0, t);
        c.A1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x8003554c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Passes the SP+5568 block to ___7tScreen with A1 = 2 and returns S3: 0 after a successful
        // load, or 1, 2 or 3 from the status mapping. The reloads read SP+5792 to SP+5828, and SP
        // grows by 5832.
        ___7tScreen(c, m);
        c.V0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
        c.RA = b.ReadU32(c.SP + 5828);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 5828, c.RA);
        c.FP = b.ReadU32(c.SP + 5824);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 5824, c.FP);
        c.S7 = b.ReadU32(c.SP + 5820);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 5820, c.S7);
        c.S6 = b.ReadU32(c.SP + 5816);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 5816, c.S6);
        c.S5 = b.ReadU32(c.SP + 5812);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 5812, c.S5);
        c.S4 = b.ReadU32(c.SP + 5808);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 5808, c.S4);
        c.S3 = b.ReadU32(c.SP + 5804);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 5804, c.S3);
        c.S2 = b.ReadU32(c.SP + 5800);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 5800, c.S2);
        c.S1 = b.ReadU32(c.SP + 5796);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 5796, c.S1);
        c.S0 = b.ReadU32(c.SP + 5792);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 5792, c.S0);
        t = c.SP;
        c.SP = c.SP + 5832;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 5832, c.SP, t);
        return;
// Second save loop, for the block at SP+5632, which exits to l_800358b4 once S3 is nonzero. Each
// pass polls the upper half of S1, and codes 2 to 23 index the table at 0x80010000+5968; here the
// reduced code is held in V1.
l_80035694:
        Interrupts.Poll(c, m);
        if (c.S3 != 0) goto l_800358b4;
        c.RA = 0x800356a4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        c.RA = 0x800356ac;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x800356b8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.systemtask(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800356c0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        t = c.S0;
        c.V1 = c.S0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, -2, c.V1, t);
        t = c.V1;
        c.V0 = (uint)(c.V1 < 22 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 22, c.V0, t);
        if (c.V0 == 0)
        {
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto l_80035694;
        }
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.V0 = c.V0 + 5968;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5968, c.V0, t);
        t = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t);
        t = c.V1;
        t1 = c.V0;
        c.V1 = t + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, t1);
        c.V0 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        t0 = c.V0;
        switch (t0)
        {
            case 0x80035694: goto l_80035694;
            case 0x800356EC: goto l_800356ec;
            case 0x80035704: goto l_80035704;
            case 0x800357B8: goto l_800357b8;
            case 0x80035808: goto l_80035808;
            case 0x80035828: goto l_80035828;
            case 0x80035834: goto l_80035834;
            case 0x80035874: goto l_80035874;
            case 0x800358A4: goto l_800358a4;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
// Asks MCRD_loadfile to fill the SP+5632 block, with A2 = 0.
l_800356ec:
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 5632;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 5632, c.A1, t);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x800356fc;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_loadfile(c, m);
        goto l_80035694;
// A failed verification goes straight to the status mapping at l_80035874. Otherwise the word at
// offset 1084 of the address held at SP+5696 is compared with SP+5284, and a mismatch sets S3 = S2
// = 1, so the loop ends and 1 is returned.
l_80035704:
        t = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        c.RA = 0x8003570c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VerifySuccessfulRead__FP12tMemCardData(c, m);
        if (c.V0 == 0) goto l_80035874;
        c.T0 = b.ReadU32(c.SP + 5696);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 5696, c.T0);
        c.V1 = b.ReadU32(c.T0 + 1084);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 1084, c.V1);
        c.V0 = b.ReadU32(c.SP + 5284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 5284, c.V0);
        if (c.V1 == c.V0)
        {
            c.S3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        }
        else
        {
            c.S3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
            goto l_80035694;
        }
        // On a match, SavePinkSlipsCars gets the car manager at 0x80110000+21804, SP+1128, S7 in
        // A2, and the sign-extended halfword at SP+5680 in A3. S0 = 21 is the code the next wait
        // spins on.
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = c.A0 + 21804;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 1128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 1128, c.A1, t);
        c.T0 = b.ReadU16(c.SP + 5680);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 5680, c.T0);
        c.A2 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
        t = c.T0;
        c.A3 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 16, c.A3, t);
        t = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, t);
        c.RA = 0x80035758;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SavePinkSlipsCars__11tCarManagerR12tSaveCarInfoss(c, m);
        c.S0 = 0x15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
// Spins while the card reports 21. A0 is set to FP on both branches, so shapepointer below
// receives it.
l_8003575c:
        Interrupts.Poll(c, m);
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        c.RA = 0x80035764;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        if (c.V0 != c.S0)
        {
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            goto l_80035784;
        }
        c.A0 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        c.RA = 0x80035774;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8003577c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        goto l_8003575c;
// Fills the SP+5632 block in the same layout as SP+5720: 0x200 at offset 16, the shapepointer
// result at 24, and zeros at 28 and 32. ChecksumData then runs on SP+16.
l_80035784:
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 0x200;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 5648, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5648, c.V0);
        c.RA = 0x80035794;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.shapepointer(c, m);
        t = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        b.WriteU32(c.SP + 5656, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 5656, c.V0);
        b.WriteU32(c.SP + 5660, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5660, 0);
        b.WriteU32(c.SP + 5664, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 5664, 0);
        c.RA = 0x800357a8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ChecksumData__FP12tMemCardData(c, m);
        // S6 and S3 are reused as the jump-table base 0x80010000+6056 and the 0x80050000+12792
        // gate block. The loop below therefore tests S5 rather than S3 to finish.
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.S6 = c.V0 + 6056;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, 6056, c.S6, t);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.S3 = c.V0 + 12792;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 12792, c.S3, t);
// Ends when S5 is nonzero by jumping to l_8003589c, which sets S3 = 1 so that l_80035694 exits on
// its next check. Only four table targets are listed here; any other entry goes to
// Dispatcher.Call.
l_800357b8:
        Interrupts.Poll(c, m);
        if (c.S5 != 0) goto l_8003589c;
        c.RA = 0x800357c8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        c.RA = 0x800357d0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x800357dc;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.systemtask(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800357e4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        t = c.S0;
        c.S0 = c.S0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -2, c.S0, t);
        t = c.S0;
        c.V0 = (uint)(c.S0 < 22 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 22, c.V0, t);
        if (c.V0 == 0)
        {
            t = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t);
            goto l_800357b8;
        }
        t = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t);
        t = c.V0;
        t1 = c.S6;
        c.V0 = t + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, t1);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        t0 = c.V0;
        switch (t0)
        {
            case 0x800357B8: goto l_800357b8;
            case 0x80035808: goto l_80035808;
            case 0x80035828: goto l_80035828;
            case 0x80035834: goto l_80035834;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
// Calls MCRD_savefile for the SP+5632 block only when the word at offset 52 of the gate block is
// nonzero.
l_80035808:
        c.V0 = b.ReadU32(c.S3 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 52, c.V0);
        if (c.V0 == 0)
        {
            t = c.S1;
            c.A0 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
            goto l_800357b8;
        }
        t = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 17, 16, c.A0, t);
        t = c.SP;
        c.A1 = c.SP + 5632;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 5632, c.A1, t);
        c.RA = 0x80035820;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_savefile(c, m);
        goto l_800357b8;
// S5 = 1 stops the loop, and S2 = 0 becomes the value returned.
l_80035828:
        c.S5 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        goto l_800357b8;
// The object at pointer+720 is hidden, and MCRD_getcard(S4+1) gives a status: -3 yields S2 = 6, -1
// yields 4, and anything else yields 3. S5 = 1 stops the loop.
l_80035834:
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = b.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
        t = c.A0;
        c.A0 = c.A0 + 720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 720, c.A0, t);
        c.RA = 0x80035844;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
        t = c.S4;
        c.A0 = c.S4 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 1, c.A0, t);
        c.RA = 0x8003584c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_getcard(c, m);
        c.V1 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
        c.V0 = 0xFFFFFFFD;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.S2 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        }
        else
        {
            c.S2 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.S2 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
            else
            {
                c.S2 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S2 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
        }
        c.S5 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        goto l_800357b8;
// Status mapping for a failed read or this table case: -2 yields S2 = 5, -1 yields 4, and anything
// else yields 2. S3 = 1 is then set through l_8003589c.
l_80035874:
        t = c.S4;
        c.A0 = c.S4 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 1, c.A0, t);
        c.RA = 0x8003587c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_getcard(c, m);
        c.V1 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
        c.V0 = 0xFFFFFFFE;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.S2 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        }
        else
        {
            c.S2 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.S2 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
            else
            {
                c.S2 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S2 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
        }
l_8003589c:
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        goto l_80035694;
// Table case that ends the loop with S2 = 2 as the result.
l_800358a4:
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S2 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        goto l_80035694;
// Final wait for the second save: the id comes from the halfword at SP+5688, and the loop spins
// until MCRD_handlecardevents returns 22.
l_800358b4:
        c.T0 = b.ReadU16(c.SP + 5688);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 5688, c.T0);
        c.S1 = 0x16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        t = c.T0;
        c.S0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 8, 16, c.S0, t);
l_800358bc:
        Interrupts.Poll(c, m);
        t = c.S0;
        c.A0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 16, 16, c.A0, t);
        c.RA = 0x800358c4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_handlecardevents(c, m);
        if (c.V0 == c.S1) goto l_800358e4;
        c.RA = 0x800358d4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800DCEA4(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800358dc;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.VSync_nfs4(c, m);
        goto l_800358bc;
// purgememadr receives FP, func_80034544 runs, the 7940 flag is cleared, and S2 is returned in V0.
l_800358e4:
        c.A0 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        c.RA = 0x800358ec;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        c.RA = 0x800358f4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80034544(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 + 7940, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 7940, 0);
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        // Reloads the saved registers from SP+5704 to SP+5740 and adds 5744 to SP; the method then
        // reaches its end without a separate return statement.
        c.RA = b.ReadU32(c.SP + 5740);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 5740, c.RA);
        c.FP = b.ReadU32(c.SP + 5736);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 5736, c.FP);
        c.S7 = b.ReadU32(c.SP + 5732);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 5732, c.S7);
        c.S6 = b.ReadU32(c.SP + 5728);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 5728, c.S6);
        c.S5 = b.ReadU32(c.SP + 5724);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 5724, c.S5);
        c.S4 = b.ReadU32(c.SP + 5720);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 5720, c.S4);
        c.S3 = b.ReadU32(c.SP + 5716);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 5716, c.S3);
        c.S2 = b.ReadU32(c.SP + 5712);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 5712, c.S2);
        c.S1 = b.ReadU32(c.SP + 5708);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 5708, c.S1);
        c.S0 = b.ReadU32(c.SP + 5704);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 5704, c.S0);
        t = c.SP;
        c.SP = c.SP + 5744;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 5744, c.SP, t);
    }
    }
}
